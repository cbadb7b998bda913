/*
 * Edits a product's fiscal data, such as tax situation codes, rates, NCM, CEST, the service list
 * and the ANP fuel code, on one tab of the product screen. The constructor builds the layout and
 * fills every lookup list from the database. It then applies the enquadramento and ECF defaults
 * and registers the required fields with the validator. A caller sets Produto, after which
 * Carregar copies the product into the controls and Salvar copies the controls back onto that same
 * object. For each lookup, Salvar stores a new object whose ID is the selected item's key. Limpar
 * resets the controls and reapplies defaults, and Validar reruns the validator and hands it to a
 * restrictions object.
 */
using System;
using CALTARIX.Winforms;

namespace BriveVan.Cadastros.Produto
{
    /// <summary>
    /// Classe que representa a tela de cadastro fiscal de produto.
    /// </summary>
    /// <seealso cref="System.Windows.Forms.UserControl" />
    /// <seealso cref="BriveVan.Cadastros.Produto.I_uscCad_Produto" />
    public class uscCad_Produto_Fiscal : System.Windows.Forms.UserControl, I_uscCad_Produto
    {
        /// <summary>
        /// Pega / atribui o produto.
        /// </summary>
        /// <value>
        /// The produto.
        /// </value>
        public BriveVan.Objetos.clsProduto Produto
        {
            // The property is write-only. The tab keeps a reference to the product it edits, and
            // Carregar and Salvar both work on that same object.
            set { myProduto = value; }
        }

        /// <summary>
        /// Pega/atribui instancia de controle de CRUD.
        /// </summary>
        /// <value>
        /// The caltarixCadastroCRUD_Produto.
        /// </value>
        public BriveVan.Componentes.CALTARIXCadastroCRUD.CALTARIXCadastroCRUD caltarixCadastroCRUD_Produto { get; set; }

        /// <summary>
        /// The product being edited, set only through Produto. Carregar and Salvar read and write
        /// it without a null check, so Produto must be assigned before either is called.
        /// </summary>
        private BriveVan.Objetos.clsProduto myProduto;

        /// <summary>
        /// The designer container passed to the validator's constructor in InitializeComponent.
        /// Dispose releases it only when disposing is true.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Tipo_SPED;
        private DevExpress.XtraEditors.TextEdit textEdit_NCM;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Cod_Enqu_IPI;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_CST_COFINS;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_CST_PIS;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_CST_IPI;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_CST_ICMS;
        private CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero evranoTextEditNumero_COFINS;
        private CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero evranoTextEditNumero_PIS;
        private CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero evranoTextEditNumero_IPI;
        private CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero evranoTextEditNumero_ICMS_BC;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Origem;
        private CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero evranoTextEditNumero_ICMS;
        private DevExpress.XtraEditors.TextEdit textEdit_Diferenciador_Fiscal;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem13;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem12;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem14;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem15;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem16;
        private DevExpress.XtraEditors.SimpleButton simpleButton1;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_ECF;
        private CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero evranoTextEditNumero_Transparencia;
        private DevExpress.XtraEditors.TextEdit textEdit_CEST;
        private CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero evranoTextEditNumero_IVA;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem17;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem18;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem20;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem21;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem22;
        private DevExpress.XtraEditors.TextEdit textEdit_Codigo_Atividade;
        private CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero evranoTextEditNumero_ISSQN;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_CSOSN;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem23;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem24;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem26;
        private DevExpress.XtraEditors.TextEdit textEdit_CC_Bloco_H;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem19;
        /// <summary>
        /// The validator holding the eight controls registered in Inicializar_Componentes.
        /// Carregar, Limpar and Validar rerun it so the marks follow the current values.
        /// </summary>
        private BriveVan.Componentes.CALTARIXValidacao caltarixValidacao;
        /// <summary>
        /// The ANP lookup is filled from the database at construction. Carregar and Salvar move the
        /// ANP code through its EditValue.
        /// </summary>
        private DevExpress.XtraEditors.SearchLookUpEdit searchLookUpEdit_ANP;
        private DevExpress.XtraGrid.Views.Grid.GridView searchLookUpEdit1View;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        /// <summary>
        /// The service-list picker. Carregar and Salvar pass its Lista_Servico object straight
        /// through to and from the product.
        /// </summary>
        private BriveVan._Componentes.uscFiltro_Lista_Servico_Persistencia_Simples uscFiltro_Lista_Servico_Persistencia_Simples_LS;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;

        /// <summary>
        /// Funcionalidades do 'uscCad_Produto_Fiscal'.
        /// </summary>
        public uscCad_Produto_Fiscal()
        {
            // The designer code must run first so every editor exists before
            // Inicializar_Componentes fills and registers it.
            InitializeComponent();

            // Loads the lookup lists, applies the defaults, masks the NCM field and runs the first
            // validation, in that order.
            Inicializar_Componentes();
        }

        /// <summary>
        /// Runs once, from the constructor. It opens a connection from Util.Logon.String_Conexao,
        /// so building the control needs a reachable database.
        /// </summary>
        private void Inicializar_Componentes()
        {
            // A single connection is shared by all lookup loaders below. The ECF list is filled
            // without it.
            CALTARIX.ConexaoSqlClient cnx = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

            // For these six loaders, "none" shows up as SelectedIndex -1 in both Carregar and
            // Salvar, unlike the two combos loaded with true below.
            BriveVan.Componentes.Extensoes.ExtComboBoxEdit.CALTARIX_Carregar_CST_ICMS_Origem(comboBoxEdit_Origem, cnx, false, "<NÃO DEFINIDO>");
            BriveVan.Componentes.Extensoes.ExtComboBoxEdit.CALTARIX_Carregar_CST_ICMS(comboBoxEdit_CST_ICMS, cnx, false, "<NÃO DEFINIDO>");
            BriveVan.Componentes.Extensoes.ExtComboBoxEdit.CALTARIX_Carregar_CST_PIS(comboBoxEdit_CST_PIS, cnx, false, "<NÃO DEFINIDO>");
            BriveVan.Componentes.Extensoes.ExtComboBoxEdit.CALTARIX_Carregar_CST_COFINS(comboBoxEdit_CST_COFINS, cnx, false, "<NÃO DEFINIDO>");
            BriveVan.Componentes.Extensoes.ExtComboBoxEdit.CALTARIX_Carregar_SPED_Tipo_Item(comboBoxEdit_Tipo_SPED, cnx, false, "<NÃO DEFINIDO>");
            BriveVan.Componentes.Extensoes.ExtComboBoxEdit.CALTARIX_Carregar_SPED_Codigo_Enquadramento_IPI(comboBoxEdit_Cod_Enqu_IPI, cnx, false, "<NÃO DEFINIDO>");
            // The ECF list takes no connection. Carregar, Limpar and Salvar all treat its index 0
            // as "no ECF rate", and _Carregar_Padroes then tries to move it to "N/A".
            BriveVan.Componentes.Extensoes.ExtComboBoxEdit.CALTARIX_Carregar_ECF_ICMS(comboBoxEdit_ECF);
            // Only CST IPI and CSOSN are loaded with true plus a caption. Carregar and Salvar rely
            // on that extra entry sitting at index 0, so changing these flags or captions shifts
            // every index check for the two combos.
            BriveVan.Componentes.Extensoes.ExtComboBoxEdit.CALTARIX_Carregar_CST_IPI(comboBoxEdit_CST_IPI, cnx, true, "<ITEM NÃO SUJEITO AO IPI>");
            // CSOSN is loaded last among the combos. Its placeholder at index 0 is what Carregar
            // selects for a product with no CSOSN.
            BriveVan.Componentes.Extensoes.ExtComboBoxEdit.CALTARIX_Carregar_CSOSN(comboBoxEdit_CSOSN, cnx, true, "<NÃO PARTICIPA DO SIMPLES NACIONAL>");

            // The ANP lookup is filled from the same open connection, so this call has to come
            // before cnx.Fechar.
            BriveVan._Componentes._Util._SearchLookUpEdit.Carregar_Codigo_ANP(cnx, searchLookUpEdit_ANP);

            // The connection is opened only to fill the lookup lists and is closed before defaults
            // and validation run. Everything after this line must not use cnx.
            cnx.Fechar();

            // Defaults need the combo items loaded above, so this call must stay after the
            // Carregar_* calls.
            _Carregar_Padroes();

            // The mask is applied after the lists are loaded and before validator registration.
            // The designer also limits this field to 10 characters.
            BriveVan.Componentes.Extensoes.ExtTextEdit.CALTARIX_Mascarar_NCM(textEdit_NCM);

            // Only these eight fields are registered with the validator. The rates, CEST, service
            // list, ANP code and accounting account are never checked by Validar.
            caltarixValidacao.CALTARIX_Adicionar_Controle(textEdit_NCM, "NCM");
            // The label given here is the name the validator uses for this field.
            caltarixValidacao.CALTARIX_Adicionar_Controle(comboBoxEdit_Tipo_SPED, "Tipo SPED");
            caltarixValidacao.CALTARIX_Adicionar_Controle(comboBoxEdit_Origem, "CST ICMS - Origem");
            caltarixValidacao.CALTARIX_Adicionar_Controle(comboBoxEdit_CST_ICMS, "CST ICMS");
            caltarixValidacao.CALTARIX_Adicionar_Controle(comboBoxEdit_CST_IPI, "CST IPI");
            caltarixValidacao.CALTARIX_Adicionar_Controle(comboBoxEdit_CST_PIS, "CST PIS");
            caltarixValidacao.CALTARIX_Adicionar_Controle(comboBoxEdit_CST_COFINS, "CST COFINS");
            // CSOSN is registered even though index 0 is a legitimate "none" choice. Whether that
            // entry passes is up to the validator's own rules.
            caltarixValidacao.CALTARIX_Adicionar_Controle(comboBoxEdit_CSOSN, "CSOSN Simples Nacional");

            // Validation runs once at construction so the required-field marks reflect the empty
            // or default state before any product is loaded.
            caltarixValidacao.CALTARIX_Executar_Validacao();
        }

