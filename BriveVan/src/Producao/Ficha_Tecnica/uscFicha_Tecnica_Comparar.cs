/*
 * Compares the bill-of-materials table of the product loaded on screen with that of a product
 * picked in the filter, and shows per-component differences in a grid plus a one-line summary. The
 * host supplies both tables through the two delegate properties; loading a product in the filter,
 * changing the mode or pressing Atualizar all end in Comparar. Comparar caches each table, reduces
 * each to per-prod_pkey totals with Acumular under the current eComparar_Por mode, merges the two
 * key sets and builds a fresh result DataTable. The caches, the cached compared key, the mode, the
 * stale flag and a reentrancy flag are the state shared between these paths.
 */
namespace BriveVan.Producao.Ficha_Tecnica
{
    [System.ComponentModel.ToolboxItem(false)]
    public partial class uscFicha_Tecnica_Comparar : System.Windows.Forms.UserControl
    {
        #region ENUMS

        private enum eComparar_Por
        {
            Primeiro_Nivel,
            Todos_Niveis,
            Itens_Finais
        }

        #endregion ENUMS

        #region CONSTS

        /// <summary>
        /// Parsed with Guid.Parse when the grid functions are attached, so it must stay a valid
        /// GUID string or construction throws.
        /// </summary>
        private const string myGrid_Layout_ID = "05D1BDA7-7881-43F7-951B-738782E451A3";
        /// <summary>
        /// Values written to the Situacao column; every result row gets exactly one of these four,
        /// and each one has its own counter in the summary text.
        /// </summary>
        private const string cntSo_Principal = "Só no principal";
        private const string cntSo_Comparado = "Só no comparado";
        private const string cntQtde_Diferente = "Quantidade diferente";
        private const string cntIgual = "Igual";

        #endregion CONSTS

        #region VARIAVEIS

        /// <summary>
        /// Starts as Primeiro_Nivel, the enum's zero value, which matches the sub-item's initial
        /// caption.
        /// </summary>
        private eComparar_Por myComparar_Por;
        private DevExpress.XtraBars.BarSubItem myBarSubItem_Comparar_Por;
        /// <summary>
        /// Cached result of the principal delegate; null means the next Comparar calls the delegate
        /// again. Atualizar, Limpar and Marcar_Desatualizada set it to null.
        /// </summary>
        private System.Data.DataTable myEstrutura_Principal;
        /// <summary>
        /// Cached result of the compared delegate, valid only for the product whose key is held in
        /// myComparado_Prod_Pkey.
        /// </summary>
        private System.Data.DataTable myEstrutura_Comparada;
        /// <summary>
        /// Set by Marcar_Desatualizada and consumed by Comparar_Se_Desatualizada to defer a
        /// recompute.
        /// </summary>
        private bool myDesatualizada;
        /// <summary>
        /// Reentrancy guard: while true, any Comparar call returns at once.
        /// </summary>
        private bool myComparando;

        #endregion VARIAVEIS

        #region PROPRIEDADES

        /// <summary>
        /// Must return the loaded product's structure with columns Profundidade, Composto,
        /// prod_pkey, Codigo, Descricao, UN, Total_Requerido, Peso_Liquido_Total, Peso_Bruto_Total
        /// and Peso_Liquido_Filhos; row 0 is read as the top product. Comparar does nothing while
        /// either delegate is null.
        /// </summary>
        public System.Func<System.Data.DataTable> CALTARIX_Fonte_Estrutura_Principal { get; set; }
        /// <summary>
        /// Receives the product chosen in the filter and must return a table of the same shape as
        /// the principal source.
        /// </summary>
        public System.Func<BriveVan.Objetos.clsProduto, System.Data.DataTable> CALTARIX_Fonte_Estrutura_Comparada { get; set; }

        #endregion PROPRIEDADES

        #region CONSTRUTOR

        public uscFicha_Tecnica_Comparar()
        {
            // Must run before Inicializar_Componentes, which subscribes to events of the controls
            // created here.
            InitializeComponent();

            Inicializar_Componentes();
        }

        #endregion CONSTRUTOR

        #region FUNÇÕES

        /// <summary>
        /// Configures the grid, builds the ribbon group with the mode sub-menu, Atualizar and
        /// Detalhar buttons, and wires the filter's load and unload events to the comparison.
        /// </summary>
        private void Inicializar_Componentes()
        {
            this.Dock = System.Windows.Forms.DockStyle.Fill;

            BriveVan.Componentes.Extensoes.ExtGridView.GridView_Atributos Atributos_GridView = new BriveVan.Componentes.Extensoes.ExtGridView.GridView_Atributos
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
                Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.True
            };

