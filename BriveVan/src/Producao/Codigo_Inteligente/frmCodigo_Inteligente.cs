/*
 * A product-assembly screen: the user chooses attribute values (by hand, from a preset TAG or from
 * a saved product), item lists are pulled from the database for those values, and descriptions,
 * code and registration data are derived from the resulting data before the product is saved. The
 * form owns seven user controls, places them into the designer's placeholder panels and wires
 * their events together in the constructor, so most of the flow runs through event handlers rather
 * than direct calls. Shared state is the product being edited, an action log, a flag marking the
 * technical sheet as stale, and a connection that only lives during grade generation. Salvar
 * writes the product, prices, technical sheet, attributes and the log in one transaction.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Reflection.Emit;
using System.Text;
using System.Windows.Forms;
using CALTARIX;
using CALTARIX.Extensions;
using BriveVan.Componentes;
using BriveVan.Componentes.Extensoes;
using BriveVan.Objetos;
using BriveVan.Objetos.SPED;
using static BriveVan.Util;
using BriveVan._Util.Seguranca;
using BriveVan.Objetos.Eventos;
using BriveVan.Global;

namespace BriveVan.Producao.Codigo_Inteligente
{
    public partial class frmCodigo_Inteligente : DevExpress.XtraEditors.XtraForm
    {

        #region "Constantes"

        /// <summary>
        /// Attribute ids from the preset control; when the user clicks a TAG value with one of
        /// these attribute ids, the handler of CALTARIX_Preencheu_TAG_Via_Clique opens an extra
        /// attribute dialog.
        /// </summary>
        private const String cntPreset_Camisa_prsat_id = "15";
        private const String cntPreset_Acionamento_prsat_id = "14";

        /// <summary>
        /// Value ids of the second attribute above: only these two values open the dialog, while
        /// any other value of that attribute does not.
        /// </summary>
        private const String cntPreset_Acionamento_Atuador_Dupla_Acao_prsav_id = "334";
        private const String cntPreset_Acionamento_Atuador_Simples_Acao_prsav_id = "335";

        #endregion

        #region "Variáveis"

        /// <summary>
        /// Non-null only while a grade is being generated or a TAG is processed; the Gerou_Grade
        /// and Gerar_Descricao_e_Finalizar handlers read it instead of opening their own
        /// connection.
        /// </summary>
        private ConexaoSqlClient myConexao_Gerar_Grade;
        /// <summary>
        /// Product being edited; replaced on each Carregar call and passed by ref to
        /// Preencher_Dados_Cadastrais, so code that cached the old instance will not see the new
        /// one.
        /// </summary>
        private clsProduto myProduto;
        public clsProduto Produto
        {
            get { return myProduto; }
        }


        /// <summary>
        /// Timestamped action history, written as one text block with the save event in Salvar; it
        /// is never cleared, so all actions since the form opened are included.
        /// </summary>
        List<CDI_Log> myLOG = new List<CDI_Log>();

        /// <summary>
        /// Set whenever composition items or descriptions change; the technical-sheet tab rebuilds
        /// its contents only on being selected while this is true.
        /// </summary>
        bool myAtualizar_Ficha_Tecnica = false;

        /// <summary>
        /// Main attribute editor; the preset dialog creates a separate instance of the same type
        /// for its reduced view.
        /// </summary>
        private uscCodigo_Inteligente_Atributos myUscCodigo_Inteligente_Atributos = new uscCodigo_Inteligente_Atributos(uscCodigo_Inteligente_Atributos.eModo_Uso.Completo);

        private uscCodigo_Inteligente_Itens myUscCodigo_Inteligente_Itens = new uscCodigo_Inteligente_Itens(uscCodigo_Inteligente_Itens.eModo_Uso.Completo);
        private uscCodigo_Inteligente_Descricao myUscCodigo_Inteligente_Descricao = new uscCodigo_Inteligente_Descricao();

        private uscCodigo_Inteligente_Preset myUscCodigo_Inteligente_Preset = new uscCodigo_Inteligente_Preset();

        private uscCodigo_Inteligente_Cadastro myUscCodigo_Inteligente_Cadastro = new uscCodigo_Inteligente_Cadastro();

        private uscCodigo_Inteligente_Ficha myUscCodigo_Inteligente_Ficha = new uscCodigo_Inteligente_Ficha();
        private BriveVan._Especifico.AZ.Consulta_Estoque.uscSaldo_Estoque myUscSaldo_Estoque = new BriveVan._Especifico.AZ.Consulta_Estoque.uscSaldo_Estoque();

        public Boolean Exibir_Em_Ingles { get; set; } = false;

        #endregion

        #region "Construtor"

        /// <summary>
        /// With bModo_Teste the confirmation button is hidden, so Salvar cannot be triggered from
        /// the screen.
        /// </summary>
        public frmCodigo_Inteligente(bool bModo_Teste = false)
        {
            InitializeComponent();

            Inicializar_Componentes();

            if (bModo_Teste)
            {
                this.CALTARIX_Pegar_Botao_Confirmacao().Visible = false;
            }

            // Rebuilding the technical sheet hits the database once per item, so it is deferred
            // until the tab is actually shown and only when something changed.
            this.tabbedControlGroup.SelectedPageChanged += (s, e) =>
            {
                if (e.Page == layoutControlGroup_Ficha_Tecnica)
                {
                    if (myAtualizar_Ficha_Tecnica)
                    {
                        Carregar_Ficha_Tecnica();
                    }
                }
            };

            // Raised by the items control; an empty Patg_Pkey means the whole grade, otherwise
            // only one attribute group is regenerated.
            this.myUscCodigo_Inteligente_Itens.CALTARIX_Gerar_Grade += (s, e) =>
            {
                this.CALTARIX_Trabalho_Iniciar();

                // This connection is kept in a field because the CALTARIX_Gerou_Grade handler,
                // raised during Gerar_Grade, uses it; it must be open before Gerar_Grade and is
                // closed and cleared right after.
                myConexao_Gerar_Grade = new ConexaoSqlClient(Logon.String_Conexao);

                // The group name is looked up only for the log text; the key is quoted with
                // doubled apostrophes inside the SQL literal.
                if (e.Patg_Pkey.IsNullOrWhiteSpace())
                    myLOG.Add(new CDI_Log($"Botão [Gerar Grade] foi acionado | Total"));
                else
                    myLOG.Add(new CDI_Log($"Botão [Gerar Grade] foi acionado | Parcial: {myConexao_Gerar_Grade.Pegar_Campo("SELECT patg_nome FROM Product_Attribute_Group WHERE patg_pkey = '" + e.Patg_Pkey.Replace("'", "''") + "'")}"));


                myUscCodigo_Inteligente_Atributos.Gerar_Grade(e.Patg_Pkey);
                myConexao_Gerar_Grade.Fechar();
                myConexao_Gerar_Grade = null;

                this.CALTARIX_Trabalho_Descansar();
            };

            // Replaces all current attribute choices and items with those derived from the TAG,
            // after a yes/no confirmation.
            this.myUscCodigo_Inteligente_Preset.CALTARIX_Processar += (s, e) =>
            {
                if (Mensagem.Exibir_Pergunta_Sim_Nao("Confirma preenchimento dos atributos baseado na TAG informada?\n\nAtenção: Qualquer definição anterior será perdida.") == DialogResult.No)
                    return;

                this.CALTARIX_Trabalho_Iniciar();

                myConexao_Gerar_Grade = new ConexaoSqlClient(Logon.String_Conexao);

                myLOG.Add(new CDI_Log($"Botão [Processar] foi acionado | TAG: " + e.CALTARIX_TAG));

                // Order matters: attributes are cleared and refilled from the TAG before items are
                // cleared, so the grade generated next starts from an empty item list.
                myUscCodigo_Inteligente_Atributos.Limpar();
                myUscCodigo_Inteligente_Atributos.Preencher_Por_Preset_TAG(e.CALTARIX_TAG);

                myUscCodigo_Inteligente_Itens.CALTARIX_Limpar();

                // An empty group key is the same value the items control's handler logs as a total
                // run, so every group is regenerated.
                myUscCodigo_Inteligente_Atributos.Gerar_Grade(String.Empty);

                myConexao_Gerar_Grade.Fechar();

                this.CALTARIX_Trabalho_Descansar();
            };
            this.myUscCodigo_Inteligente_Preset.CALTARIX_Preencheu_TAG_Via_Clique += MyUscCodigo_Inteligente_Preset_CALTARIX_Selecionou_TAG;


            // Runs for each generated attribute group; e.Sucesso reports back whether any item
            // matched, and it is false both when no values were passed and when the lookup found
            // nothing.
            this.myUscCodigo_Inteligente_Atributos.CALTARIX_Gerou_Grade += (s, e) =>
            {
                if (e.Atributos_Valores.Count > 0)
                {
                    List<clsCodigo_Inteligente_Item> lItens = Util_Codigo_Iteligente.Localizar_Itens_Por_Grupo_Atributo(myConexao_Gerar_Grade, e.Atributos_Valores);

                    e.Sucesso = lItens.Count > 0;

                    foreach (var objItem in lItens)
                    {
                        // Each item is stamped with its source group and gets the group name
                        // appended to its observations, e.g. observations "Base" from a group
                        // named "G1" become "Base (G1)".
                        objItem.Origem_Patg_Pkey = e.Patg_Pkey;
                        objItem.Origem_Observacoes = objItem.Origem_Observacoes + $" ({Util_Codigo_Iteligente.Pegar_Nome_Grupo(myConexao_Gerar_Grade, e.Patg_Pkey)})";
                        myUscCodigo_Inteligente_Itens.Adicionar_Item(objItem);
                        myLOG.Add(new CDI_Log($"Item Adicionado: {objItem.Origem_Observacoes} | {objItem.Codigo} | {objItem.Descricao} | {objItem.UN} | Qtde:{objItem.Quantidade} | Custo:{objItem.Custo} | Preço:{objItem.Preco} | Obs:{objItem.Observacoes}"));
                    }
                }
                else
                {
                    e.Sucesso = false;
                }
            };

            // Clearing the TAG releases the attributes that were locked or marked to skip preset
            // filling.
            this.myUscCodigo_Inteligente_Preset.CALTARIX_Limpou_TAG += (s, e) =>
            {
                myUscCodigo_Inteligente_Atributos.Desligar_Atributo_Bloqueado();
                myUscCodigo_Inteligente_Atributos.Desligar_Atributo_Ignorar_Preenchimento_Por_Preset();
            };

            // Fills the PT, EN and ES technical descriptions, the invoice description and the code
            // from the same data table, then copies registration data into myProduto and reloads
            // the registration control so it shows them; uses myConexao_Gerar_Grade, which is only
            // assigned in the Gerar_Grade and Processar handlers.
            this.myUscCodigo_Inteligente_Atributos.CALTARIX_Gerar_Descricao_e_Finalizar += (s, e) =>
            {
                string sDescricao_Tecnica_PT, sDescricao_Tecnica_EN, sDescricao_Tecnica_ES;
                Util_Codigo_Iteligente.Gerar_Descricoes(myConexao_Gerar_Grade, e.dtDados, out sDescricao_Tecnica_PT, out sDescricao_Tecnica_EN, out sDescricao_Tecnica_ES);
                myUscCodigo_Inteligente_Descricao.Descricao_Tecnica_PT = sDescricao_Tecnica_PT;
                myUscCodigo_Inteligente_Descricao.Descricao_Tecnica_EN = sDescricao_Tecnica_EN;
                myUscCodigo_Inteligente_Descricao.Descricao_Tecnica_ES = sDescricao_Tecnica_ES;

                string sDescricao;
                Util_Codigo_Iteligente.Gerar_Descricao_Nota_Fiscal(myConexao_Gerar_Grade, e.dtDados, out sDescricao);
                myUscCodigo_Inteligente_Descricao.Descricao = sDescricao;

                string sCodigo;
                Util_Codigo_Iteligente.Gerar_Codigo(myConexao_Gerar_Grade, e.dtDados, out sCodigo);
                myUscCodigo_Inteligente_Descricao.Codigo = sCodigo;

                Util_Codigo_Iteligente.Preencher_Dados_Cadastrais(myConexao_Gerar_Grade, e.dtDados, ref myProduto);
                myUscCodigo_Inteligente_Cadastro.Carregar();

                myAtualizar_Ficha_Tecnica = true;
            };

            // When a product is selected in the technical sheet, its stock balance is loaded into
            // the stock panel; an empty selection leaves the panel unchanged.
            this.myUscCodigo_Inteligente_Ficha.CALTARIX_Mudou_Selecao += (s, e) =>
            {
                if (!String.IsNullOrWhiteSpace(myUscCodigo_Inteligente_Ficha.CALTARIX_Selecionado_Prod_Pkey))
                {
                    try
                    {
                        this.myUscSaldo_Estoque.CALTARIX_Trabalho_Iniciar();

                        var objProduto = new clsProduto(Sessao.Sessao_Atual);
                        objProduto.Pkey = myUscCodigo_Inteligente_Ficha.CALTARIX_Selecionado_Prod_Pkey;

                        this.myUscSaldo_Estoque.Carregar(objProduto);

                        // The busy indicator is ended on both paths so a failed load does not
                        // leave the panel locked.
                        this.myUscSaldo_Estoque.CALTARIX_Trabalho_Descansar();
                    }
                    catch (Exception ex)
                    {
                        this.myUscSaldo_Estoque.CALTARIX_Trabalho_Descansar();
                        Erros.Processar_Erro(ex);
                    }
                }
            };

            // Any grid change marks the technical sheet stale and, when the control supplies one,
            // appends its log entry.
            this.myUscCodigo_Inteligente_Itens.CALTARIX_Mudou_Grid += (s, e) =>
            {
                myAtualizar_Ficha_Tecnica = true;

                if (e.Log != null)
                    myLOG.Add(e.Log);
            };

            this.myUscCodigo_Inteligente_Itens.CALTARIX_Gerar_Log += (s, e) =>
            {
                if (e.Log != null)
                    myLOG.Add(e.Log);
            };

            // The items control decides whether editing is allowed; when it is not, saving and
            // preset use are disabled and the technical-sheet and registration tabs are hidden,
            // and they reappear when editing is enabled again.
            this.myUscCodigo_Inteligente_Itens.CALTARIX_Habilitar_Edicao += (s, e) =>
            {
                this.CALTARIX_Pegar_Botao_Confirmacao().Enabled = e.Habilitar;
                myUscCodigo_Inteligente_Preset.CALTARIX_Habilitar = e.Habilitar;

                if (!e.Habilitar)
                {
                    this.layoutControlGroup_Ficha_Tecnica.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                    this.layoutControlGroup_Dados_Cadastrais.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                }
                else
                {

                    this.layoutControlGroup_Ficha_Tecnica.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                    this.layoutControlGroup_Dados_Cadastrais.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                }
            };
        }

        /// <summary>
        /// Decides from the clicked attribute and value whether a reduced attribute dialog is
        /// needed, shows it modally and, only on OK, copies its data into the main attribute
        /// editor.
        /// </summary>
        private void MyUscCodigo_Inteligente_Preset_CALTARIX_Selecionou_TAG(object sender, uscCodigo_Inteligente_Preset_Pares e)
        {
            Boolean bAbrir = false;

            if (e.Atributo_prsat_id == cntPreset_Camisa_prsat_id)
            {
                bAbrir = true;
            }
            else if (e.Atributo_prsat_id == cntPreset_Acionamento_prsat_id)
            {
                // For the second attribute id only the two listed value ids qualify; e.g. value
                // "334" opens the dialog while any other value of that attribute leaves bAbrir
                // false.
                if (e.Valor_prsav_id == cntPreset_Acionamento_Atuador_Dupla_Acao_prsav_id ||
                    e.Valor_prsav_id == cntPreset_Acionamento_Atuador_Simples_Acao_prsav_id)
                {
                    bAbrir = true;
                }
            }

            if (bAbrir)
            {

                DevExpress.XtraEditors.XtraForm objForm = new DevExpress.XtraEditors.XtraForm();


                // The OK button sets DialogResult before closing, which is what makes ShowDialog
                // return OK below; closing the window otherwise does not copy anything.
                objForm.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(ExtXtraForm.eTP_Conf.Ok, () =>
                {
                    objForm.DialogResult = DialogResult.OK;
                    objForm.Close();
                }, false);

                uscCodigo_Inteligente_Atributos myUsc = new uscCodigo_Inteligente_Atributos(uscCodigo_Inteligente_Atributos.eModo_Uso.Completo);

                // The reduced view loaded depends on which of the two attribute ids triggered the
                // dialog.
                if (e.Atributo_prsat_id == cntPreset_Camisa_prsat_id)
                    myUsc.Carregar_Resumido_Preset_Camisa();
                else if (e.Atributo_prsat_id == cntPreset_Acionamento_prsat_id)
                    myUsc.Carregar_Resumido_Preset_Acionamento();


                myUsc.Dock = DockStyle.Fill;

                objForm.StartPosition = FormStartPosition.CenterScreen;
                objForm.Width = 800;
                objForm.Height = 300;

                objForm.Controls.Add(myUsc);

                if (objForm.ShowDialog() == DialogResult.OK)
                {
                    myUscCodigo_Inteligente_Atributos.Preencher_Por_DataTable(myUsc.Dados);
                }
            }
        }

        /// <summary>
        /// Called once from the constructor, before any event handlers are attached.
        /// </summary>
        private void Inicializar_Componentes()
        {
            // Salvar is passed as the callback of the form's save button; it is not called from
            // anywhere else in the form.
            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_32(ExtXtraForm.eTP_Conf.Salvar, Salvar);

            this.WindowState = FormWindowState.Maximized;

            //----------------------------

            myUscCodigo_Inteligente_Preset.Dock = DockStyle.Fill;
            // Only the preset and attribute controls load data here; the others are filled later
            // by events or by Carregar.
            myUscCodigo_Inteligente_Preset.Carregar();

            myUscCodigo_Inteligente_Atributos.Dock = DockStyle.Fill;
            myUscCodigo_Inteligente_Atributos.Carregar();

            myUscCodigo_Inteligente_Itens.Dock = DockStyle.Fill;


            myUscCodigo_Inteligente_Descricao.Dock = DockStyle.Fill;

            myUscCodigo_Inteligente_Cadastro.Dock = DockStyle.Fill;

            myUscCodigo_Inteligente_Ficha.Dock = DockStyle.Fill;


            myUscSaldo_Estoque.Dock = DockStyle.Fill;
            //----------------------------
            xtraUserControl_Preset.Controls.Add(myUscCodigo_Inteligente_Preset);

            xtraUserControl_Atributos.Controls.Add(myUscCodigo_Inteligente_Atributos);

            xtraUserControl_Itens.Controls.Add(myUscCodigo_Inteligente_Itens);

            xtraUserControl_Descricao.Controls.Add(myUscCodigo_Inteligente_Descricao);

            xtraUserControl_Fiscal.Controls.Add(myUscCodigo_Inteligente_Cadastro);

            xtraUserControl_Ficha_Tecnica.Controls.Add(myUscCodigo_Inteligente_Ficha);

            xtraUserControl_Estoque.Controls.Add(myUscSaldo_Estoque);
            //----------------------------

            myProduto = new clsProduto(Sessao.Sessao_Atual);

            ConexaoSqlClient objConexao = new ConexaoSqlClient(Logon.String_Conexao);

            myProduto.Tipo_Produto = new clsTipo_Produto(null) { ID = "00004" };
            myProduto.SPED_Tipo_Item = new clsSPED_Tipo_Item(null) { ID = "04" };
            myProduto.Unidade_Medida = new clsUnidade_Medida(null) { ID = "PC" };

            // The manufacturer comes from the PRODUCT_MOUNT_FACTORY parameter and is loaded for
            // persistence while the connection is still open.
            String sFabricante = clsParametro.Pegar(objConexao, "PRODUCT_MOUNT_FACTORY", "").Valor;
            myProduto.Fabricante = new clsFabricante(Sessao.Sessao_Atual, objConexao) { ID = sFabricante };
            myProduto.Fabricante.Carregar_Para_Persistencia();

            objConexao.Fechar();

            // The registration control works on this same instance, so its later Salvar writes
            // into myProduto.
            this.myUscCodigo_Inteligente_Cadastro.Produto = myProduto;
            this.myUscCodigo_Inteligente_Cadastro.Carregar();
        }

        /// <summary>
        /// Builds technical-sheet rows from the current composition items, loading each product by
        /// its key and copying the item quantity, then clears the stale flag.
        /// </summary>
        private void Carregar_Ficha_Tecnica()
        {
            ConexaoSqlClient objConexao = new ConexaoSqlClient(Logon.String_Conexao);

            var lItens = new List<clsProduto_Ficha_Tecnica_Item>();

            List<clsCodigo_Inteligente_Item> lDados = myUscCodigo_Inteligente_Itens.Produtos;

            foreach (clsCodigo_Inteligente_Item objCodigo_Inteligente_Item in lDados)
            {
                var objProduto_Ficha_Tecnica_Item = new clsProduto_Ficha_Tecnica_Item(Sessao.Sessao_Atual, objConexao);


                objProduto_Ficha_Tecnica_Item.Produto = new clsProduto(Sessao.Sessao_Atual, objConexao) { Pkey = objCodigo_Inteligente_Item.Prod_Pkey };
                objProduto_Ficha_Tecnica_Item.Produto.Carregar();
                objProduto_Ficha_Tecnica_Item.Quantidade = objCodigo_Inteligente_Item.Quantidade;

                lItens.Add(objProduto_Ficha_Tecnica_Item);
            }

            this.myUscCodigo_Inteligente_Ficha.Carregar_Itens(objConexao, "Itens da Composição", lItens);

            objConexao.Fechar();

            myAtualizar_Ficha_Tecnica = false;
        }

        #endregion

        #region "Métodos"

        /// <summary>
        /// Hands a TAG string to the preset control, which fills its TAG from it.
        /// </summary>
        public void Colar_TAG(string sTAG)
        {
            this.myUscCodigo_Inteligente_Preset.Carregar_TAG(sTAG);
        }

        /// <summary>
        /// Validates, confirms, then saves everything inside one transaction and closes the form
        /// with OK; any failure rolls back and leaves the form open.
        /// </summary>
        private void Salvar()
        {

            // Registration and item checks add their findings to one restriction object, which is
            // evaluated once; a false result stops the save before any confirmation or database
            // work.
            BriveVan._Util.Seguranca.clsRestricoes objParam_Gravacao = new BriveVan._Util.Seguranca.clsRestricoes();

            myUscCodigo_Inteligente_Cadastro.Validar(objParam_Gravacao);

            myUscCodigo_Inteligente_Itens.Validar(objParam_Gravacao);

            if (!objParam_Gravacao.Validar(myProduto.Codigo, myProduto.Pkey, this.GetType().FullName + "." + MethodBase.GetCurrentMethod().Name + "()", "Quick System"))
                return;


            eEventos eEvento_Usado;
            String sMensagem = "Confirma {0} do produto baseado no código inteligente?";

            // A product with Prod_Prmo_Fkey set is treated as an alteration, otherwise as a
            // creation; this picks both the event recorded and the wording of the question.
            if (!myProduto.Prod_Prmo_Fkey.IsNullOrWhiteSpace())
            {
                eEvento_Usado = eEventos.Cod_Inteligente_Salvar_Produto_Alterar;
                sMensagem = String.Format(sMensagem, "alteração");
            }
            else
            {
                eEvento_Usado = eEventos.Cod_Inteligente_Salvar_Produto_Inserir;
                sMensagem = String.Format(sMensagem, "criação");
            }

            if (Mensagem.Exibir_Pergunta_Sim_Nao(sMensagem, this) == DialogResult.No) return;

            this.CALTARIX_Trabalho_Iniciar();

            ConexaoSqlClient objConexao = null;

            try
            {
                objConexao = new ConexaoSqlClient(Logon.String_Conexao);

                objConexao.Transacao_Begin();

                myProduto.Conexao = objConexao;

                // The registration control saves into myProduto, which now uses the transaction's
                // connection, before the descriptions are copied onto it.
                myUscCodigo_Inteligente_Cadastro.Salvar();

                myProduto.Descricao = myUscCodigo_Inteligente_Descricao.Descricao;
                myProduto.Apelido = myUscCodigo_Inteligente_Descricao.Descricao;

                myProduto.Descricao_Tecnica_PT = myUscCodigo_Inteligente_Descricao.Descricao_Tecnica_PT;
                myProduto.Descricao_Tecnica_EN = myUscCodigo_Inteligente_Descricao.Descricao_Tecnica_EN;
                myProduto.Descricao_Tecnica_ES = myUscCodigo_Inteligente_Descricao.Descricao_Tecnica_ES;


                // A new code is drawn when the product has no key yet, or when the first five
                // characters of its code differ from the generated one: "ABCDE0012" against
                // "ABCDF..." gets a new code, against "ABCDE0099" keeps the old one.
                Boolean bGerar_Codigo = false;
                if (myProduto.Pkey.IsNullOrWhiteSpace())
                {
                    bGerar_Codigo = true;
                }
                else
                {
                    if (myProduto.Codigo.CALTARIX_Pegar_Esquerda(5) != myUscCodigo_Inteligente_Descricao.Codigo.CALTARIX_Pegar_Esquerda(5))
                    {
                        bGerar_Codigo = true;
                    }
                }

                if (bGerar_Codigo)
                {
                    myProduto.Codigo = myUscCodigo_Inteligente_Descricao.Pegar_Proximo_Codigo(objConexao);
                }


                // Saving must come before prices, costs and the technical sheet, because those use
                // the saved product.
                myProduto.Salvar();

                //-------------------------

                //Gravar Preço de Venda e Custo de Reposição
                myProduto.Atualizar_Preco(1, myUscCodigo_Inteligente_Itens.Total_Preco_Venda, this.GetType().FullName + "." + MethodBase.GetCurrentMethod().Name + "()", "Tela do Quick System", GlobalUtil.Compilacao);
                // Sale price and replacement cost are the totals held by the items control.
                myProduto.Atualizar_Custo_Reposicao(myUscCodigo_Inteligente_Itens.Total_Custo_Reposicao, this.GetType().FullName + "." + MethodBase.GetCurrentMethod().Name + "()", "Tela do Quick System", GlobalUtil.Compilacao);

                //-------------------------

                if (myProduto.Prod_Prmo_Fkey.IsNullOrWhiteSpace())
                {
                    // Without Prod_Prmo_Fkey a new technical sheet is inserted, tagged with the
                    // preset's part number, filled with the items and then associated with the
                    // product; otherwise the items are saved into the product's existing sheet.
                    clsProduto_Ficha_Tecnica objFT = new clsProduto_Ficha_Tecnica(Sessao.Sessao_Atual, objConexao);
                    objFT.Fantasma = false;
                    objFT.Observacoes = String.Empty;
                    objFT.TAG_Montagem = this.myUscCodigo_Inteligente_Preset.CALTARIX_Part_Number;
                    objFT.Inserir();
                    this.myUscCodigo_Inteligente_Itens.CALTARIX_Salvar(objConexao, objFT);

                    //Associar a Ficha Técnica 
                    myProduto.Associar_Ficha_Tecnica(objFT);
                }
                else
                {
                    this.myUscCodigo_Inteligente_Itens.CALTARIX_Salvar(objConexao, myProduto.Ficha_Tecnica);
                }


                //------------------------
                myUscCodigo_Inteligente_Atributos.Salvar_Atributos(objConexao, myProduto);



                // Each log entry becomes one line "Data | Acao", and the whole history is stored
                // with the event under the product's code and key.
                StringBuilder sbCDI = new StringBuilder();
                if (myLOG != null && myLOG.Count > 0)
                {
                    foreach (var objItem in myLOG)
                    {
                        sbCDI.AppendLine($"{objItem.Data} | {objItem.Acao}");
                    }

                }
                Util.Seguranca.Registrar_Evento(objConexao, eEvento_Usado, this.GetType().FullName + "." + MethodBase.GetCurrentMethod().Name + "()", myProduto.Codigo, myProduto.Pkey,
                                                      sbCDI.ToString());



                // Commit happens only after every step succeeded; DialogResult OK is set only on
                // this path.
                objConexao.Transacao_Commit();
                objConexao.Fechar();


                this.CALTARIX_Trabalho_Descansar();

                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            catch (Exception ex)
            {
                // Rollback errors are swallowed so that the original exception is the one
                // reported.
                try
                {
                    objConexao.Fechar_e_Rollback();
                }
                catch { }

                this.CALTARIX_Trabalho_Descansar();

                Erros.Processar_Erro(ex);
            }
        }


        /// <summary>
        /// Copies the TAG and saved attributes of another product into the editor without loading
        /// that product into myProduto, so saving applies them to the product the form already
        /// holds.
        /// </summary>
        public void Novo_por_Copia(clsProduto objProduto)
        {
            ConexaoSqlClient objConexao = new ConexaoSqlClient(Logon.String_Conexao);

            clsProduto objProdutoReferencia = new clsProduto(Sessao.Sessao_Atual, objConexao);
            objProdutoReferencia.Pkey = objProduto.Pkey;
            objProdutoReferencia.Carregar();

            // The TAG is taken from the reference product's technical sheet and is skipped when it
            // has none.
            if (objProdutoReferencia.Ficha_Tecnica != null)
                this.myUscCodigo_Inteligente_Preset.Carregar_TAG(objProdutoReferencia.Ficha_Tecnica.TAG_Montagem);

            myUscCodigo_Inteligente_Atributos.Preencher_Por_Atributos_Salvos(objConexao, objProdutoReferencia);

            objConexao.Fechar();
        }

        /// <summary>
        /// Reloads the product by key through a new connection, so the caller's instance is neither
        /// modified nor kept.
        /// </summary>
        public void Carregar(clsProduto objProduto)
        {
            ConexaoSqlClient objConexao = new ConexaoSqlClient(Logon.String_Conexao);

            myProduto = new clsProduto(Sessao.Sessao_Atual, objConexao);
            myProduto.Pkey = objProduto.Pkey;
            myProduto.Carregar();

            _Carregar(objConexao);

            objConexao.Fechar();

            CDI_Log oCDI_Log = new CDI_Log("Carregar: " + myProduto.Codigo + " - " + myProduto.Descricao);
            myLOG.Add(oCDI_Log);
        }

        /// <summary>
        /// Opens the product of a sales-order item; the order item is also passed to the items
        /// control, and the log line records order number, item position, product and client.
        /// </summary>
        public void Carregar(clsPedido_Venda_Item objPedido_Venda_Item)
        {
            ConexaoSqlClient objConexao = new ConexaoSqlClient(Logon.String_Conexao);

            clsPedido_Venda_Item objP = new clsPedido_Venda_Item(Sessao.Sessao_Atual , objConexao);
            objP.Pkey = objPedido_Venda_Item.Pkey;
            objP.Carregar();

            myProduto = objP.Produto;

            myUscCodigo_Inteligente_Itens.Pedido_Venda_Item = objP;

            _Carregar(objConexao);

            objConexao.Fechar();


            CDI_Log oCDI_Log = new CDI_Log($"Carregar: {objP.Pedido_Venda.Numero} | Item: {objP.Item_Posicao} | {myProduto.Codigo} - {myProduto.Descricao} | {objP.Pedido_Venda.Cliente.Codigo} - {objP.Pedido_Venda.Cliente.Fantasia}");
            myLOG.Add(oCDI_Log);
        }

        public void Carregar(clsProduto objProduto, clsOrcamento_Item objOrcamento_Item)
        {

        }

        /// <summary>
        /// Fills every control from myProduto in a fixed order: TAG, saved attributes,
        /// registration, items from the technical sheet, then code and descriptions; the sheet is
        /// marked stale so the technical-sheet tab rebuilds on its next visit.
        /// </summary>
        private void _Carregar(ConexaoSqlClient objConexao)
        {
            if (myProduto.Ficha_Tecnica != null)
                this.myUscCodigo_Inteligente_Preset.Carregar_TAG(myProduto.Ficha_Tecnica.TAG_Montagem);

            myUscCodigo_Inteligente_Atributos.Preencher_Por_Atributos_Salvos(objConexao, myProduto);

            this.myUscCodigo_Inteligente_Cadastro.Produto = myProduto;
            this.myUscCodigo_Inteligente_Cadastro.Carregar();


            this.myUscCodigo_Inteligente_Itens.Carregar(objConexao, myProduto.Ficha_Tecnica);

            myUscCodigo_Inteligente_Descricao.Codigo = myProduto.Codigo;
            myUscCodigo_Inteligente_Descricao.Descricao = myProduto.Descricao;

            myUscCodigo_Inteligente_Descricao.Descricao_Tecnica_PT = myProduto.Descricao_Tecnica_PT;
            myUscCodigo_Inteligente_Descricao.Descricao_Tecnica_EN = myProduto.Descricao_Tecnica_EN;
            myUscCodigo_Inteligente_Descricao.Descricao_Tecnica_ES = myProduto.Descricao_Tecnica_ES;

            myAtualizar_Ficha_Tecnica = true;


            // The connection is closed here, before the caller's own Fechar on the same object.
            objConexao.Fechar();
        }

        #endregion

    }
}