        /// <summary>
        /// Called from Inicializar_Componentes and Limpar, but not from Carregar. A loaded product
        /// with no enquadramento therefore shows -1, not "999".
        /// </summary>
        private void _Carregar_Padroes()
        {
            // These defaults are applied after the combos are filled and again after Limpar, so a
            // new product starts with enquadramento "999" and ECF "N/A". The -1 argument is passed
            // through to Posicionar_comboBoxEdit as given.
            Util.Diversos.Posicionar_comboBoxEdit(comboBoxEdit_Cod_Enqu_IPI, "999", -1);
            // ECF is positioned by its text, which matches how Carregar positions it from
            // Aliquota_ECF.
            Util.Diversos.Posicionar_comboBoxEdit(comboBoxEdit_ECF, "N/A", -1);
        }

        /// <summary>
        /// Carregar dados nos campos da tela.
        /// </summary>
        public void Carregar()
        {
            // The NCM text is copied as stored, and the mask set at construction governs how it is
            // shown and edited.
            textEdit_NCM.Text = myProduto.NCM;
            // Each lookup is positioned by the ID of the object held by the product. When the
            // reference is null, the combo is cleared to -1, or to 0 for CST IPI and CSOSN.
            if (myProduto.SPED_Tipo_Item != null) BriveVan.Componentes.Extensoes.ExtComboBoxEdit.CALTARIX_Posicionar_Item(comboBoxEdit_Tipo_SPED, myProduto.SPED_Tipo_Item.ID);
            else comboBoxEdit_Tipo_SPED.SelectedIndex = -1;
            // The designer limits typing in this field to 7 characters.
            textEdit_Diferenciador_Fiscal.Text = myProduto.Diferenciador_Fiscal;
            // Rates are decimal values copied straight into Valor. The designer starts each
            // numeric editor at 0M.
            evranoTextEditNumero_ICMS.Valor = myProduto.ICMS_Aliquota;
            evranoTextEditNumero_ICMS_BC.Valor = myProduto.ICMS_Base_Calculo;
            evranoTextEditNumero_IPI.Valor = myProduto.IPI_Aliquota;
            evranoTextEditNumero_PIS.Valor = myProduto.PIS_Aliquota;
            evranoTextEditNumero_COFINS.Valor = myProduto.COFINS_Aliquota;
            // Origem and the CST combos are positioned through
            // Util.Diversos.Posicionar_comboBoxEdit by ID. Tipo SPED above uses
            // ExtComboBoxEdit.CALTARIX_Posicionar_Item instead.
            if (myProduto.CST_Origem != null) Util.Diversos.Posicionar_comboBoxEdit(comboBoxEdit_Origem, myProduto.CST_Origem.ID);
            else comboBoxEdit_Origem.SelectedIndex = -1;
            if (myProduto.CST_ICMS != null) Util.Diversos.Posicionar_comboBoxEdit(comboBoxEdit_CST_ICMS, myProduto.CST_ICMS.ID);
            else comboBoxEdit_CST_ICMS.SelectedIndex = -1;
            // A product without CST IPI selects index 0, the "not subject to IPI" entry, rather
            // than -1. This keeps load and Salvar symmetric, since Salvar maps index 0 back to
            // null.
            if (myProduto.CST_IPI != null) Util.Diversos.Posicionar_comboBoxEdit(comboBoxEdit_CST_IPI, myProduto.CST_IPI.ID);
            else comboBoxEdit_CST_IPI.SelectedIndex = 0;
            // PIS and COFINS were loaded with false, so a missing code is shown as -1.
            if (myProduto.CST_PIS != null) Util.Diversos.Posicionar_comboBoxEdit(comboBoxEdit_CST_PIS, myProduto.CST_PIS.ID);
            else comboBoxEdit_CST_PIS.SelectedIndex = -1;
            if (myProduto.CST_COFINS != null) Util.Diversos.Posicionar_comboBoxEdit(comboBoxEdit_CST_COFINS, myProduto.CST_COFINS.ID);
            else comboBoxEdit_CST_COFINS.SelectedIndex = -1;
            // A null CSOSN selects index 0, the "not in Simples Nacional" entry, to match the
            // index-0 check in Salvar.
            if (myProduto.CSOSN != null) Util.Diversos.Posicionar_comboBoxEdit(comboBoxEdit_CSOSN, myProduto.CSOSN.ID);
            else comboBoxEdit_CSOSN.SelectedIndex = 0;
            // A null enquadramento leaves the combo at -1. The "999" default is not applied here.
            if (myProduto.SPED_Codigo_Enquadramento_IPI != null) Util.Diversos.Posicionar_comboBoxEdit(comboBoxEdit_Cod_Enqu_IPI, myProduto.SPED_Codigo_Enquadramento_IPI.ID);
            else comboBoxEdit_Cod_Enqu_IPI.SelectedIndex = -1;
            // IVA and the transparency rate are copied as decimals, just like the other rates.
            evranoTextEditNumero_IVA.Valor = myProduto.IVA;
            textEdit_CEST.Text = myProduto.Codigo_CEST;
            evranoTextEditNumero_Transparencia.Valor = myProduto.Lei_Transparencia_Aliquota;
            // A blank Aliquota_ECF falls back to the first ECF entry, which Salvar writes back as
            // String.Empty.
            if (!string.IsNullOrWhiteSpace(myProduto.Aliquota_ECF)) Util.Diversos.Posicionar_comboBoxEdit(comboBoxEdit_ECF, myProduto.Aliquota_ECF);
            else comboBoxEdit_ECF.SelectedIndex = 0;
            // ISSQN is stored as a rate like the others, next to the service list and activity
            // code it goes with.
            evranoTextEditNumero_ISSQN.Valor = myProduto.ISSQN_Aliquota;
            // Both branches leave the picker holding the product's value, null included.
            if (myProduto.Lista_Servico != null) uscFiltro_Lista_Servico_Persistencia_Simples_LS.Lista_Servico = myProduto.Lista_Servico;
            else uscFiltro_Lista_Servico_Persistencia_Simples_LS.Lista_Servico = null;
            // The activity code and the Bloco H account are plain text and are copied without
            // conversion.
            textEdit_Codigo_Atividade.Text = myProduto.Servico_Cod_Atividade;
            textEdit_CC_Bloco_H.Text = myProduto.Codigo_Conta_Contabil_Analitica_Creditada_Debitada;

            // Códido ANP
            if(myProduto.Codigo_ANP != null) searchLookUpEdit_ANP.EditValue = myProduto.Codigo_ANP;
            else searchLookUpEdit_ANP.EditValue = null;

            // Revalidates after all fields are filled so the marks reflect the loaded product
            // rather than the previous one.
            caltarixValidacao.CALTARIX_Executar_Validacao();
        }