            BriveVan.Componentes.Extensoes.ExtGridView.CALTARIX_Ajustar_UI(this.gridView_Comparar, Atributos_GridView);

            // Set again after the helper runs so the grid keeps fixed column widths whatever the
            // helper applied.
            this.gridView_Comparar.OptionsView.ColumnAutoWidth = false;

            DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup_Comparar = BriveVan.Componentes.Extensoes.ExtRibbonPage.CALTARIX_Criar_Grupo(this.ribbonPage_Principal, "Principal", "ribbonPageGroup_Comparar_Principal");

            DevExpress.XtraBars.BarButtonItem barButtonItem_Primeiro_Nivel = BriveVan.Componentes.Extensoes.ExtRibbonPageGroup.CALTARIX_Criar_Botao(ribbonPageGroup_Comparar, "Primeiro nível", "barButtonItem_Comparar_Primeiro_Nivel", CALTARIX.Resources.Icones_16.Vazio, CALTARIX.Resources.Icones_32.Vazio, null, false, false);
            barButtonItem_Primeiro_Nivel.ItemClick += (s, e) => { Definir_Comparar_Por(eComparar_Por.Primeiro_Nivel); };

            DevExpress.XtraBars.BarButtonItem barButtonItem_Todos_Niveis = BriveVan.Componentes.Extensoes.ExtRibbonPageGroup.CALTARIX_Criar_Botao(ribbonPageGroup_Comparar, "Todos os níveis", "barButtonItem_Comparar_Todos_Niveis", CALTARIX.Resources.Icones_16.Vazio, CALTARIX.Resources.Icones_32.Vazio, null, false, false);
            barButtonItem_Todos_Niveis.ItemClick += (s, e) => { Definir_Comparar_Por(eComparar_Por.Todos_Niveis); };

            DevExpress.XtraBars.BarButtonItem barButtonItem_Itens_Finais = BriveVan.Componentes.Extensoes.ExtRibbonPageGroup.CALTARIX_Criar_Botao(ribbonPageGroup_Comparar, "Itens finais", "barButtonItem_Comparar_Itens_Finais", CALTARIX.Resources.Icones_16.Vazio, CALTARIX.Resources.Icones_32.Vazio, null, false, false);
            barButtonItem_Itens_Finais.ItemClick += (s, e) => { Definir_Comparar_Por(eComparar_Por.Itens_Finais); };

            // The caption begins at the default mode; Definir_Comparar_Por rewrites it on each
            // mode change.
            this.myBarSubItem_Comparar_Por = BriveVan.Componentes.Extensoes.ExtRibbonPageGroup.CALTARIX_Criar_BarSubItem(ribbonPageGroup_Comparar, "Comparar por: Primeiro nível", "barSubItem_Comparar_Por", CALTARIX.Resources.Icones_16.Vazio, CALTARIX.Resources.Icones_32.Vazio);
            this.myBarSubItem_Comparar_Por.AddItem(barButtonItem_Primeiro_Nivel);
            this.myBarSubItem_Comparar_Por.AddItem(barButtonItem_Todos_Niveis);
            this.myBarSubItem_Comparar_Por.AddItem(barButtonItem_Itens_Finais);

            DevExpress.XtraBars.BarButtonItem barButtonItem_Atualizar = BriveVan.Componentes.Extensoes.ExtRibbonPageGroup.CALTARIX_Criar_Botao(ribbonPageGroup_Comparar, "Atualizar", "barButtonItem_Comparar_Atualizar", CALTARIX.Resources.Icones_16.Atualizar, CALTARIX.Resources.Icones_32.Atualizar, null, true, false);
            // Drops both caches so both delegates are called again, unlike a mode change, which
            // reuses the cached tables.
            barButtonItem_Atualizar.ItemClick += (s, e) =>
            {
                this.myEstrutura_Principal = null;
                this.myEstrutura_Comparada = null;
                Comparar();
            };

