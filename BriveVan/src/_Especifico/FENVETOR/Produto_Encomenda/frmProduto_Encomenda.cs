/*
 * Edits a made-to-order product by chaining lookups: picking a supplier reloads the product types,
 * picking a type reloads the names, and picking a name loads finishing, covering, dimensions,
 * product line and designer in turn. Each level that changes clears or reloads every level below
 * it, so a single change at the top resets the whole chain. The myCarregando flag is shared by all
 * handlers and, when true, skips description refreshes and price/photo loads. The public setters
 * Moty_Pkey, Sopo_Pkey, Chamador and Documento change visibility, validation and the code field at
 * once, so callers set them after construction, and Item_Atual before Documento. Each database
 * step opens its own connection and closes it when done.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraLayout.Utils;
using System;
using System.Drawing;
using System.Windows.Forms;
using CALTARIX.Extensions;
using BriveVan.Componentes;
using BriveVan.Objetos;
using BriveVan.Consultas.Filtros;

using static BriveVan.Util;
using BriveVan._Especifico.FENVETOR.Produto_Encomenda;

namespace BriveVan._Especifico.FENVETOR.Produto_Encomenda
{
    public partial class frmProduto_Encomenda : XtraForm
    {
        // Encomenda Copiada de _Especifico.Atmos.Produto_Encomenda.frmProduto_Encomenda
        // 21/01/2025 - Alterações:
        // 1. Familia N3
        // 2. Adição de campo Código.

        #region " Controles "

        private DevExpress.XtraLayout.LayoutControl layoutControl_Cadastro;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraEditors.TextEdit textEdit_Acabamento_Variavel;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero evranoTextEditNumero_Largura;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero evranoTextEditNumero_Altura;
        private CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero evranoTextEditNumero_Profundidade;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Designer;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraEditors.TextEdit textEdit_ref_Fornecedor;
        private DevExpress.XtraEditors.TextEdit textEdit_Info_Adicional;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem12;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem13;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_UN;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem15;
        private CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero evranoTextEditNumero_Preco;
        private CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero evranoTextEditNumero_Custo;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem16;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Preco;
        private DevExpress.XtraEditors.MemoEdit memoEdit_Descricao_Tecnica;
        private DevExpress.XtraEditors.TextEdit textEdit_Descricao;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem18;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem19;
        private DevExpress.XtraEditors.PictureEdit pictureEdit_Imagem;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private DevExpress.XtraEditors.TextEdit textEdit_Revestimento_Variavel;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem22;
        private CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero evranoTextEditNumero_Entrega;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem23;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Foto_Add_Disco;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Foto_Limpar;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Foto_Add_Galeria;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Planilha_Fornecedor;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Planilha;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem5;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Dados;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup4;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Custo;
        private BriveVan.Componentes.CALTARIXValidacao caltarixValidacao;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Nome;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Revestimento_Fixo;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Acabamento_Fixo;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem26;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraEditors.SearchLookUpEdit searchLookUpEdit_Fornecedor;
        private DevExpress.XtraGrid.Views.Grid.GridView searchLookUpEdit1View;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraEditors.SearchLookUpEdit searchLookUpEdit_Tipo_Produto;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Dimensoes;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraEditors.SearchLookUpEdit searchLookUpEdit_Linha_Produto;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem25;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn6;
        private DevExpress.XtraLayout.TabbedControlGroup tabbedControlGroup1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem20;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem21;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Adicionais;
        private DevExpress.XtraEditors.TextEdit textEdit_Codigo;
        private BriveVan.Consultas.Filtros.uscFiltro_Familia_N3_searchLookUpEdit uscFiltro_Familia_N3_searchLookUpEdit_Familia;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem17;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem14;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem7;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem8;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem6;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Colar;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem27;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Limpar;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem28;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Colar_Imagem;
        private CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero evranoTextEditNumero_IPI;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_IPI;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem9;

        private System.ComponentModel.IContainer components = null;

        #endregion

        #region " Atributos "

        // Flag e Objeto do Produto
        private bool myCarregando = false;
        /// <summary>
        /// Read-only access to myProduto, which is created with the current session when the form
        /// is built. The new modifier hides any inherited member of the same name.
        /// </summary>
        public new clsProduto Produto { get => myProduto; }
        private clsProduto myProduto = new clsProduto(Sessao.Sessao_Atual);

        private bool myProduto_Possui_Foto_Gravada       = false;
        private Image myProduto_Foto_Cadastro            = null;

        // Custo e preço
        public bool Exibir_Custo { get; set; } = false;
        public bool Exibir_Preco { get; set; } = true;
        private string myMoty_Pkey = string.Empty;
        /// <summary>
        /// Every assignment stores the value. For 0072 the supplier is fixed to one ID and locked,
        /// cost is shown and price hidden, and validation is rebuilt. For 0062 the IPI field is
        /// shown and required. Any other value is only stored and does not undo what an earlier
        /// assignment changed.
        /// </summary>
        public string Moty_Pkey
        {
            get => myMoty_Pkey; 
            set 
            {
                myMoty_Pkey = value;
                if (myMoty_Pkey == "0072")
                {
                    // Assigning EditValue raises SearchLookUpEdit_Fornecedor_EditValueChanged, so
                    // this line also queries the database and reloads the product types for that
                    // supplier.
                    searchLookUpEdit_Fornecedor.EditValue = "01009367";
                    searchLookUpEdit_Fornecedor.Enabled = false;
                    layoutControlItem_Custo.Visibility = LayoutVisibility.Always;
                    layoutControlItem_Preco.Visibility = LayoutVisibility.Never;
                    // All three numeric editors are removed from validation first, so after this
                    // branch Custo is the only one of them still required, whatever Sopo_Pkey or
                    // an earlier 0062 assignment had registered.
                    caltarixValidacao.CALTARIX_Remover_Controle(evranoTextEditNumero_Preco);
                    caltarixValidacao.CALTARIX_Remover_Controle(evranoTextEditNumero_Custo);
                    caltarixValidacao.CALTARIX_Remover_Controle(evranoTextEditNumero_IPI);
                    caltarixValidacao.CALTARIX_Adicionar_Controle(evranoTextEditNumero_Custo, "Custo");
                }
                else if (myMoty_Pkey == "0062")
                {
                    layoutControlItem_IPI.Visibility = LayoutVisibility.Always;
                    caltarixValidacao.CALTARIX_Adicionar_Controle(evranoTextEditNumero_IPI, "IPI");
                }
            } 
        }
        private string mySopo_Pkey = string.Empty;
        /// <summary>
        /// Only 003 has an effect: price and cost are both shown and both required. If Moty_Pkey
        /// was set to 0072 first, setting Sopo_Pkey to 003 afterwards shows the price again and
        /// adds it back to validation, so the order of the two setters matters.
        /// </summary>
        public string Sopo_Pkey
        { 
            get => mySopo_Pkey; 
            set 
            {
                mySopo_Pkey = value;
                if (mySopo_Pkey == "003")
                {
                    layoutControlItem_Custo.Visibility = LayoutVisibility.Always;
                    layoutControlItem_Preco.Visibility = LayoutVisibility.Always;
                    // Each editor is removed before it is added back with its label, which clears
                    // any earlier registration, such as the cost one from Moty_Pkey.
                    caltarixValidacao.CALTARIX_Remover_Controle(evranoTextEditNumero_Preco);
                    caltarixValidacao.CALTARIX_Remover_Controle(evranoTextEditNumero_Custo);
                    caltarixValidacao.CALTARIX_Adicionar_Controle(evranoTextEditNumero_Preco, "Preço de Venda");
                    caltarixValidacao.CALTARIX_Adicionar_Controle(evranoTextEditNumero_Custo, "Custo");
                }
            } 
        }


        /// <summary>
        /// Read only by the Documento setter when it builds the code text, so it has to be assigned
        /// before Documento. A later change is not reflected in textEdit_Codigo.
        /// </summary>
        public string Item_Atual { get; set; } = string.Empty;

        // 21/01/2025 - Adição para aceitar o Imput de onde a tela é chamada para possibilitar ajuste de controles visiveis para certos sistemas
        public string Chamador
        {
            get => myChamador;
            set
            {
                myChamador = value;
                // Habilitar ou não campos adicionais.
                if (myChamador == "PC")
                {
                    layoutControlGroup_Adicionais.Enabled = true;
                    layoutControlItem_Custo.Visibility = LayoutVisibility.Always;
                    caltarixValidacao.CALTARIX_Adicionar_Controle(uscFiltro_Familia_N3_searchLookUpEdit_Familia.Controle_SearchLookUpEdit, "Família");
                    caltarixValidacao.CALTARIX_Adicionar_Controle(textEdit_Codigo, "Família");
                    uscFiltro_Familia_N3_searchLookUpEdit_Familia.Familia_Nivel_3 = new clsFamilia_Nivel_3((clsSessao)null) 
                    { 
                        ID = "01560101"
                    };
                }
                else
                {
                    layoutControlGroup_Adicionais.Enabled = false;
                }
            }
        }
        private string myChamador = string.Empty;

        /// <summary>
        /// The raw value is kept in myDocumento_Full, and myDocumento keeps the text up to the
        /// first dot, which becomes part of the product code. The code is rewritten on every
        /// assignment, including an empty one.
        /// </summary>
        public string Documento
        {
            get => myDocumento;
            set
            {
                myDocumento_Full = value;
                myDocumento = value;
                if (!myDocumento.IsNullOrEmpty())
                {
                    // The dot's index equals the length of the part before it. For example, in
                    // 4510.2 the dot is at index 4, the length of 4510.
                    var idx_ponto = myDocumento.IndexOf('.');
                    if (idx_ponto >= 0)
                    {
                        myDocumento = myDocumento.CALTARIX_Pegar_Esquerda(idx_ponto);
                    }
                }
                // With a document, the code is PL-, the document, a slash, Item_Atual and /@T@X.
                // For document 4510 and item 3 this gives PL-4510/3/@T@X.
                if (!myDocumento.IsNullOrEmpty())
                    textEdit_Codigo.Text = "PL-" + myDocumento + "/" + Item_Atual + "/@T@X";
                else
                    textEdit_Codigo.Text = String.Format("PL-@N{0}|{1}/{2}/@T@X", Sessao.Sessao_Atual.ID, DateTime.Now.Ticks, Item_Atual);
            }
        }
        private string myDocumento = string.Empty;
        private string myDocumento_Full = string.Empty;


        /// <summary>
        /// When true, the Shown handler opens the supplier sheet as soon as the form appears.
        /// </summary>
        public bool Abrir_Lista_Fornecedor { get; set; } = false;

        // Desconto de Produto
        private clsProduto_Encomenda.Desconto Desconto = new clsProduto_Encomenda.Desconto();

        #endregion

        #region " Inicializadores "

        /// <summary>
        /// The DevExpress localizer is set before InitializeComponent, so the controls it creates
        /// pick up the custom texts. Localizer.Active is static and affects every DevExpress
        /// control in the application. Handlers are attached before Inicializar_Componentes and
        /// Atualizar_Botoes_Foto run.
        /// </summary>
        public frmProduto_Encomenda()
        {
            Localizer.Active = new LocalizerEx();
            InitializeComponent();

            // This runs at display time, after the caller has set its properties, so
            // Abrir_Lista_Fornecedor and myProduto.Pkey are read with their final values rather
            // than at construction. The saved photo is loaded only for a product that already has
            // a Pkey.
            Shown += (s, e) =>
            {
                if (Abrir_Lista_Fornecedor)
                    SimpleButton_Planilha_Fornecedor_Click(s, e);

                if (!myProduto.Pkey.IsNullOrWhiteSpace())
                {
                    var c = new CALTARIX.ConexaoSqlClient(Logon.String_Conexao);
                    Carregar_Foto_Produto_Cadastro(c);
                    c.Fechar();
                }
            };

            simpleButton_Planilha_Fornecedor.Click += SimpleButton_Planilha_Fornecedor_Click;
            simpleButton_Colar.Click += SimpleButton_Colar_Click;
            simpleButton_Colar_Imagem.Click += SimpleButton_Colar_Imagem_Click;
            simpleButton_Limpar.Click += SimpleButton_Limpar_Click;

            searchLookUpEdit_Fornecedor.EditValueChanged += SearchLookUpEdit_Fornecedor_EditValueChanged;
            searchLookUpEdit_Tipo_Produto.EditValueChanged += SearchLookUpEdit_Tipo_Produto_EditValueChanged;

            comboBoxEdit_Nome.SelectedIndexChanged += ComboBoxEdit_Nome_SelectedIndexChanged;
            // Typed text is forwarded only while the combo is in Standard style, which is the
            // free-typing mode used when no fixed list applies. In DisableTextEditor mode a choice
            // arrives through SelectedIndexChanged instead.
            comboBoxEdit_Nome.TextChanged += (s, e) => { if (comboBoxEdit_Nome.Properties.TextEditStyle == TextEditStyles.Standard) TextEdit_TextChanged(s, e); };

            comboBoxEdit_Acabamento_Fixo.SelectedIndexChanged += ComboBoxEdit_Acabamento_Fixo_SelectedIndexChanged;
            comboBoxEdit_Acabamento_Fixo.TextChanged += (s, e) => { if (comboBoxEdit_Acabamento_Fixo.Properties.TextEditStyle == TextEditStyles.Standard) TextEdit_TextChanged(s, e); };

            comboBoxEdit_Revestimento_Fixo.SelectedIndexChanged += ComboBoxEdit_Revestimento_Fixo_SelectedIndexChanged;
            comboBoxEdit_Revestimento_Fixo.TextChanged += (s, e) => { if (comboBoxEdit_Revestimento_Fixo.Properties.TextEditStyle == TextEditStyles.Standard) TextEdit_TextChanged(s, e); };

            comboBoxEdit_Dimensoes.SelectedIndexChanged += ComboBoxEdit_Dimensoes_SelectedIndexChanged;

            // Every free-text and numeric input, like the three combos in Standard style, goes
            // through the same TextEdit_TextChanged handler.
            textEdit_Acabamento_Variavel.TextChanged += TextEdit_TextChanged;
            textEdit_Revestimento_Variavel.TextChanged += TextEdit_TextChanged;
            evranoTextEditNumero_Altura.Controle_TextEdit.TextChanged += TextEdit_TextChanged;
            evranoTextEditNumero_Largura.Controle_TextEdit.TextChanged += TextEdit_TextChanged;
            evranoTextEditNumero_Profundidade.Controle_TextEdit.TextChanged += TextEdit_TextChanged;
            textEdit_Info_Adicional.TextChanged += TextEdit_TextChanged;

            simpleButton_Foto_Limpar.Click += (s, e) => { pictureEdit_Imagem.Image = null; };
            simpleButton_Foto_Add_Galeria.Click += SimpleButton_Foto_Add_Galeria_Click;
            // LoadImage opens the DevExpress file dialog and puts the chosen picture into the
            // editor.
            simpleButton_Foto_Add_Disco.Click += (s, e) => { pictureEdit_Imagem.LoadImage(); };
            Inicializar_Componentes();
            Atualizar_Botoes_Foto();
        }


        #endregion

        #region " Eventos "

        /// <summary>
        /// Clearing the supplier starts the cascade: the type becomes null, and the type handler
        /// then resets name, finishing, covering, dimensions, line, designer and prices. The code
        /// field and the photo are not touched here.
        /// </summary>
        private void SimpleButton_Limpar_Click(object sender, EventArgs e)
        {
            searchLookUpEdit_Fornecedor.EditValue = null;
            textEdit_Acabamento_Variavel.Text = string.Empty;
            textEdit_Revestimento_Variavel.Text = string.Empty;
            textEdit_Info_Adicional.Text = string.Empty;
            textEdit_ref_Fornecedor.Text = string.Empty;
        }

        private void SearchLookUpEdit_Fornecedor_EditValueChanged(object sender, EventArgs e)
        {
            // A null supplier clears the type, which in turn makes the type handler reset
            // everything below it.
            if (searchLookUpEdit_Fornecedor.EditValue == null)
                searchLookUpEdit_Tipo_Produto.EditValue = null;
            else
            {
                var c = new CALTARIX.ConexaoSqlClient(Logon.String_Conexao);
                // Types are reloaded using the supplier ID text taken from EditValue.
                clsProduto_Encomenda.Carregar_Tipo_Produto(c, searchLookUpEdit_Tipo_Produto, searchLookUpEdit_Fornecedor.EditValue.ToString());
                c.Fechar();
            }

            if (!myCarregando)
                Atualizar_Descricoes();
        }

        /// <summary>
        /// A null type resets all dependent fields. Otherwise the names for supplier and type are
        /// loaded, and the name combo's resulting style decides the path: Standard means free
        /// typing, and the product is priced from supplier and type alone, while a fixed list waits
        /// for a name to be picked.
        /// </summary>
        private void SearchLookUpEdit_Tipo_Produto_EditValueChanged(object sender, EventArgs e)
        {
            if (searchLookUpEdit_Tipo_Produto.EditValue == null)
            {
                Resetar_Campo_Nome();
                Resetar_Campo_Acabamento();
                Resetar_Campo_Revestimento();
                Resetar_Campo_Dimensoes();
                Resetar_Campo_Linha_Produto();
                Resetar_Campo_Designer();
                Resetar_Preco_Custo_Prazo();
            }
            else
            {
                var c = new CALTARIX.ConexaoSqlClient(Logon.String_Conexao);
                clsProduto_Encomenda.Carregar_Nome(c, comboBoxEdit_Nome, searchLookUpEdit_Fornecedor.EditValue.ToString(), searchLookUpEdit_Tipo_Produto.EditValue.ToString());

                // Free-typed names have no fixed finishing or covering. Both combos are emptied
                // and locked, and dimensions are opened for typing.
                if (comboBoxEdit_Nome.Properties.TextEditStyle == TextEditStyles.Standard)
                {
                    comboBoxEdit_Acabamento_Fixo.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
                    comboBoxEdit_Acabamento_Fixo.Text = string.Empty;
                    comboBoxEdit_Acabamento_Fixo.Properties.Items.Clear();

                    comboBoxEdit_Revestimento_Fixo.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
                    comboBoxEdit_Revestimento_Fixo.Text = string.Empty;
                    comboBoxEdit_Revestimento_Fixo.Properties.Items.Clear();

                    Ajustar_Dimensoes(true);

                    // With no chosen name, the product line is loaded by passing an empty name.
                    clsProduto_Encomenda.Carregar_Linha_Produto(c, searchLookUpEdit_Linha_Produto, searchLookUpEdit_Fornecedor.EditValue.ToString(), searchLookUpEdit_Tipo_Produto.EditValue.ToString(), string.Empty);

                    if (!myCarregando)
                    {
                        // salva imagem do produto
                        var imagemOriginaldoProduto = pictureEdit_Imagem.Image;

                        // atualiza os campos
                        clsProduto_Encomenda.Carregar_Preco_Custo_Prazo_Foto(c, evranoTextEditNumero_Preco, evranoTextEditNumero_Custo, evranoTextEditNumero_Entrega, evranoTextEditNumero_IPI, Desconto, pictureEdit_Imagem, comboBoxEdit_UN, searchLookUpEdit_Fornecedor.EditValue.ToString(), searchLookUpEdit_Tipo_Produto.EditValue.ToString(), string.Empty, string.Empty, string.Empty, 0M, 0M, 0M, comboBoxEdit_Designer, textEdit_Info_Adicional, textEdit_ref_Fornecedor);

                        // Restaura a imagem original do produto se ela foi resetada
                        Restaurar_Foto_Gravada(imagemOriginaldoProduto);

                    }

                }
                else
                {
                    // A list of names was loaded. Everything below the name is cleared, dimensions
                    // are locked, and prices stay empty until a name is selected.
                    Resetar_Campo_Acabamento();
                    Resetar_Campo_Revestimento();
                    Resetar_Campo_Dimensoes();
                    Resetar_Campo_Linha_Produto();
                    Ajustar_Dimensoes(false);
                    Resetar_Preco_Custo_Prazo();
                }
                c.Fechar();
            }

            if (!myCarregando)
                Atualizar_Descricoes();
        }

        /// <summary>
        /// A typed name leaves SelectedIndex at -1, so this handler only acts on a real list
        /// choice. The name and all levels above it are passed to every loader.
        /// </summary>
        private void ComboBoxEdit_Nome_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBoxEdit_Nome.SelectedIndex >= 0)
            {
                var c = new CALTARIX.ConexaoSqlClient(Logon.String_Conexao);

                clsProduto_Encomenda.Carregar_Acabamento(c, comboBoxEdit_Acabamento_Fixo, searchLookUpEdit_Fornecedor.EditValue.ToString(), searchLookUpEdit_Tipo_Produto.EditValue.ToString(), comboBoxEdit_Nome.Text);

                // Each level is tried only when the one above it has no options. If no finishing
                // options exist, the coverings are loaded with an empty finishing, and if those
                // are empty too, the dimensions.
                if (comboBoxEdit_Acabamento_Fixo.Properties.Items.Count == 0)
                {
                    clsProduto_Encomenda.Carregar_Revestimento(c, comboBoxEdit_Revestimento_Fixo, searchLookUpEdit_Fornecedor.EditValue.ToString(), searchLookUpEdit_Tipo_Produto.EditValue.ToString(), comboBoxEdit_Nome.Text, string.Empty);

                    if (comboBoxEdit_Revestimento_Fixo.Properties.Items.Count == 0)
                    {
                        clsProduto_Encomenda.Carregar_Dimensoes(c, comboBoxEdit_Dimensoes, searchLookUpEdit_Fornecedor.EditValue.ToString(), searchLookUpEdit_Tipo_Produto.EditValue.ToString(), comboBoxEdit_Nome.Text, string.Empty, string.Empty);

                        // Standard style means dimensions are typed freely, so the product can be
                        // priced by name alone. A fixed list of dimensions is left to its own
                        // selection handler.
                        if (comboBoxEdit_Dimensoes.Properties.TextEditStyle == TextEditStyles.Standard)
                        {
                            Ajustar_Dimensoes(true);

                            if (!myCarregando)
                            {
                                var imagemOriginaldoProduto = pictureEdit_Imagem.Image;

                                clsProduto_Encomenda.Carregar_Preco_Custo_Prazo_Foto(c, evranoTextEditNumero_Preco, evranoTextEditNumero_Custo, evranoTextEditNumero_Entrega, evranoTextEditNumero_IPI, Desconto, pictureEdit_Imagem, comboBoxEdit_UN, searchLookUpEdit_Fornecedor.EditValue.ToString(), searchLookUpEdit_Tipo_Produto.EditValue.ToString(), comboBoxEdit_Nome.Text, string.Empty, string.Empty, 0M, 0M, 0M, comboBoxEdit_Designer, textEdit_Info_Adicional, textEdit_ref_Fornecedor);

                                // Restaura a imagem original do produto se ela foi resetada
                                Restaurar_Foto_Gravada(imagemOriginaldoProduto);
                            }
                                
                        }
                        else
                        {
                            Ajustar_Dimensoes(false);
                        }
                    }
                    else
                    {
                        // Coverings exist, so dimensions and prices are cleared until a covering
                        // is picked.
                        Resetar_Campo_Dimensoes();
                        Resetar_Preco_Custo_Prazo();
                        Ajustar_Dimensoes(false);
                    }
                }
                else
                {
                    // Finishing options exist, so everything below the finishing level is cleared
                    // until one is picked.
                    Resetar_Campo_Revestimento();
                    Resetar_Campo_Dimensoes();
                    Resetar_Preco_Custo_Prazo();
                    Ajustar_Dimensoes(false);
                }

                // Product line and designer depend only on supplier, type and name, so they are
                // reloaded for every selected name, whichever branch ran above.
                clsProduto_Encomenda.Carregar_Linha_Produto(c, searchLookUpEdit_Linha_Produto, searchLookUpEdit_Fornecedor.EditValue.ToString(), searchLookUpEdit_Tipo_Produto.EditValue.ToString(), comboBoxEdit_Nome.Text);
                clsProduto_Encomenda.Carregar_Designer(c, comboBoxEdit_Designer, searchLookUpEdit_Fornecedor.EditValue.ToString(), searchLookUpEdit_Tipo_Produto.EditValue.ToString(), comboBoxEdit_Nome.Text);

                // The designer is required only when the loader left a locked list with more than
                // one entry. For example, two designers must be chosen from, while a single one
                // needs no validation. Removing before adding keeps only one registration.
                if (comboBoxEdit_Designer.Properties.TextEditStyle == TextEditStyles.DisableTextEditor && comboBoxEdit_Designer.Properties.Items.Count > 1)
                {
                    caltarixValidacao.CALTARIX_Remover_Controle(comboBoxEdit_Designer);
                    caltarixValidacao.CALTARIX_Adicionar_Controle(comboBoxEdit_Designer, "");
                }
                else
                {
                    caltarixValidacao.CALTARIX_Remover_Controle(comboBoxEdit_Designer);
                }
                // Validation is run right away, so the designer's required state is shown as soon
                // as it changes.
                caltarixValidacao.CALTARIX_Executar_Validacao(false);
                // The designer is locked to list picking after the check above, because the check
                // has to read the style the loader set.
                comboBoxEdit_Designer.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;

                c.Fechar();
            }
            if (!myCarregando)
                Atualizar_Descricoes();
        }
        #endregion

    }
}