        /// <summary>
        /// Limpa os controles da tela
        /// </summary>
        public void Limpar()
        {
            // Each helper walks this control and clears one kind of editor. Numeric editors are
            // cleared by their own helper on the next line.
            BriveVan.Componentes.Extensoes.ExtControl.CALTARIX_Limpar_Controles_TextEdit(this);
            Util.Diversos.Limpar_Controles_CALTARIXTextEditNumero(this);
            // Passing -1 deselects every ComboBoxEdit on the control, including CST IPI and CSOSN,
            // which Salvar would then not treat as "none". The ECF reset and _Carregar_Padroes
            // below restore defaults for ECF and enquadramento only.
            BriveVan.Componentes.Extensoes.ExtControl.CALTARIX_Limpar_Controles_ComboBoxEdit(this, -1);
            // Clears the ANP lookup. Salvar then stores a null Codigo_ANP until a new value is
            // picked.
            BriveVan.Componentes.Extensoes.ExtControl.CALTARIX_Limpar_Controles_SearchLookUpEdit(this);
            // Clears the service-list picker, so a following Salvar writes a null Lista_Servico.
            Util.Diversos.Limpar_Controles_CALTARIXPesistencia_Simples(this);

            // ECF is set to its "none" entry, index 0, before _Carregar_Padroes tries to position
            // it on "N/A".
            comboBoxEdit_ECF.SelectedIndex = 0;
                        
            // Puts enquadramento back on "999" and tries ECF on "N/A" after the mass clear has set
            // both to -1.
            _Carregar_Padroes();

            // Revalidates so required-field marks match the cleared controls.
            caltarixValidacao.CALTARIX_Executar_Validacao();
        }

        /// <summary>
        /// Salva dados dos controles na classe.
        /// </summary>
        public void Salvar()
        {
            // Text fields are saved exactly as typed, with no trimming or mask removal done here.
            myProduto.NCM = textEdit_NCM.Text;
            // Index -1 means nothing is selected and the reference is saved as null.
            if (comboBoxEdit_Tipo_SPED.SelectedIndex != -1) myProduto.SPED_Tipo_Item = new BriveVan.Objetos.SPED.clsSPED_Tipo_Item((BriveVan.Objetos.clsSessao)null) { ID = BriveVan.Componentes.Extensoes.ExtComboBoxEdit.CALTARIX_Pegar_Item(comboBoxEdit_Tipo_SPED).Chave };
            else myProduto.SPED_Tipo_Item = null;
            // The rates below are written back from Valor as they stand. This method applies no
            // range check.
            myProduto.Diferenciador_Fiscal = textEdit_Diferenciador_Fiscal.Text;
            myProduto.ICMS_Aliquota = evranoTextEditNumero_ICMS.Valor;
            myProduto.ICMS_Base_Calculo = evranoTextEditNumero_ICMS_BC.Valor;
            myProduto.IPI_Aliquota = evranoTextEditNumero_IPI.Valor;
            myProduto.PIS_Aliquota = evranoTextEditNumero_PIS.Valor;
            myProduto.COFINS_Aliquota = evranoTextEditNumero_COFINS.Valor;
            // A selected origin is saved as a new clsCST_ICMS_Origem with only its ID set from the
            // item's key.
            if (comboBoxEdit_Origem.SelectedIndex != -1) myProduto.CST_Origem = new BriveVan.Objetos.clsCST_ICMS_Origem { ID = BriveVan.Componentes.Extensoes.ExtComboBoxEdit.CALTARIX_Pegar_Item(comboBoxEdit_Origem).Chave };
            else myProduto.CST_Origem = null;
            if (comboBoxEdit_CST_ICMS.SelectedIndex != -1) myProduto.CST_ICMS = new BriveVan.Objetos.clsCST_ICMS { ID = BriveVan.Componentes.Extensoes.ExtComboBoxEdit.CALTARIX_Pegar_Item(comboBoxEdit_CST_ICMS).Chave };
            else myProduto.CST_ICMS = null;
            // Index 0 of this combo is the "<ITEM NÃO SUJEITO AO IPI>" entry added at load, so
            // selecting it stores a null CST IPI. Index -1 is not treated as empty here and would
            // reach CALTARIX_Pegar_Item like a real pick.
            if (comboBoxEdit_CST_IPI.SelectedIndex != 0) myProduto.CST_IPI = new BriveVan.Objetos.clsCST_IPI { ID = BriveVan.Componentes.Extensoes.ExtComboBoxEdit.CALTARIX_Pegar_Item(comboBoxEdit_CST_IPI).Chave };
            else myProduto.CST_IPI = null;
            // PIS and COFINS follow the -1 rule of the combos loaded with false.
            if (comboBoxEdit_CST_PIS.SelectedIndex != -1) myProduto.CST_PIS = new BriveVan.Objetos.clsCST_PIS { ID = BriveVan.Componentes.Extensoes.ExtComboBoxEdit.CALTARIX_Pegar_Item(comboBoxEdit_CST_PIS).Chave };
            else myProduto.CST_PIS = null;
            if (comboBoxEdit_CST_COFINS.SelectedIndex != -1) myProduto.CST_COFINS = new BriveVan.Objetos.clsCST_COFINS { ID = BriveVan.Componentes.Extensoes.ExtComboBoxEdit.CALTARIX_Pegar_Item(comboBoxEdit_CST_COFINS).Chave };
            else myProduto.CST_COFINS = null;
            // As with CST IPI, index 0 is the "<NÃO PARTICIPA DO SIMPLES NACIONAL>" entry added at
            // load, so it saves as a null CSOSN. The other CST combos use -1 for "none" because
            // their loaders were called with false.
            if (comboBoxEdit_CSOSN.SelectedIndex != 0) myProduto.CSOSN = new BriveVan.Objetos.clsCSOSN((BriveVan.Objetos.clsSessao)null) { ID = BriveVan.Componentes.Extensoes.ExtComboBoxEdit.CALTARIX_Pegar_Item(comboBoxEdit_CSOSN).Chave };
            else myProduto.CSOSN = null;
            // A cleared enquadramento at -1 saves as null. After Limpar it would instead hold
            // "999" from _Carregar_Padroes.
            if (comboBoxEdit_Cod_Enqu_IPI.SelectedIndex != -1) myProduto.SPED_Codigo_Enquadramento_IPI = new BriveVan.Objetos.SPED.clsSPED_Codigo_Enquadramento_IPI((BriveVan.Objetos.clsSessao)null) { ID = BriveVan.Componentes.Extensoes.ExtComboBoxEdit.CALTARIX_Pegar_Item(comboBoxEdit_Cod_Enqu_IPI).Chave };
            else myProduto.SPED_Codigo_Enquadramento_IPI = null;
            // IVA and the transparency rate go back as decimals, mirroring Carregar.
            myProduto.IVA = evranoTextEditNumero_IVA.Valor;
            // The CEST text is saved as typed. It is not registered with the validator, so an
            // empty value is accepted.
            myProduto.Codigo_CEST = textEdit_CEST.Text;
            myProduto.Lei_Transparencia_Aliquota = evranoTextEditNumero_Transparencia.Valor;
            // Index 0 of the ECF combo means "none" and is saved as an empty string, not null.
            // Carregar treats an empty or blank Aliquota_ECF as index 0, so both directions agree.
            if (comboBoxEdit_ECF.SelectedIndex == 0) myProduto.Aliquota_ECF = String.Empty;
            else myProduto.Aliquota_ECF = BriveVan.Componentes.Extensoes.ExtComboBoxEdit.CALTARIX_Pegar_Item(comboBoxEdit_ECF).Chave;
            // The ISSQN rate is written back from Valor.
            myProduto.ISSQN_Aliquota = evranoTextEditNumero_ISSQN.Valor;
            // The picker's own object is stored on the product, not a copy built here.
            if (uscFiltro_Lista_Servico_Persistencia_Simples_LS.Lista_Servico == null) myProduto.Lista_Servico = null;
            else myProduto.Lista_Servico = uscFiltro_Lista_Servico_Persistencia_Simples_LS.Lista_Servico;
            myProduto.Servico_Cod_Atividade = textEdit_Codigo_Atividade.Text;
            // The Bloco H account text is saved as typed and is never checked by the validator.
            myProduto.Codigo_Conta_Contabil_Analitica_Creditada_Debitada = textEdit_CC_Bloco_H.Text;
            // The ANP code is saved as a new object whose ID is the lookup's EditValue converted
            // to text. A null EditValue clears the code.
            if (searchLookUpEdit_ANP.EditValue == null) myProduto.Codigo_ANP = null;
            else myProduto.Codigo_ANP = new BriveVan.Objetos.clsCodigo_ANP((BriveVan.Objetos.clsSessao)null) { ID = searchLookUpEdit_ANP.EditValue.ToString() };
        }