            DevExpress.XtraBars.BarButtonItem barButtonItem_Detalhar = BriveVan.Componentes.Extensoes.ExtRibbonPageGroup.CALTARIX_Criar_Botao(ribbonPageGroup_Comparar, "Detalhar Produto", "barButtonItem_Comparar_Detalhar", CALTARIX.Resources.Icones_16.Detalhar, CALTARIX.Resources.Icones_32.Detalhar, null, true, false);
            barButtonItem_Detalhar.ItemClick += (s, e) => { Detalhar_Produto(); };

            BriveVan.Componentes.Extensoes.ExtRibbonControl.CALTARIX_Adicionar_Funcoes_Grid(this.ribbonControl_Comparar, this.gridView_Comparar, System.Guid.Parse(myGrid_Layout_ID), true);

            this.gridView_Comparar.DoubleClick += (s, e) =>
            {
                Detalhar_Produto();
            };

            // Only the compared cache is dropped; the principal table is reused.
            this.caltarixFiltro_Produto_Comparado.CALTARIX_Controle_CALTARIXPersistencia_Single.CALTARIX_Carregou += (s, e) =>
            {
                this.myEstrutura_Comparada = null;
                Comparar();
            };

            // Resets the compared side and empties the grid, but keeps the principal cache.
            this.caltarixFiltro_Produto_Comparado.CALTARIX_Controle_CALTARIXPersistencia_Single.CALTARIX_Descarregar += (s, e) =>
            {
                this.myEstrutura_Comparada = null;
                this.myComparado_Prod_Pkey = string.Empty;
                this.gridControl_Comparar.DataSource = null;
                this.labelControl_Resumo.Text = "Escolha o produto a comparar.";
            };
        }

        /// <summary>
        /// Key of the product the compared cache belongs to; Comparar reloads the cache whenever
        /// the chosen product's key differs.
        /// </summary>
        private string myComparado_Prod_Pkey = string.Empty;

        /// <summary>
        /// The caches are kept because Acumular re-filters the cached tables under the new mode on
        /// each call.
        /// </summary>
        private void Definir_Comparar_Por(eComparar_Por Comparar_Por)
        {
            this.myComparar_Por = Comparar_Por;

            if (Comparar_Por == eComparar_Por.Primeiro_Nivel)
            {
                this.myBarSubItem_Comparar_Por.Caption = "Comparar por: Primeiro nível";
            }
            else if (Comparar_Por == eComparar_Por.Todos_Niveis)
            {
                this.myBarSubItem_Comparar_Por.Caption = "Comparar por: Todos os níveis";
            }
            else
            {
                this.myBarSubItem_Comparar_Por.Caption = "Comparar por: Itens finais";
            }

            Comparar();
        }

        /// <summary>
        /// Opens the product from the hidden prod_pkey of the focused row; a negative row handle or
        /// an empty key does nothing.
        /// </summary>
        private void Detalhar_Produto()
        {
            if (this.gridView_Comparar.FocusedRowHandle < 0)
            {
                return;
            }

            object objValor = this.gridView_Comparar.GetFocusedRowCellValue("prod_pkey");

            if (objValor == null || string.IsNullOrWhiteSpace(objValor.ToString()))
            {
                return;
            }

            Util.Navegacao_Rapida.Abrir_Cadastro_Produto(objValor.ToString());
        }

        /// <summary>
        /// Clears the principal side and the stale flag, but keeps the compared cache and the
        /// product chosen in the filter.
        /// </summary>
        public void Limpar()
        {
            this.myEstrutura_Principal = null;
            this.myDesatualizada = false;

            this.gridControl_Comparar.DataSource = null;
            this.labelControl_Resumo.Text = "Escolha o produto a comparar.";
        }

        /// <summary>
        /// Does not recompute; the next Comparar, directly or through Comparar_Se_Desatualizada,
        /// fetches the principal table again.
        /// </summary>
        public void Marcar_Desatualizada()
        {
            this.myEstrutura_Principal = null;
            this.myDesatualizada = true;
        }

        public void Comparar_Se_Desatualizada()
        {
            if (!this.myDesatualizada)
            {
                return;
            }

            // Cleared before comparing, so a repeated call does not run again, even if Comparar
            // then returns early for lack of a chosen product.
            this.myDesatualizada = false;

            Comparar();
        }

