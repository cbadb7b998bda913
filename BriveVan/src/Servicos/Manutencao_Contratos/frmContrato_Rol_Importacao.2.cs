/*
 * Imports rows from a spreadsheet layout into the rol of one contract consumption group, either
 * adding products to the rol or updating their quantities, values and masks. Picking a layout in
 * the combo creates the CALTARIXImportador on first use and loads that layout into it. Carregar
 * must set the group before a run starts, because the importer's start handler reads the group's
 * rol. Each run then follows the importer's events: CALTARIX_Iniciar opens a connection, resets
 * the counters and builds the caches, CALTARIX_Validar calls Importar_Linha once per row, and
 * CALTARIX_Terminar closes the connection and shows the totals. The connection, the counters and
 * the product caches are form fields shared by these handlers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using CALTARIX;
using BriveVan.Componentes.CALTARIXImportador;
using BriveVan.Componentes.Extensoes;
using BriveVan.Negocios.Servicos.Contrato;
using BriveVan.Objetos;

namespace BriveVan.Servicos.Manutencao_Contratos
{
    /// <summary>
    /// Form that hosts the layout combo and the importer control, and keeps per-run counters and
    /// lookup caches between importer events.
    /// </summary>
    public class frmContrato_Rol_Importacao : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Passed, together with a connection, to the call that fills the layout combo.
        /// </summary>
        const string cntPrefixo_Layout = "Contrato - ";
        /// <summary>
        /// Both limits are compared with the trimmed cell text; a longer value rejects the whole
        /// row with a message giving its length and the limit.
        /// </summary>
        const int cntTamanho_Mascara_Codigo = 60;
        const int cntTamanho_Mascara_Descricao = 2000;
        /// <summary>
        /// Set by Carregar; its rol entries seed myProdutos_No_Rol, and its Grupo_Consumivel is set
        /// on each inserted line.
        /// </summary>
        Contrato_Vigencia_Grupo_Consumo myGrupo_Consumo;
        //
        CALTARIXImportador myUscImportador;
        /// <summary>
        /// Opened anew at the start of each run, used by every row handler and closed in the finish
        /// handler.
        /// </summary>
        ConexaoSqlClient myConexao;
        /// <summary>
        /// Trimmed product Pkey to rol line ID. Carregar sets it to null, so the next run rebuilds
        /// it; otherwise it survives across runs and gains each inserted product.
        /// </summary>
        Dictionary<string, int> myProdutos_No_Rol;
        /// <summary>
        /// Customer code to its mask rows; built at most once per run, on the first customer-code
        /// cell, and its keys ignore case.
        /// </summary>
        Dictionary<string, List<DataRow>> myCodigos_Clientes;
        /// <summary>
        /// Products already handled in the current run, mapped to the text identifying the row that
        /// used them; a second row with the same product is rejected.
        /// </summary>
        Dictionary<string, string> myProdutos_Nesta_Importacao;
        //
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraEditors.XtraUserControl xtraUserControl_Main;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Layout;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Layout;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Main;
        private BriveVan.Componentes.CALTARIXValidacao caltarixValidacao;
        //
        public bool CALTARIX_Houve_Importacao
        {
            // Ignored and failed rows don't count, and the counters are reset when a run starts,
            // so this reflects only the latest run.
            get { return (myInseridos > 0 || myAtualizados > 0); }
        }
        int myInseridos = 0;
        int myAtualizados = 0;
        int myIgnorados = 0;
        int myErros = 0;
        private IContainer components = null;

        public frmContrato_Rol_Importacao()
        {
            this.InitializeComponent();
            Inicializar_Componentes();
            //
            comboBoxEdit_Layout.EditValueChanged += (s, e) =>
            {
                // SelectedIndex is -1 when the selection is cleared, and there is no layout to
                // load then.
                if (comboBoxEdit_Layout.SelectedIndex == -1) return;
                // The importer is built only on the first selection, inside the busy indicator;
                // later selections reuse it and just load another layout.
                if (myUscImportador == null)
                {
                    xtraUserControl_Main.CALTARIX_Trabalho_Iniciar();
                    Inicializar_Componente_Importador();
                    xtraUserControl_Main.CALTARIX_Trabalho_Descansar();
                }
                // The selected item's Chave, converted to int, is the layout handed to the
                // importer.
                myUscImportador.Carregar(Convert.ToInt32(comboBoxEdit_Layout.CALTARIX_Pegar_Item().Chave));
            };
        }
        void Inicializar_Componentes()
        {
            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_1_Imagem_16(ExtXtraForm.eTP_Des.bt_Descartar, true);
            //
            ConexaoSqlClient _conexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
            // This connection serves only to fill the combo and is closed right after.
            comboBoxEdit_Layout.CALTARIX_Carregar_EDI_Esquema(_conexao, cntPrefixo_Layout);
            _conexao.Fechar();
            //
            caltarixValidacao.CALTARIX_Adicionar_Controle(comboBoxEdit_Layout, "");
            caltarixValidacao.CALTARIX_Executar_Validacao(false);
        }
        public void Carregar(Contrato_Vigencia_Grupo_Consumo grupo_consumo)
        {
            // Setting the cache to null makes the next run rebuild it from this group's rol.
            myGrupo_Consumo = grupo_consumo;
            myProdutos_No_Rol = null;
            this.Text = "Importar Itens para o Rol - " + myGrupo_Consumo.GridCol_Nome;
        }
        void Inicializar_Componente_Importador()
        {
            // Docked to fill the main user control, below the layout combo.
            myUscImportador = new CALTARIXImportador { Dock = DockStyle.Fill };
            xtraUserControl_Main.Controls.Add(myUscImportador);
            //
            myUscImportador.CALTARIX_Iniciar += (s, e) =>
            {
                myConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                myInseridos = 0;
                myAtualizados = 0;
                myIgnorados = 0;
                myErros = 0;
                // Built only when null, so rows inserted in an earlier run on this form stay known
                // without reloading the group.
                if (myProdutos_No_Rol == null)
                {
                    myProdutos_No_Rol = new Dictionary<string, int>();
                    foreach (Contrato_Vigencia_Grupo_Consumo_Rol _rol in myGrupo_Consumo.Grupo_Consumo_Rol)
                    {
                        // Keys are trimmed; if two rol entries share a product, the later one's ID
                        // wins.
                        myProdutos_No_Rol[_rol.GridCol_Prod_Pkey.Trim()] = _rol.GridCol_ID;
                    }
                }
                // Reset so the customer-code table is read again from the database in each run.
                myCodigos_Clientes = null;
                myProdutos_Nesta_Importacao = new Dictionary<string, string>();
            };
            myUscImportador.CALTARIX_Terminar += (s, e) =>
            {
                // Closes only if the start handler opened the connection and it is still open.
                if (myConexao != null && myConexao.Estado_Conexao == ConnectionState.Open) myConexao.Fechar();
                Util.Mensagem.Exibir_Informacao(
                    "Importa\u00e7\u00e3o conclu\u00edda." + Environment.NewLine + Environment.NewLine +
                    string.Format("Itens acrescentados ao rol: {0}{1}", myInseridos, Environment.NewLine) +
                    string.Format("Itens atualizados: {0}{1}", myAtualizados, Environment.NewLine) +
                    string.Format("Ignorados por já estarem no rol: {0}{1}", myIgnorados, Environment.NewLine) +
                    string.Format("Linhas com erro: {0}", myErros) +
                    (myErros > 0 ? Environment.NewLine + Environment.NewLine + "Use \"Copiar Resultado\" para levar a relação de erros a um editor ou planilha antes de fechar a tela." : string.Empty),
                    this);
            };
            // Importar_Linha reports its outcome through Sucesso and Mensagem_Erro on the event
            // arguments.
            myUscImportador.CALTARIX_Validar += (s, e) => { Importar_Linha(e); };
        }
        /// <summary>
        /// Grava uma linha do layout de rol.
        /// </summary>
        void Importar_Linha(CALTARIXImportador.EDI_Validar_EventArgs row)
        {
            // Declared outside the try so the catch can name the last cell column reached.
            string sCelula = string.Empty;
            try
            {
                // One busy indicator per row, always released in the finally.
                Util.Trabalho.Iniciar(true);
                string sProd_Pkey = string.Empty;
                decimal dQuantidade = 0, dValor_Total = 0, dValor_Unitario = 0;
                string sMascara_Codigo = string.Empty, sMascara_Descricao = string.Empty;
                bool bInformou_Quantidade = false, bInformou_Valor_Total = false, bInformou_Valor_Unitario = false, bInformou_Mascara = false;
                string sErros = string.Empty;
                // Cells are read in the layout's order, and sErros is checked after each one, so
                // the first bad cell stops the row before any database write.
                foreach (CALTARIXImportador.EDI_Dado _dado in row.Linha.Registro)
                {
                    sCelula = _dado.XLXS_Coluna;
                    // Only the first value of the cell is used.
                    string sValor = _dado.XLXS_Valor[0].Trim();
                    string sFieldName = _dado.Fieldname.ToUpper();
                    // Column "B" with Numero 4 gives "Linha B5".
                    string sLocal = string.Format("Linha {0}{1}", _dado.XLXS_Coluna, row.Linha.Numero + 1);
                    // Both this column and CUSP_REFE set sProd_Pkey, so when a layout has both,
                    // the cell read last decides the product.
                    if (sFieldName == "PROD_BAR__CODE")
                    {
                        clsProduto _produto = new clsProduto(Util.Sessao.Sessao_Atual, myConexao) { Codigo = sValor };
                        if (_produto.Carregar_Para_Persistencia(ClasseBase.eCarregar_Persistencia_Por.byCodigo))
                            sProd_Pkey = _produto.Pkey;
                        else sErros = sLocal + ": Produto '" + _dado.XLXS_Valor[0] + "' não encontrado.";
                    }
                    else if (sFieldName == "CUSP_REFE")
                    {
                        // A customer code also counts as a mask and becomes the mask code; an
                        // over-long code is rejected before any lookup.
                        bInformou_Mascara = true;
                        if (sValor.Length > cntTamanho_Mascara_Codigo)
                            sErros = string.Format("{0}: Código do cliente com {1} caracteres; o limite é {2}.", sLocal, sValor.Length, cntTamanho_Mascara_Codigo);
                        else
                        {
                            sMascara_Codigo = sValor;
                            sErros = Localizar_Produto_Por_Codigo_Cliente(sValor, sLocal, out sProd_Pkey);
                        }
                    }
                    else if (sFieldName == "CVGCR_QTDE_CONTRATADA")
                    {
                        bInformou_Quantidade = true;
                        // An empty cell still marks the quantity as informed and is read as 0,
                        // since Converter_Numero accepts an empty string.
                        if (!Converter_Numero(sValor, out dQuantidade)) sErros = sLocal + ": Quantidade '" + _dado.XLXS_Valor[0] + "' inválida.";
                    }
                    else if (sFieldName == "CVGCR_VALOR_CONTRATADO")
                    {
                        bInformou_Valor_Total = true;
                        if (!Converter_Numero(sValor, out dValor_Total)) sErros = sLocal + ": Valor total '" + _dado.XLXS_Valor[0] + "' inválido.";
                    }
                    else if (sFieldName == "CVGCR_VALOR_UNITARIO")
                    {
                        bInformou_Valor_Unitario = true;
                        if (!Converter_Numero(sValor, out dValor_Unitario)) sErros = sLocal + ": Valor unitário '" + _dado.XLXS_Valor[0] + "' inválido.";
                    }
                    else if (sFieldName == "CVGCR_MASCARA_CODIGO")
                    {
                        bInformou_Mascara = true;
                        if (sValor.Length > cntTamanho_Mascara_Codigo)
                            sErros = string.Format("{0}: Máscara de código com {1} caracteres; o limite é {2}.", sLocal, sValor.Length, cntTamanho_Mascara_Codigo);
                        else sMascara_Codigo = sValor;
                    }
                    else if (sFieldName == "CVGCR_MASCARA_DESCRICAO")
                    {
                        bInformou_Mascara = true;
                        if (sValor.Length > cntTamanho_Mascara_Descricao)
                            sErros = string.Format("{0}: Máscara de descrição com {1} caracteres; o limite é {2}.", sLocal, sValor.Length, cntTamanho_Mascara_Descricao);
                        else sMascara_Descricao = sValor;
                    }
                    if (sErros != string.Empty)
                    {
                        row.Sucesso = false;
                        row.Mensagem_Erro = sErros;
                        myErros += 1;
                        return;
                    }
                }
                //
                if (myProdutos_Nesta_Importacao.TryGetValue(sProd_Pkey.Trim(), out string sLinha_Ja_Usada))
                {
                    row.Sucesso = false;
                    row.Mensagem_Erro = string.Format(
                        "Linha {0}: o mesmo produto já veio na {1}. O rol guarda uma linha por produto; esta linha não foi gravada.",
                        row.Linha.Numero + 1, sLinha_Ja_Usada);
                    myErros += 1;
                    return;
                }
                //
                // Arredondamentos: quantidade e unitário com 6 casas, total com 2.
                dQuantidade = Math.Round(dQuantidade, 6, MidpointRounding.AwayFromZero);
                dValor_Unitario = Math.Round(dValor_Unitario, 6, MidpointRounding.AwayFromZero);
                dValor_Total = Math.Round(dValor_Total, 2, MidpointRounding.AwayFromZero);
                // A value is derived only when exactly one of total and unit price came in; with
                // both, each is kept, and with neither, both stay 0. Total 100 and quantity 3 give
                // a unit price of 33.333333; quantity 0 gives 0.
                if (bInformou_Valor_Total && !bInformou_Valor_Unitario)
                    dValor_Unitario = (dQuantidade != 0 ? Math.Round(dValor_Total / dQuantidade, 6, MidpointRounding.AwayFromZero) : 0);
                else if (bInformou_Valor_Unitario && !bInformou_Valor_Total)
                    dValor_Total = Math.Round(dQuantidade * dValor_Unitario, 2, MidpointRounding.AwayFromZero);
                //
                bool bHouve_Valor_Informado = (bInformou_Quantidade || bInformou_Valor_Total || bInformou_Valor_Unitario);
                // Built before knowing whether the row updates or inserts; the same object serves
                // both paths.
                clsContrato_Vigencia_Grupo_Consumivel_Rol _linha = new clsContrato_Vigencia_Grupo_Consumivel_Rol(Util.Sessao.Sessao_Atual, myConexao)
                {
                    Quantidade_Contratada = dQuantidade,
                    Valor_Contratado = dValor_Total,
                    Valor_Unitario = dValor_Unitario,
                    Mascara_Codigo = sMascara_Codigo,
                    Mascara_Descricao = sMascara_Descricao
                };
                // Row 7 with mask code X1 gives "linha 7 (código X1)", the text quoted when a
                // later row repeats the product.
                string sIdentificacao = (sMascara_Codigo != string.Empty
                    ? string.Format("linha {0} (código {1})", row.Linha.Numero + 1, sMascara_Codigo)
                    : string.Format("linha {0}", row.Linha.Numero + 1));
                //
                if (myProdutos_No_Rol.TryGetValue(sProd_Pkey.Trim(), out int nIDRol))
                {
                    // Produto já está no rol: sem valores nem máscaras informados, a linha é apenas contada como ignorada.
                    if (!bHouve_Valor_Informado && !bInformou_Mascara)
                    {
                        // Recorded even when ignored, so a later row with the same product is
                        // still rejected as a repeat.
                        myProdutos_Nesta_Importacao[sProd_Pkey.Trim()] = sIdentificacao;
                        row.Sucesso = true;
                        myIgnorados += 1;
                        return;
                    }
                    // Values and masks are written separately, so a row with only mask columns
                    // leaves the stored quantity and values untouched, and the reverse.
                    _linha.ID = nIDRol;
                    if (bHouve_Valor_Informado) _linha.Atualizar();
                    if (bInformou_Mascara) _linha.Atualizar_Mascaras();
                    myProdutos_Nesta_Importacao[sProd_Pkey.Trim()] = sIdentificacao;
                    row.Sucesso = true;
                    myAtualizados += 1;
                    return;
                }
                // Insert path: the product is not yet in the rol.
                _linha.Grupo_Consumivel = myGrupo_Consumo.Grupo_Consumivel;
                _linha.Produto = new clsProduto(null) { Pkey = sProd_Pkey };
                _linha.Inserir();
                // Adding the product to the cache makes later runs on this form treat it as
                // already in the rol.
                myProdutos_No_Rol[sProd_Pkey.Trim()] = _linha.ID;
                myProdutos_Nesta_Importacao[sProd_Pkey.Trim()] = sIdentificacao;
                row.Sucesso = true;
                myInseridos += 1;
            }
            catch (Exception ex)
            {
                // Any exception, from the database or elsewhere, fails only this row and counts it
                // as an error; the run goes on with the next row.
                row.Sucesso = false;
                row.Mensagem_Erro = string.Format("Linha {0}{1}: {2}", sCelula, row.Linha.Numero + 1, ex.Message);
                myErros += 1;
            }
            finally
            {
                Util.Trabalho.Descansar();
            }
        }
        /// <summary>
        /// An empty cell is accepted as 0; anything else is parsed in the current culture with
        /// exponents and thousands separators allowed, so under a comma-decimal culture "1.234,5"
        /// gives 1234.5.
        /// </summary>
        bool Converter_Numero(string sValor, out decimal dNumero)
        {
            dNumero = 0;
            if (sValor == string.Empty) return true;
            return decimal.TryParse(sValor, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.CurrentCulture, out dNumero);
        }
        /// <summary>
        /// Resolve o produto pelo código do cliente no cadastro de máscaras do cliente principal e dos demais
        /// participantes da vigência; exige que o código aponte para um único produto. Ambíguo ou ausente,
        /// retorna a mensagem de erro da linha.
        /// </summary>
        string Localizar_Produto_Por_Codigo_Cliente(string sCodigo, string sLinha, out string sProd_Pkey)
        {
            sProd_Pkey = string.Empty;
            // A blank code fails before the table is loaded.
            if (sCodigo == string.Empty) return sLinha + ": Código do cliente em branco.";
            if (myCodigos_Clientes == null)
            {
                myCodigos_Clientes = new Dictionary<string, List<DataRow>>(StringComparer.OrdinalIgnoreCase);
                // Each mask row is grouped under its Codigo_Cliente; a code registered for several
                // customers collects all their rows in one list.
                foreach (DataRow _mascara in myGrupo_Consumo.Pegar_Codigos_Clientes(myConexao).Rows)
                {
                    string sCodigo_Cliente = _mascara["Codigo_Cliente"].ToString();
                    if (!myCodigos_Clientes.ContainsKey(sCodigo_Cliente)) myCodigos_Clientes[sCodigo_Cliente] = new List<DataRow>();
                    myCodigos_Clientes[sCodigo_Cliente].Add(_mascara);
                }
            }
            // An unknown code yields the error message and leaves sProd_Pkey empty.
            if (!myCodigos_Clientes.TryGetValue(sCodigo, out List<DataRow> _masters))
                return sLinha + ": Código do cliente '" + sCodigo + "' não está no cadastro de máscaras do cliente principal nem dos demais participantes da vigência.";
            // Se a mesma máscara está cadastrada para o cliente principal e para outros participantes, prevalece
            // o cadastro do cliente principal.
            var _do_principal = _masters.Where(_r => Convert.ToBoolean(_r["Principal"])).ToList();
            // With no row from the main customer, every participant's rows are used.
            if (_do_principal.Count == 0) _do_principal = _masters;
            // Succeeds only when the chosen rows point to exactly one distinct product, even if
            // they come from several customers.
            List<string> _produtos = _do_principal.Select(_r => _r["cusp_prod_fkey"].ToString()).Distinct().ToList();
            if (_produtos.Count == 1)
            {
                sProd_Pkey = _produtos[0];
                return string.Empty;
            }
            // Lists at most five bar codes, each with its customer codes joined by "/", while the
            // message still gives the full count of distinct products.
            string sCodigos = string.Join(", ", _do_principal.GroupBy(_r => _r["prod_bar__code"].ToString()).Take(5)
                .Select(_g => _g.Key + " (cliente " + string.Join("/", _g.Select(_r => _r["cust_code"].ToString()).Distinct()) + ")"));
            return string.Format("{0}: Código do cliente '{1}' aponta para {2} produtos: {3}. Corrija o cadastro de máscaras do cliente.",
                sLinha, sCodigo, _produtos.Count, sCodigos);
        }

        /// <summary>
        /// Disposes the designer's component container, which owns caltarixValidacao, before the
        /// base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout: the combo with its "Layout:" caption sits on the top row beside an empty spacer,
        /// and xtraUserControl_Main fills the rest; the importer is docked inside it when first
        /// created.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.xtraUserControl_Main = new DevExpress.XtraEditors.XtraUserControl();
            this.comboBoxEdit_Layout = new DevExpress.XtraEditors.ComboBoxEdit();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_Layout = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem_Main = new DevExpress.XtraLayout.LayoutControlItem();
            this.caltarixValidacao = new BriveVan.Componentes.CALTARIXValidacao(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Layout.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Layout)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Main)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.xtraUserControl_Main);
            this.layoutControl1.Controls.Add(this.comboBoxEdit_Layout);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(550, 632, 650, 400);
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new System.Drawing.Size(1048, 598);
            this.layoutControl1.TabIndex = 1;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // xtraUserControl_Main
            // 
            this.xtraUserControl_Main.Location = new System.Drawing.Point(7, 31);
            this.xtraUserControl_Main.Name = "xtraUserControl_Main";
            this.xtraUserControl_Main.Size = new System.Drawing.Size(1034, 560);
            this.xtraUserControl_Main.TabIndex = 5;
            // 
            // comboBoxEdit_Layout
            // 
            this.comboBoxEdit_Layout.Location = new System.Drawing.Point(49, 7);
            this.comboBoxEdit_Layout.Name = "comboBoxEdit_Layout";
            this.comboBoxEdit_Layout.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_Layout.Size = new System.Drawing.Size(473, 20);
            this.comboBoxEdit_Layout.StyleController = this.layoutControl1;
            this.comboBoxEdit_Layout.TabIndex = 4;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Layout,
            this.emptySpaceItem1,
            this.layoutControlItem_Main});
            this.Root.Name = "Root";
            this.Root.Size = new System.Drawing.Size(1048, 598);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem_Layout
            // 
            this.layoutControlItem_Layout.Control = this.comboBoxEdit_Layout;
            this.layoutControlItem_Layout.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Layout.Name = "layoutControlItem_Layout";
            this.layoutControlItem_Layout.Size = new System.Drawing.Size(519, 24);
            this.layoutControlItem_Layout.Text = "Layout:";
            this.layoutControlItem_Layout.TextSize = new System.Drawing.Size(39, 13);
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.Location = new System.Drawing.Point(519, 0);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(509, 24);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem_Main
            // 
            this.layoutControlItem_Main.Control = this.xtraUserControl_Main;
            this.layoutControlItem_Main.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem_Main.Name = "layoutControlItem_Main";
            this.layoutControlItem_Main.Size = new System.Drawing.Size(1028, 554);
            this.layoutControlItem_Main.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem_Main.TextVisible = false;
            // 
            // caltarixValidacao
            // 
            this.caltarixValidacao.CALTARIX_ParentForm = null;
            // 
            // frmContrato_Rol_Importacao
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1048, 598);
            this.Controls.Add(this.layoutControl1);
            this.Name = "frmContrato_Rol_Importacao";
            this.Text = "Importar Itens para o Rol";
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Layout.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Layout)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Main)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