        /// <summary>
        /// Realiza validação dos controles da tela.
        /// </summary>
        public void Validar(BriveVan._Util.Seguranca.clsRestricoes objRestricoes)
        {
            // Rerunning the validator here makes the result reflect edits made since the last
            // Carregar or Limpar.
            caltarixValidacao.CALTARIX_Executar_Validacao();

            // The validator itself is handed over, and objRestricoes decides what to do with its
            // findings.
            objRestricoes.Adicionar(caltarixValidacao);
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Managed parts are released only on explicit disposal, when disposing is true, and
            // only if the designer created a container.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base call disposes the child controls, including layoutControl1 and the editors
            // inside it.
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.uscFiltro_Lista_Servico_Persistencia_Simples_LS = new BriveVan._Componentes.uscFiltro_Lista_Servico_Persistencia_Simples();
            this.searchLookUpEdit_ANP = new DevExpress.XtraEditors.SearchLookUpEdit();
            this.searchLookUpEdit1View = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.textEdit_CC_Bloco_H = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Codigo_Atividade = new DevExpress.XtraEditors.TextEdit();
            this.evranoTextEditNumero_ISSQN = new CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero();
            this.comboBoxEdit_CSOSN = new DevExpress.XtraEditors.ComboBoxEdit();
            this.simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
            this.comboBoxEdit_ECF = new DevExpress.XtraEditors.ComboBoxEdit();
            this.evranoTextEditNumero_Transparencia = new CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero();
            this.textEdit_CEST = new DevExpress.XtraEditors.TextEdit();
            this.evranoTextEditNumero_IVA = new CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero();
            this.comboBoxEdit_Cod_Enqu_IPI = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxEdit_CST_COFINS = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxEdit_CST_PIS = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxEdit_CST_IPI = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxEdit_CST_ICMS = new DevExpress.XtraEditors.ComboBoxEdit();
            this.evranoTextEditNumero_COFINS = new CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero();
            this.evranoTextEditNumero_PIS = new CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero();
            this.evranoTextEditNumero_IPI = new CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero();
            this.evranoTextEditNumero_ICMS_BC = new CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero();
            this.comboBoxEdit_Origem = new DevExpress.XtraEditors.ComboBoxEdit();
            this.evranoTextEditNumero_ICMS = new CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero();
            this.textEdit_Diferenciador_Fiscal = new DevExpress.XtraEditors.TextEdit();
            this.comboBoxEdit_Tipo_SPED = new DevExpress.XtraEditors.ComboBoxEdit();
            this.textEdit_NCM = new DevExpress.XtraEditors.TextEdit();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem11 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem13 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem12 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem14 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem15 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem16 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem17 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem18 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem20 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem21 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem22 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem24 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem26 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem23 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem19 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.caltarixValidacao = new BriveVan.Componentes.CALTARIXValidacao(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.searchLookUpEdit_ANP.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchLookUpEdit1View)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_CC_Bloco_H.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Codigo_Atividade.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_CSOSN.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_ECF.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_CEST.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Cod_Enqu_IPI.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_CST_COFINS.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_CST_PIS.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_CST_IPI.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_CST_ICMS.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Origem.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Diferenciador_Fiscal.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Tipo_SPED.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_NCM.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem20)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem21)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem22)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem24)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem26)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem23)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem19)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.uscFiltro_Lista_Servico_Persistencia_Simples_LS);
            this.layoutControl1.Controls.Add(this.searchLookUpEdit_ANP);
            this.layoutControl1.Controls.Add(this.textEdit_CC_Bloco_H);
            this.layoutControl1.Controls.Add(this.textEdit_Codigo_Atividade);
            this.layoutControl1.Controls.Add(this.evranoTextEditNumero_ISSQN);
            this.layoutControl1.Controls.Add(this.comboBoxEdit_CSOSN);
            this.layoutControl1.Controls.Add(this.simpleButton1);
            this.layoutControl1.Controls.Add(this.comboBoxEdit_ECF);
            this.layoutControl1.Controls.Add(this.evranoTextEditNumero_Transparencia);
            this.layoutControl1.Controls.Add(this.textEdit_CEST);
            this.layoutControl1.Controls.Add(this.evranoTextEditNumero_IVA);
            this.layoutControl1.Controls.Add(this.comboBoxEdit_Cod_Enqu_IPI);
            this.layoutControl1.Controls.Add(this.comboBoxEdit_CST_COFINS);
            this.layoutControl1.Controls.Add(this.comboBoxEdit_CST_PIS);
            this.layoutControl1.Controls.Add(this.comboBoxEdit_CST_IPI);
            this.layoutControl1.Controls.Add(this.comboBoxEdit_CST_ICMS);
            this.layoutControl1.Controls.Add(this.evranoTextEditNumero_COFINS);
            this.layoutControl1.Controls.Add(this.evranoTextEditNumero_PIS);
            this.layoutControl1.Controls.Add(this.evranoTextEditNumero_IPI);
            this.layoutControl1.Controls.Add(this.evranoTextEditNumero_ICMS_BC);
            this.layoutControl1.Controls.Add(this.comboBoxEdit_Origem);
            this.layoutControl1.Controls.Add(this.evranoTextEditNumero_ICMS);
            this.layoutControl1.Controls.Add(this.textEdit_Diferenciador_Fiscal);
            this.layoutControl1.Controls.Add(this.comboBoxEdit_Tipo_SPED);
            this.layoutControl1.Controls.Add(this.textEdit_NCM);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new System.Drawing.Size(818, 388);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // uscFiltro_Lista_Servico_Persistencia_Simples_LS
            // 
            this.uscFiltro_Lista_Servico_Persistencia_Simples_LS.Lista_Servico = null;
            this.uscFiltro_Lista_Servico_Persistencia_Simples_LS.Location = new System.Drawing.Point(110, 214);
            this.uscFiltro_Lista_Servico_Persistencia_Simples_LS.Name = "uscFiltro_Lista_Servico_Persistencia_Simples_LS";
            this.uscFiltro_Lista_Servico_Persistencia_Simples_LS.Size = new System.Drawing.Size(533, 20);
            this.uscFiltro_Lista_Servico_Persistencia_Simples_LS.TabIndex = 33;
            // 
            // searchLookUpEdit_ANP
            // 
            this.searchLookUpEdit_ANP.Location = new System.Drawing.Point(346, 256);
            this.searchLookUpEdit_ANP.Name = "searchLookUpEdit_ANP";
            this.searchLookUpEdit_ANP.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.searchLookUpEdit_ANP.Properties.PopupView = this.searchLookUpEdit1View;
            this.searchLookUpEdit_ANP.Size = new System.Drawing.Size(466, 20);
            this.searchLookUpEdit_ANP.StyleController = this.layoutControl1;
            this.searchLookUpEdit_ANP.TabIndex = 32;
            // 
            // searchLookUpEdit1View
            // 
            this.searchLookUpEdit1View.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.searchLookUpEdit1View.Name = "searchLookUpEdit1View";
            this.searchLookUpEdit1View.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.searchLookUpEdit1View.OptionsView.ShowGroupPanel = false;
            // 
            // textEdit_CC_Bloco_H
            // 
            this.textEdit_CC_Bloco_H.Location = new System.Drawing.Point(6, 256);
            this.textEdit_CC_Bloco_H.Name = "textEdit_CC_Bloco_H";
            this.textEdit_CC_Bloco_H.Size = new System.Drawing.Size(336, 20);
            this.textEdit_CC_Bloco_H.StyleController = this.layoutControl1;
            this.textEdit_CC_Bloco_H.TabIndex = 31;
            // 
            // textEdit_Codigo_Atividade
            // 
            this.textEdit_Codigo_Atividade.Location = new System.Drawing.Point(647, 214);
            this.textEdit_Codigo_Atividade.Name = "textEdit_Codigo_Atividade";
            this.textEdit_Codigo_Atividade.Size = new System.Drawing.Size(165, 20);
            this.textEdit_Codigo_Atividade.StyleController = this.layoutControl1;
            this.textEdit_Codigo_Atividade.TabIndex = 29;
            // 
            // evranoTextEditNumero_ISSQN
            // 
            this.evranoTextEditNumero_ISSQN.Location = new System.Drawing.Point(6, 214);
            this.evranoTextEditNumero_ISSQN.Margin = new System.Windows.Forms.Padding(2);
            this.evranoTextEditNumero_ISSQN.Name = "evranoTextEditNumero_ISSQN";
            this.evranoTextEditNumero_ISSQN.Size = new System.Drawing.Size(100, 20);
            this.evranoTextEditNumero_ISSQN.TabIndex = 27;
            this.evranoTextEditNumero_ISSQN.Valor = 0M;
            // 
            // comboBoxEdit_CSOSN
            // 
            this.comboBoxEdit_CSOSN.Location = new System.Drawing.Point(71, 150);
            this.comboBoxEdit_CSOSN.Name = "comboBoxEdit_CSOSN";
            this.comboBoxEdit_CSOSN.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_CSOSN.Size = new System.Drawing.Size(741, 20);
            this.comboBoxEdit_CSOSN.StyleController = this.layoutControl1;
            this.comboBoxEdit_CSOSN.TabIndex = 26;
            // 
            // simpleButton1
            // 
            this.simpleButton1.Location = new System.Drawing.Point(335, 174);
            this.simpleButton1.Name = "simpleButton1";
            this.simpleButton1.Size = new System.Drawing.Size(33, 20);
            this.simpleButton1.StyleController = this.layoutControl1;
            this.simpleButton1.TabIndex = 25;
            // 
            // comboBoxEdit_ECF
            // 
            this.comboBoxEdit_ECF.Location = new System.Drawing.Point(657, 174);
            this.comboBoxEdit_ECF.Name = "comboBoxEdit_ECF";
            this.comboBoxEdit_ECF.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_ECF.Size = new System.Drawing.Size(155, 20);
            this.comboBoxEdit_ECF.StyleController = this.layoutControl1;
            this.comboBoxEdit_ECF.TabIndex = 24;
            // 
            // evranoTextEditNumero_Transparencia
            // 
            this.evranoTextEditNumero_Transparencia.Location = new System.Drawing.Point(477, 174);
            this.evranoTextEditNumero_Transparencia.Margin = new System.Windows.Forms.Padding(2);
            this.evranoTextEditNumero_Transparencia.Name = "evranoTextEditNumero_Transparencia";
            this.evranoTextEditNumero_Transparencia.Size = new System.Drawing.Size(100, 20);
            this.evranoTextEditNumero_Transparencia.TabIndex = 23;
            this.evranoTextEditNumero_Transparencia.Valor = 0M;
            // 
            // textEdit_CEST
            // 
            this.textEdit_CEST.Location = new System.Drawing.Point(250, 174);
            this.textEdit_CEST.Name = "textEdit_CEST";
            this.textEdit_CEST.Size = new System.Drawing.Size(81, 20);
            this.textEdit_CEST.StyleController = this.layoutControl1;
            this.textEdit_CEST.TabIndex = 21;
            // 
            // evranoTextEditNumero_IVA
            // 
            this.evranoTextEditNumero_IVA.Location = new System.Drawing.Point(71, 174);
            this.evranoTextEditNumero_IVA.Margin = new System.Windows.Forms.Padding(2);
            this.evranoTextEditNumero_IVA.Name = "evranoTextEditNumero_IVA";
            this.evranoTextEditNumero_IVA.Size = new System.Drawing.Size(100, 20);
            this.evranoTextEditNumero_IVA.TabIndex = 20;
            this.evranoTextEditNumero_IVA.Valor = 0M;
            // 
            // comboBoxEdit_Cod_Enqu_IPI
            // 
            this.comboBoxEdit_Cod_Enqu_IPI.Location = new System.Drawing.Point(626, 78);
            this.comboBoxEdit_Cod_Enqu_IPI.Name = "comboBoxEdit_Cod_Enqu_IPI";
            this.comboBoxEdit_Cod_Enqu_IPI.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_Cod_Enqu_IPI.Size = new System.Drawing.Size(186, 20);
            this.comboBoxEdit_Cod_Enqu_IPI.StyleController = this.layoutControl1;
            this.comboBoxEdit_Cod_Enqu_IPI.TabIndex = 19;
            // 
            // comboBoxEdit_CST_COFINS
            // 
            this.comboBoxEdit_CST_COFINS.Location = new System.Drawing.Point(250, 126);
            this.comboBoxEdit_CST_COFINS.Name = "comboBoxEdit_CST_COFINS";
            this.comboBoxEdit_CST_COFINS.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_CST_COFINS.Size = new System.Drawing.Size(562, 20);
            this.comboBoxEdit_CST_COFINS.StyleController = this.layoutControl1;
            this.comboBoxEdit_CST_COFINS.TabIndex = 18;
            // 
            // comboBoxEdit_CST_PIS
            // 
            this.comboBoxEdit_CST_PIS.Location = new System.Drawing.Point(250, 102);
            this.comboBoxEdit_CST_PIS.Name = "comboBoxEdit_CST_PIS";
            this.comboBoxEdit_CST_PIS.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_CST_PIS.Size = new System.Drawing.Size(562, 20);
            this.comboBoxEdit_CST_PIS.StyleController = this.layoutControl1;
            this.comboBoxEdit_CST_PIS.TabIndex = 17;
            // 
            // comboBoxEdit_CST_IPI
            // 
            this.comboBoxEdit_CST_IPI.Location = new System.Drawing.Point(250, 78);
            this.comboBoxEdit_CST_IPI.Name = "comboBoxEdit_CST_IPI";
            this.comboBoxEdit_CST_IPI.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_CST_IPI.Size = new System.Drawing.Size(297, 20);
            this.comboBoxEdit_CST_IPI.StyleController = this.layoutControl1;
            this.comboBoxEdit_CST_IPI.TabIndex = 16;
            // 
            // comboBoxEdit_CST_ICMS
            // 
            this.comboBoxEdit_CST_ICMS.Location = new System.Drawing.Point(250, 54);
            this.comboBoxEdit_CST_ICMS.Name = "comboBoxEdit_CST_ICMS";
            this.comboBoxEdit_CST_ICMS.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_CST_ICMS.Size = new System.Drawing.Size(562, 20);
            this.comboBoxEdit_CST_ICMS.StyleController = this.layoutControl1;
            this.comboBoxEdit_CST_ICMS.TabIndex = 15;
            // 
            // evranoTextEditNumero_COFINS
            // 
            this.evranoTextEditNumero_COFINS.Location = new System.Drawing.Point(71, 126);
            this.evranoTextEditNumero_COFINS.Margin = new System.Windows.Forms.Padding(2);
            this.evranoTextEditNumero_COFINS.Name = "evranoTextEditNumero_COFINS";
            this.evranoTextEditNumero_COFINS.Size = new System.Drawing.Size(100, 20);
            this.evranoTextEditNumero_COFINS.TabIndex = 14;
            this.evranoTextEditNumero_COFINS.Valor = 0M;
            // 
            // evranoTextEditNumero_PIS
            // 
            this.evranoTextEditNumero_PIS.Location = new System.Drawing.Point(71, 102);
            this.evranoTextEditNumero_PIS.Margin = new System.Windows.Forms.Padding(2);
            this.evranoTextEditNumero_PIS.Name = "evranoTextEditNumero_PIS";
            this.evranoTextEditNumero_PIS.Size = new System.Drawing.Size(100, 20);
            this.evranoTextEditNumero_PIS.TabIndex = 13;
            this.evranoTextEditNumero_PIS.Valor = 0M;
            // 
            // evranoTextEditNumero_IPI
            // 
            this.evranoTextEditNumero_IPI.Location = new System.Drawing.Point(71, 78);
            this.evranoTextEditNumero_IPI.Margin = new System.Windows.Forms.Padding(2);
            this.evranoTextEditNumero_IPI.Name = "evranoTextEditNumero_IPI";
            this.evranoTextEditNumero_IPI.Size = new System.Drawing.Size(100, 20);
            this.evranoTextEditNumero_IPI.TabIndex = 12;
            this.evranoTextEditNumero_IPI.Valor = 0M;
            // 
            // evranoTextEditNumero_ICMS_BC
            // 
            this.evranoTextEditNumero_ICMS_BC.Location = new System.Drawing.Point(71, 54);
            this.evranoTextEditNumero_ICMS_BC.Margin = new System.Windows.Forms.Padding(2);
            this.evranoTextEditNumero_ICMS_BC.Name = "evranoTextEditNumero_ICMS_BC";
            this.evranoTextEditNumero_ICMS_BC.Size = new System.Drawing.Size(100, 20);
            this.evranoTextEditNumero_ICMS_BC.TabIndex = 11;
            this.evranoTextEditNumero_ICMS_BC.Valor = 0M;
            // 
            // comboBoxEdit_Origem
            // 
            this.comboBoxEdit_Origem.Location = new System.Drawing.Point(250, 30);
            this.comboBoxEdit_Origem.Name = "comboBoxEdit_Origem";
            this.comboBoxEdit_Origem.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_Origem.Size = new System.Drawing.Size(562, 20);
            this.comboBoxEdit_Origem.StyleController = this.layoutControl1;
            this.comboBoxEdit_Origem.TabIndex = 10;
            // 
            // evranoTextEditNumero_ICMS
            // 
            this.evranoTextEditNumero_ICMS.Location = new System.Drawing.Point(71, 30);
            this.evranoTextEditNumero_ICMS.Margin = new System.Windows.Forms.Padding(2);
            this.evranoTextEditNumero_ICMS.Name = "evranoTextEditNumero_ICMS";
            this.evranoTextEditNumero_ICMS.Size = new System.Drawing.Size(100, 20);
            this.evranoTextEditNumero_ICMS.TabIndex = 9;
            this.evranoTextEditNumero_ICMS.Valor = 0M;
            // 
            // textEdit_Diferenciador_Fiscal
            // 
            this.textEdit_Diferenciador_Fiscal.Location = new System.Drawing.Point(744, 6);
            this.textEdit_Diferenciador_Fiscal.Name = "textEdit_Diferenciador_Fiscal";
            this.textEdit_Diferenciador_Fiscal.Properties.MaxLength = 7;
            this.textEdit_Diferenciador_Fiscal.Size = new System.Drawing.Size(68, 20);
            this.textEdit_Diferenciador_Fiscal.StyleController = this.layoutControl1;
            this.textEdit_Diferenciador_Fiscal.TabIndex = 6;
            // 
            // comboBoxEdit_Tipo_SPED
            // 
            this.comboBoxEdit_Tipo_SPED.Location = new System.Drawing.Point(250, 6);
            this.comboBoxEdit_Tipo_SPED.Name = "comboBoxEdit_Tipo_SPED";
            this.comboBoxEdit_Tipo_SPED.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_Tipo_SPED.Size = new System.Drawing.Size(390, 20);
            this.comboBoxEdit_Tipo_SPED.StyleController = this.layoutControl1;
            this.comboBoxEdit_Tipo_SPED.TabIndex = 5;
            // 
            // textEdit_NCM
            // 
            this.textEdit_NCM.Location = new System.Drawing.Point(71, 6);
            this.textEdit_NCM.Name = "textEdit_NCM";
            this.textEdit_NCM.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_NCM.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.textEdit_NCM.Properties.MaxLength = 10;
            this.textEdit_NCM.Size = new System.Drawing.Size(100, 20);
            this.textEdit_NCM.StyleController = this.layoutControl1;
            this.textEdit_NCM.TabIndex = 4;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem3,
            this.layoutControlItem6,
            this.layoutControlItem7,
            this.layoutControlItem8,
            this.layoutControlItem9,
            this.layoutControlItem10,
            this.layoutControlItem11,
            this.layoutControlItem13,
            this.layoutControlItem12,
            this.layoutControlItem14,
            this.layoutControlItem15,
            this.layoutControlItem2,
            this.layoutControlItem1,
            this.layoutControlItem16,
            this.layoutControlItem17,
            this.layoutControlItem18,
            this.layoutControlItem20,
            this.layoutControlItem21,
            this.layoutControlItem22,
            this.layoutControlItem24,
            this.layoutControlItem26,
            this.layoutControlItem23,
            this.layoutControlItem19,
            this.layoutControlItem5,
            this.layoutControlItem4});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(4, 4, 4, 4);
            this.Root.Size = new System.Drawing.Size(818, 388);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.textEdit_Diferenciador_Fiscal;
            this.layoutControlItem3.Location = new System.Drawing.Point(638, 0);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(172, 24);
            this.layoutControlItem3.Text = "Diferenciador Fiscal:";
            this.layoutControlItem3.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem3.TextSize = new System.Drawing.Size(95, 20);
            this.layoutControlItem3.TextToControlDistance = 5;
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.evranoTextEditNumero_ICMS;
            this.layoutControlItem6.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem6.MaxSize = new System.Drawing.Size(169, 0);
            this.layoutControlItem6.MinSize = new System.Drawing.Size(169, 24);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(169, 24);
            this.layoutControlItem6.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem6.Text = "%ICMS:";
            this.layoutControlItem6.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem6.TextSize = new System.Drawing.Size(60, 20);
            this.layoutControlItem6.TextToControlDistance = 5;
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.comboBoxEdit_Origem;
            this.layoutControlItem7.Location = new System.Drawing.Point(169, 24);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new System.Drawing.Size(641, 24);
            this.layoutControlItem7.Text = "Origem:";
            this.layoutControlItem7.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem7.TextSize = new System.Drawing.Size(70, 20);
            this.layoutControlItem7.TextToControlDistance = 5;
            // 
            // layoutControlItem8
            // 
            this.layoutControlItem8.Control = this.evranoTextEditNumero_ICMS_BC;
            this.layoutControlItem8.Location = new System.Drawing.Point(0, 48);
            this.layoutControlItem8.MaxSize = new System.Drawing.Size(169, 0);
            this.layoutControlItem8.MinSize = new System.Drawing.Size(169, 24);
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.Size = new System.Drawing.Size(169, 24);
            this.layoutControlItem8.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem8.Text = "%ICMS BC:";
            this.layoutControlItem8.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem8.TextSize = new System.Drawing.Size(60, 20);
            this.layoutControlItem8.TextToControlDistance = 5;
            // 
            // layoutControlItem9
            // 
            this.layoutControlItem9.Control = this.evranoTextEditNumero_IPI;
            this.layoutControlItem9.Location = new System.Drawing.Point(0, 72);
            this.layoutControlItem9.MaxSize = new System.Drawing.Size(169, 0);
            this.layoutControlItem9.MinSize = new System.Drawing.Size(169, 24);
            this.layoutControlItem9.Name = "layoutControlItem9";
            this.layoutControlItem9.Size = new System.Drawing.Size(169, 24);
            this.layoutControlItem9.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem9.Text = "%IPI:";
            this.layoutControlItem9.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem9.TextSize = new System.Drawing.Size(60, 20);
            this.layoutControlItem9.TextToControlDistance = 5;
            // 
            // layoutControlItem10
            // 
            this.layoutControlItem10.Control = this.evranoTextEditNumero_PIS;
            this.layoutControlItem10.Location = new System.Drawing.Point(0, 96);
            this.layoutControlItem10.MaxSize = new System.Drawing.Size(169, 0);
            this.layoutControlItem10.MinSize = new System.Drawing.Size(169, 24);
            this.layoutControlItem10.Name = "layoutControlItem10";
            this.layoutControlItem10.Size = new System.Drawing.Size(169, 24);
            this.layoutControlItem10.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem10.Text = "%PIS:";
            this.layoutControlItem10.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem10.TextSize = new System.Drawing.Size(60, 20);
            this.layoutControlItem10.TextToControlDistance = 5;
            // 
            // layoutControlItem11
            // 
            this.layoutControlItem11.Control = this.evranoTextEditNumero_COFINS;
            this.layoutControlItem11.Location = new System.Drawing.Point(0, 120);
            this.layoutControlItem11.MaxSize = new System.Drawing.Size(169, 0);
            this.layoutControlItem11.MinSize = new System.Drawing.Size(169, 24);
            this.layoutControlItem11.Name = "layoutControlItem11";
            this.layoutControlItem11.Size = new System.Drawing.Size(169, 24);
            this.layoutControlItem11.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem11.Text = "%COFINS:";
            this.layoutControlItem11.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem11.TextSize = new System.Drawing.Size(60, 20);
            this.layoutControlItem11.TextToControlDistance = 5;
            // 
            // layoutControlItem13
            // 
            this.layoutControlItem13.Control = this.comboBoxEdit_CST_IPI;
            this.layoutControlItem13.Location = new System.Drawing.Point(169, 72);
            this.layoutControlItem13.Name = "layoutControlItem13";
            this.layoutControlItem13.Size = new System.Drawing.Size(376, 24);
            this.layoutControlItem13.Text = "CST IPI:";
            this.layoutControlItem13.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem13.TextSize = new System.Drawing.Size(70, 20);
            this.layoutControlItem13.TextToControlDistance = 5;
            // 
            // layoutControlItem12
            // 
            this.layoutControlItem12.Control = this.comboBoxEdit_CST_ICMS;
            this.layoutControlItem12.Location = new System.Drawing.Point(169, 48);
            this.layoutControlItem12.Name = "layoutControlItem12";
            this.layoutControlItem12.Size = new System.Drawing.Size(641, 24);
            this.layoutControlItem12.Text = "CST ICMS:";
            this.layoutControlItem12.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem12.TextSize = new System.Drawing.Size(70, 20);
            this.layoutControlItem12.TextToControlDistance = 5;
            // 
            // layoutControlItem14
            // 
            this.layoutControlItem14.Control = this.comboBoxEdit_CST_PIS;
            this.layoutControlItem14.Location = new System.Drawing.Point(169, 96);
            this.layoutControlItem14.Name = "layoutControlItem14";
            this.layoutControlItem14.Size = new System.Drawing.Size(641, 24);
            this.layoutControlItem14.Text = "CST PIS:";
            this.layoutControlItem14.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem14.TextSize = new System.Drawing.Size(70, 20);
            this.layoutControlItem14.TextToControlDistance = 5;
            // 
            // layoutControlItem15
            // 
            this.layoutControlItem15.Control = this.comboBoxEdit_CST_COFINS;
            this.layoutControlItem15.Location = new System.Drawing.Point(169, 120);
            this.layoutControlItem15.Name = "layoutControlItem15";
            this.layoutControlItem15.Size = new System.Drawing.Size(641, 24);
            this.layoutControlItem15.Text = "CST COFINS:";
            this.layoutControlItem15.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem15.TextSize = new System.Drawing.Size(70, 20);
            this.layoutControlItem15.TextToControlDistance = 5;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.comboBoxEdit_Tipo_SPED;
            this.layoutControlItem2.Location = new System.Drawing.Point(169, 0);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(469, 24);
            this.layoutControlItem2.Text = "Tipo (SPED):";
            this.layoutControlItem2.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem2.TextSize = new System.Drawing.Size(70, 13);
            this.layoutControlItem2.TextToControlDistance = 5;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.textEdit_NCM;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.MaxSize = new System.Drawing.Size(169, 24);
            this.layoutControlItem1.MinSize = new System.Drawing.Size(169, 24);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(169, 24);
            this.layoutControlItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem1.Text = "NCM:";
            this.layoutControlItem1.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem1.TextSize = new System.Drawing.Size(60, 20);
            this.layoutControlItem1.TextToControlDistance = 5;
            // 
            // layoutControlItem16
            // 
            this.layoutControlItem16.Control = this.comboBoxEdit_Cod_Enqu_IPI;
            this.layoutControlItem16.Location = new System.Drawing.Point(545, 72);
            this.layoutControlItem16.MaxSize = new System.Drawing.Size(265, 24);
            this.layoutControlItem16.MinSize = new System.Drawing.Size(265, 24);
            this.layoutControlItem16.Name = "layoutControlItem16";
            this.layoutControlItem16.Size = new System.Drawing.Size(265, 24);
            this.layoutControlItem16.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem16.Text = "Cód Enqu IPI:";
            this.layoutControlItem16.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem16.TextSize = new System.Drawing.Size(70, 20);
            this.layoutControlItem16.TextToControlDistance = 5;
            // 
            // layoutControlItem17
            // 
            this.layoutControlItem17.Control = this.evranoTextEditNumero_IVA;
            this.layoutControlItem17.Location = new System.Drawing.Point(0, 168);
            this.layoutControlItem17.MaxSize = new System.Drawing.Size(169, 0);
            this.layoutControlItem17.MinSize = new System.Drawing.Size(169, 24);
            this.layoutControlItem17.Name = "layoutControlItem17";
            this.layoutControlItem17.Size = new System.Drawing.Size(169, 24);
            this.layoutControlItem17.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem17.Text = "%IVA na UF:";
            this.layoutControlItem17.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem17.TextSize = new System.Drawing.Size(60, 20);
            this.layoutControlItem17.TextToControlDistance = 5;
            // 
            // layoutControlItem18
            // 
            this.layoutControlItem18.Control = this.textEdit_CEST;
            this.layoutControlItem18.Location = new System.Drawing.Point(169, 168);
            this.layoutControlItem18.MaxSize = new System.Drawing.Size(160, 24);
            this.layoutControlItem18.MinSize = new System.Drawing.Size(160, 24);
            this.layoutControlItem18.Name = "layoutControlItem18";
            this.layoutControlItem18.Size = new System.Drawing.Size(160, 24);
            this.layoutControlItem18.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem18.Text = "Código CEST:";
            this.layoutControlItem18.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem18.TextSize = new System.Drawing.Size(70, 20);
            this.layoutControlItem18.TextToControlDistance = 5;
            // 
            // layoutControlItem20
            // 
            this.layoutControlItem20.Control = this.evranoTextEditNumero_Transparencia;
            this.layoutControlItem20.Location = new System.Drawing.Point(366, 168);
            this.layoutControlItem20.MaxSize = new System.Drawing.Size(209, 0);
            this.layoutControlItem20.MinSize = new System.Drawing.Size(209, 24);
            this.layoutControlItem20.Name = "layoutControlItem20";
            this.layoutControlItem20.Size = new System.Drawing.Size(209, 24);
            this.layoutControlItem20.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem20.Text = "%Lei Transparência:";
            this.layoutControlItem20.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem20.TextSize = new System.Drawing.Size(100, 20);
            this.layoutControlItem20.TextToControlDistance = 5;
            // 
            // layoutControlItem21
            // 
            this.layoutControlItem21.Control = this.comboBoxEdit_ECF;
            this.layoutControlItem21.Location = new System.Drawing.Point(575, 168);
            this.layoutControlItem21.Name = "layoutControlItem21";
            this.layoutControlItem21.Size = new System.Drawing.Size(235, 24);
            this.layoutControlItem21.Text = "%ECF ICMS:";
            this.layoutControlItem21.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem21.TextSize = new System.Drawing.Size(70, 20);
            this.layoutControlItem21.TextToControlDistance = 6;
            // 
            // layoutControlItem22
            // 
            this.layoutControlItem22.Control = this.simpleButton1;
            this.layoutControlItem22.Location = new System.Drawing.Point(329, 168);
            this.layoutControlItem22.MaxSize = new System.Drawing.Size(37, 24);
            this.layoutControlItem22.MinSize = new System.Drawing.Size(37, 24);
            this.layoutControlItem22.Name = "layoutControlItem22";
            this.layoutControlItem22.Size = new System.Drawing.Size(37, 24);
            this.layoutControlItem22.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem22.TextVisible = false;
            // 
            // layoutControlItem24
            // 
            this.layoutControlItem24.Control = this.evranoTextEditNumero_ISSQN;
            this.layoutControlItem24.Location = new System.Drawing.Point(0, 192);
            this.layoutControlItem24.MaxSize = new System.Drawing.Size(104, 0);
            this.layoutControlItem24.MinSize = new System.Drawing.Size(104, 40);
            this.layoutControlItem24.Name = "layoutControlItem24";
            this.layoutControlItem24.Size = new System.Drawing.Size(104, 40);
            this.layoutControlItem24.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem24.Text = "%ISSQN:";
            this.layoutControlItem24.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem24.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem24.TextSize = new System.Drawing.Size(50, 11);
            this.layoutControlItem24.TextToControlDistance = 5;
            // 
            // layoutControlItem26
            // 
            this.layoutControlItem26.Control = this.textEdit_Codigo_Atividade;
            this.layoutControlItem26.Location = new System.Drawing.Point(641, 192);
            this.layoutControlItem26.MaxSize = new System.Drawing.Size(169, 40);
            this.layoutControlItem26.MinSize = new System.Drawing.Size(169, 40);
            this.layoutControlItem26.Name = "layoutControlItem26";
            this.layoutControlItem26.Size = new System.Drawing.Size(169, 40);
            this.layoutControlItem26.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem26.Text = "Código da Atividade:";
            this.layoutControlItem26.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem26.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem26.TextSize = new System.Drawing.Size(50, 11);
            this.layoutControlItem26.TextToControlDistance = 5;
            // 
            // layoutControlItem23
            // 
            this.layoutControlItem23.Control = this.comboBoxEdit_CSOSN;
            this.layoutControlItem23.Location = new System.Drawing.Point(0, 144);
            this.layoutControlItem23.Name = "layoutControlItem23";
            this.layoutControlItem23.Size = new System.Drawing.Size(810, 24);
            this.layoutControlItem23.Text = "CSOSN:";
            this.layoutControlItem23.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem23.TextLocation = DevExpress.Utils.Locations.Left;
            this.layoutControlItem23.TextSize = new System.Drawing.Size(60, 20);
            this.layoutControlItem23.TextToControlDistance = 5;
            // 
            // layoutControlItem19
            // 
            this.layoutControlItem19.Control = this.textEdit_CC_Bloco_H;
            this.layoutControlItem19.Location = new System.Drawing.Point(0, 232);
            this.layoutControlItem19.Name = "layoutControlItem19";
            this.layoutControlItem19.Size = new System.Drawing.Size(340, 148);
            this.layoutControlItem19.Text = "Bloco H - Código da Conta Analítica Contábil debitada/creditada:";
            this.layoutControlItem19.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem19.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem19.TextSize = new System.Drawing.Size(308, 13);
            this.layoutControlItem19.TextToControlDistance = 5;
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.searchLookUpEdit_ANP;
            this.layoutControlItem5.Location = new System.Drawing.Point(340, 232);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(470, 148);
            this.layoutControlItem5.Text = "Código do Combustível na ANP:";
            this.layoutControlItem5.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem5.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem5.TextSize = new System.Drawing.Size(151, 13);
            this.layoutControlItem5.TextToControlDistance = 5;
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.uscFiltro_Lista_Servico_Persistencia_Simples_LS;
            this.layoutControlItem4.Location = new System.Drawing.Point(104, 192);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(537, 40);
            this.layoutControlItem4.Text = "Lista de Serviço - Conforme Anexo da LC Nº 116/2003:";
            this.layoutControlItem4.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem4.TextSize = new System.Drawing.Size(264, 13);
            // 
            // caltarixValidacao
            // 
            this.caltarixValidacao.CALTARIX_ParentForm = null;
            // 
            // uscCad_Produto_Fiscal
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Name = "uscCad_Produto_Fiscal";
            this.Size = new System.Drawing.Size(818, 388);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.searchLookUpEdit_ANP.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchLookUpEdit1View)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_CC_Bloco_H.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Codigo_Atividade.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_CSOSN.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_ECF.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_CEST.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Cod_Enqu_IPI.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_CST_COFINS.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_CST_PIS.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_CST_IPI.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_CST_ICMS.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Origem.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Diferenciador_Fiscal.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Tipo_SPED.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_NCM.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem18)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem20)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem21)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem22)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem24)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem26)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem23)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem19)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