        /// <summary>
        /// Produces the result grid and summary from the cached or freshly fetched tables; each
        /// early return before the busy state leaves the grid as it was.
        /// </summary>
        private void Comparar()
        {
            if (this.myComparando)
            {
                return;
            }

            if (this.CALTARIX_Fonte_Estrutura_Principal == null || this.CALTARIX_Fonte_Estrutura_Comparada == null)
            {
                return;
            }

            BriveVan.Objetos.clsProduto Produto_Comparado = this.caltarixFiltro_Produto_Comparado.CALTARIX_Produto;

            if (Produto_Comparado == null)
            {
                return;
            }

            this.myComparando = true;
            BriveVan.Componentes.Extensoes.ExtControl.CALTARIX_Trabalho_Iniciar(this);

            try
            {
                // Fetched only when the cache is empty, so repeated mode changes cost no extra
                // delegate calls.
                if (this.myEstrutura_Principal == null)
                {
                    this.myEstrutura_Principal = this.CALTARIX_Fonte_Estrutura_Principal();
                }

                if (this.myEstrutura_Principal == null || this.myEstrutura_Principal.Rows.Count == 0)
                {
                    this.gridControl_Comparar.DataSource = null;
                    this.labelControl_Resumo.Text = "Carregue um produto no topo da tela para comparar.";

                    return;
                }

                // Compares the key in row 0 of the principal table with the chosen product's key,
                // to refuse comparing a product with itself.
                if (this.myEstrutura_Principal.Rows[0]["prod_pkey"].ToString() == Produto_Comparado.Pkey)
                {
                    this.gridControl_Comparar.DataSource = null;
                    this.labelControl_Resumo.Text = "O produto escolhido é o mesmo que está carregado na tela. Escolha outro produto para comparar.";

                    return;
                }

                if (this.myEstrutura_Comparada == null || this.myComparado_Prod_Pkey != Produto_Comparado.Pkey)
                {
                    this.myEstrutura_Comparada = this.CALTARIX_Fonte_Estrutura_Comparada(Produto_Comparado);
                    this.myComparado_Prod_Pkey = Produto_Comparado.Pkey;
                }

                // Recomputed on every call from the cached tables, using the current mode.
                System.Collections.Generic.Dictionary<string, Acumulado> Principal = Acumular(this.myEstrutura_Principal);
                System.Collections.Generic.Dictionary<string, Acumulado> Comparado = Acumular(this.myEstrutura_Comparada);

                System.Data.DataTable dtResultado = new System.Data.DataTable();
                dtResultado.Columns.Add("Situacao", typeof(string));
                dtResultado.Columns.Add("prod_pkey", typeof(string));
                dtResultado.Columns.Add("Codigo", typeof(string));
                dtResultado.Columns.Add("Descricao", typeof(string));
                dtResultado.Columns.Add("UN", typeof(string));
                dtResultado.Columns.Add("Qtde_Principal", typeof(decimal));
                dtResultado.Columns.Add("Qtde_Comparado", typeof(decimal));
                dtResultado.Columns.Add("Qtde_Diferenca", typeof(decimal));
                dtResultado.Columns.Add("Peso_Liquido_Principal", typeof(decimal));
                dtResultado.Columns.Add("Peso_Liquido_Comparado", typeof(decimal));
                dtResultado.Columns.Add("Peso_Liquido_Diferenca", typeof(decimal));
                dtResultado.Columns.Add("Peso_Bruto_Principal", typeof(decimal));
                dtResultado.Columns.Add("Peso_Bruto_Comparado", typeof(decimal));
                dtResultado.Columns.Add("Peso_Bruto_Diferenca", typeof(decimal));
                dtResultado.Columns.Add("Ocorrencias_Principal", typeof(int));
                dtResultado.Columns.Add("Ocorrencias_Comparado", typeof(int));

                int intSo_Principal = 0;
                int intSo_Comparado = 0;
                int intQtde_Diferente = 0;
                int intIguais = 0;

                Acumulado Zerado = new Acumulado();

                // Union of keys without duplicates: principal keys first, then keys found only in
                // the compared dictionary.
                System.Collections.Generic.List<string> lstProd_Pkey = new System.Collections.Generic.List<string>(Principal.Keys);

                foreach (string strProd_Pkey in Comparado.Keys)
                {
                    if (!Principal.ContainsKey(strProd_Pkey))
                    {
                        lstProd_Pkey.Add(strProd_Pkey);
                    }
                }

                foreach (string strProd_Pkey in lstProd_Pkey)
                {
                    bool blnExiste_No_Principal = Principal.TryGetValue(strProd_Pkey, out Acumulado Item_Principal);
                    bool blnExiste_No_Comparado = Comparado.TryGetValue(strProd_Pkey, out Acumulado Item_Comparado);

                    if (!blnExiste_No_Principal)
                    {
                        // Zerado holds zeros and empty strings and is only read, so one shared
                        // instance fills in whichever side is missing.
                        Item_Principal = Zerado;
                    }

                    if (!blnExiste_No_Comparado)
                    {
                        Item_Comparado = Zerado;
                    }

                    string strSituacao;

                    // A key comes from at least one dictionary, so both sides can't be missing; a
                    // key absent from the compared side is classified first.
                    if (!blnExiste_No_Comparado)
                    {
                        strSituacao = cntSo_Principal;
                        intSo_Principal++;
                    }
                    else if (!blnExiste_No_Principal)
                    {
                        strSituacao = cntSo_Comparado;
                        intSo_Comparado++;
                    }
                    else if (Item_Principal.Qtde != Item_Comparado.Qtde)
                    {
                        strSituacao = cntQtde_Diferente;
                        intQtde_Diferente++;
                    }
                    else
                    {
                        strSituacao = cntIgual;
                        intIguais++;
                    }

                    // Code, description and unit come from the principal side when present,
                    // otherwise from the compared side.
                    Acumulado Item = blnExiste_No_Principal ? Item_Principal : Item_Comparado;

                    System.Data.DataRow dr = dtResultado.NewRow();
                    dr["Situacao"] = strSituacao;
                    dr["prod_pkey"] = strProd_Pkey;
                    dr["Codigo"] = Item.Codigo;
                    dr["Descricao"] = Item.Descricao;
                    dr["UN"] = Item.UN;
                    dr["Qtde_Principal"] = Item_Principal.Qtde;
                    dr["Qtde_Comparado"] = Item_Comparado.Qtde;
                    // Differences are compared minus principal: principal 3 and compared 5 give 2;
                    // a key only in the principal with 4 gives -4.
                    dr["Qtde_Diferenca"] = Item_Comparado.Qtde - Item_Principal.Qtde;
                    dr["Peso_Liquido_Principal"] = Item_Principal.Peso_Liquido;
                    dr["Peso_Liquido_Comparado"] = Item_Comparado.Peso_Liquido;
                    dr["Peso_Liquido_Diferenca"] = Item_Comparado.Peso_Liquido - Item_Principal.Peso_Liquido;
                    dr["Peso_Bruto_Principal"] = Item_Principal.Peso_Bruto;
                    dr["Peso_Bruto_Comparado"] = Item_Comparado.Peso_Bruto;
                    dr["Peso_Bruto_Diferenca"] = Item_Comparado.Peso_Bruto - Item_Principal.Peso_Bruto;
                    dr["Ocorrencias_Principal"] = Item_Principal.Ocorrencias;
                    dr["Ocorrencias_Comparado"] = Item_Comparado.Ocorrencias;
                    dtResultado.Rows.Add(dr);
                }

                this.gridControl_Comparar.DataSource = dtResultado;

                // The summary weights come from Peso_Liquido_Filhos of each top row, not from the
                // grid rows, so they do not change with the mode.
                System.Data.DataRow drTopo_Principal = this.myEstrutura_Principal.Rows[0];
                System.Data.DataRow drTopo_Comparado = this.myEstrutura_Comparada.Rows[0];

                decimal dcmPeso_Liquido_Principal = System.Convert.ToDecimal(drTopo_Principal["Peso_Liquido_Filhos"]);
                decimal dcmPeso_Liquido_Comparado = System.Convert.ToDecimal(drTopo_Comparado["Peso_Liquido_Filhos"]);

                this.labelControl_Resumo.Text = string.Format("Principal: {0}, peso líquido {1}. ",
                                                              drTopo_Principal["Codigo"],
                                                              dcmPeso_Liquido_Principal.ToString("N3"))
                                                + string.Format("Comparado: {0}, peso líquido {1}. ",
                                                                drTopo_Comparado["Codigo"],
                                                                dcmPeso_Liquido_Comparado.ToString("N3"))
                                                + "Diferença de peso: " + (dcmPeso_Liquido_Comparado - dcmPeso_Liquido_Principal).ToString("N3") + ". "
                                                + "Só no principal: " + intSo_Principal.ToString("N0") + ". "
                                                + "Só no comparado: " + intSo_Comparado.ToString("N0") + ". "
                                                + "Quantidade diferente: " + intQtde_Diferente.ToString("N0") + ". "
                                                + "Iguais: " + intIguais.ToString("N0") + ".";
            }
            catch (System.Exception ex)
            {
                // Ends the busy state and clears the guard before reporting, so the finally block
                // does not end it a second time.
                BriveVan.Componentes.Extensoes.ExtControl.CALTARIX_Trabalho_Descansar(this);
                this.myComparando = false;

                Util.Erros.Processar_Erro(ex, null);
            }
            finally
            {
                // Covers the normal path and the early returns after the busy state began; the
                // guard check skips the case already handled in catch.
                if (this.myComparando)
                {
                    BriveVan.Componentes.Extensoes.ExtControl.CALTARIX_Trabalho_Descansar(this);
                    this.myComparando = false;
                }
            }
        }

        private System.Collections.Generic.Dictionary<string, Acumulado> Acumular(System.Data.DataTable dtEstrutura)
        {
            System.Collections.Generic.Dictionary<string, Acumulado> dctResultado = new System.Collections.Generic.Dictionary<string, Acumulado>();

            foreach (System.Data.DataRow dr in dtEstrutura.Rows)
            {
                int intProfundidade = System.Convert.ToInt32(dr["Profundidade"]);

                if (intProfundidade == 0)
                {
                    continue;
                }

                if (this.myComparar_Por == eComparar_Por.Primeiro_Nivel && intProfundidade != 1)
                {
                    continue;
                }

                if (this.myComparar_Por == eComparar_Por.Itens_Finais && dr["Composto"].ToString() != "Não")
                {
                    continue;
                }

                string strProd_Pkey = dr["prod_pkey"].ToString();

                if (!dctResultado.TryGetValue(strProd_Pkey, out Acumulado Atual))
                {
                    // Code, description and unit are taken from the first row seen for this key;
                    // later rows only add to the totals.
                    Atual = new Acumulado();
                    Atual.Codigo = dr["Codigo"].ToString();
                    Atual.Descricao = dr["Descricao"].ToString();
                    Atual.UN = dr["UN"].ToString();
                    dctResultado.Add(strProd_Pkey, Atual);
                }

                // Acumulado is a class, so these additions update the instance already stored in
                // the dictionary.
                Atual.Qtde += System.Convert.ToDecimal(dr["Total_Requerido"]);
                Atual.Peso_Liquido += System.Convert.ToDecimal(dr["Peso_Liquido_Total"]);
                Atual.Peso_Bruto += System.Convert.ToDecimal(dr["Peso_Bruto_Total"]);
                Atual.Ocorrencias++;
            }

            return dctResultado;
        }

        /// <summary>
        /// Adds a Fechar group to a page of the host's ribbon; its button closes the form that
        /// contains this control.
        /// </summary>
        public void Criar_Ribbon(DevExpress.XtraBars.Ribbon.RibbonPage objRibbonPage)
        {
            DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup_Fechar = BriveVan.Componentes.Extensoes.ExtRibbonPage.CALTARIX_Criar_Grupo(objRibbonPage, "Fechar", "ribbonPageGroup_Fechar");
            ribbonPageGroup_Fechar.Tag = "##";

            DevExpress.XtraBars.BarButtonItem btn = BriveVan.Componentes.Extensoes.ExtRibbonPageGroup.CALTARIX_Criar_Botao_Fechar(ribbonPageGroup_Fechar, null, true, false);
            btn.ItemClick += (object e, DevExpress.XtraBars.ItemClickEventArgs s) => { this.ParentForm.Close(); };
        }

        #endregion FUNÇÕES

        #region CLASSES

        /// <summary>
        /// Mutable running totals for one component, with empty-string text defaults so a missing
        /// side yields blanks and zeros in the result row.
        /// </summary>
        private class Acumulado
        {
            #region CONSTRUTORES

            public Acumulado()
            {
                this.Codigo = string.Empty;
                this.Descricao = string.Empty;
                this.UN = string.Empty;
            }

            #endregion CONSTRUTORES

            #region PROPRIEDADES

            public System.Decimal Qtde { get; set; }
            public System.Decimal Peso_Liquido { get; set; }
            public System.Decimal Peso_Bruto { get; set; }
            public System.Int32 Ocorrencias { get; set; }

            public System.String Codigo { get; set; }

            public System.String Descricao { get; set; }

            public System.String UN { get; set; }

            #endregion PROPRIEDADES
        }

        #endregion CLASSES
    }
}
