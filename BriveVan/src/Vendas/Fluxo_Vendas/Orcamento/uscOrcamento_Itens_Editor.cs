/*
 * Edits the items of a sales quote. The four designer panels hold an edit form, an item preview, a
 * reduced grid and a supply lookup, and every user action is turned into a call on the loaded
 * Orcamento document. Carregar must run before most actions, because it stores the document, fills
 * the read-only header fields from the database and configures the edit form. Work goes through a
 * draft: choosing a product or a grid row builds myRascunho, each field change recalculates it
 * through the document, and Adicionar commits it as a new or changed line. Commits and batch
 * actions set Itens_Alterados, reload the grid and total through Atualizar_Documento, and reset
 * the form with Novo_Item; restrictions and alerts then appear in a clickable toast at the bottom.
 */
using System;

using System.Windows.Forms;

using DevExpress.XtraBars;
using DevExpress.XtraEditors;

using BriveVan.Negocios.Vendas;
using BriveVan.Negocios.Vendas.Orcamento;
using BriveVan.Objetos;
using static BriveVan.Util;
using BriveVan.Componentes.Extensoes;

using System.Collections.Generic;
using System.Linq;
using BriveVan.Cadastros.Materiais.Manutencao_Produtos.Produto_Grade;
using BriveVan.Negocios.Comum.Produto;
using System.Data;
using CALTARIX;
using BriveVan.Cadastros.Materiais.Manutencao_Produtos.Produto_Descartavel;
using BriveVan.Negocios.Estoque.Resumo_Saldos;

namespace BriveVan.Vendas.Fluxo_Vendas.Orcamento
{
    public partial class uscOrcamento_Itens_Editor : XtraUserControl
    {
        /// <summary>
        /// The quote document that every action works on. Carregar sets it, and the grid binding
        /// and the TALBELOR panel read it through lambdas, so they always see the current document
        /// rather than the value at wiring time.
        /// </summary>
        private Negocios.Vendas.Orcamento.Orcamento myOrcamento;
        /// <summary>
        /// Backing field for myRascunho. Atualizar_Botoes_Item reads it directly, but writes should
        /// go through the property, or the product buttons would not follow the new value.
        /// </summary>
        private Orcamento_Item myRascunho_Valor;
        // null quando a trilha do Fator TALBELOR nao esta ativa.
        private Venda_Itens_Fator_TALBELOR<Orcamento_Item> myFator_TALBELOR;

        /// <summary>
        /// Only ever set to true in this class, by commits, removals, batch actions, structure
        /// explosion, grid cell edits and disposable-product changes. It is never reset here, so a
        /// caller can read whether anything changed since the control was created.
        /// </summary>
        public bool Itens_Alterados { get; private set; }

        /// <summary>
        /// In-grid editing binding returned by myGrade.Ligar_Edicao. Carregar calls its Ligar only
        /// after the first grid load, and its cell events refresh the total.
        /// </summary>
        private Venda_Grade_Edicao<Orcamento_Item> myEdicao_Grade;

        /// <summary>
        /// The draft shown in the edit form. It holds a working copy from Editar_Item for an
        /// existing line, or a fresh item from Novo_Item for a new product; null means no product
        /// is chosen. Assigning through this setter also refreshes the product-dependent buttons.
        /// </summary>
        private Orcamento_Item myRascunho
        {
            get => myRascunho_Valor;
            set
            {
                myRascunho_Valor = value;
                Atualizar_Botoes_Item();
            }
        }

        /// <summary>
        /// Enables the four product-dependent buttons only while a draft exists. It runs from the
        /// myRascunho setter and once at the end of Inicializar_Componentes, after the click
        /// handlers set Enabled to true, so these buttons start disabled until a product is picked.
        /// </summary>
        private void Atualizar_Botoes_Item()
        {
            bool bTemProduto = myRascunho_Valor != null;
            barButtonItem_Detalhar_Produto.Enabled = bTemProduto;
            barButtonItem_Resumo_Saldos.Enabled = bTemProduto;
            barButtonItem_Central_Produto.Enabled = bTemProduto;
            barButtonItem_Especifico_RalneRel_Formar_Preco.Enabled = bTemProduto;
        }

        /// <summary>
        /// The committed line currently open in the form, or null for a new item. Editar sets it
        /// together with myRascunho. Adicionar passes it to Alterar_Item, and Remover and
        /// Explodir_Estrutura use it before falling back to the grid focus.
        /// </summary>
        private Orcamento_Item myItem;
        /// <summary>
        /// Child controls created with the instance; Inicializar_Componentes docks each one into
        /// its designer panel.
        /// </summary>
        private uscVenda_Item_Edicao myEdicao = new uscVenda_Item_Edicao();
        private uscVenda_Item_Previa myPrevia = new uscVenda_Item_Previa();
        private uscVenda_Itens_Grade_Reduzida myGrade = new uscVenda_Itens_Grade_Reduzida();
        private uscVenda_Item_Consulta myConsulta = new uscVenda_Item_Consulta();

        // ----------- INIT -----------

        public uscOrcamento_Itens_Editor()
        {
            // InitializeComponent must run first, because Inicializar_Componentes adds children to
            // the designer panels and changes designer buttons that would otherwise still be null.
            InitializeComponent();
            Inicializar_Componentes();
        }

        /// <summary>
        /// Docks the children, routes the edit form and grid events to the editing methods, and
        /// sets the visibility and click handler of each ribbon button. Client flags read here stay
        /// fixed for the life of the control; only the generator button and the BRIRETO price lock
        /// are revisited in Carregar.
        /// </summary>
        private void Inicializar_Componentes()
        {
            myEdicao.Dock = DockStyle.Fill;
            panelControl_Edicao.Controls.Add(myEdicao);
            myPrevia.Dock = DockStyle.Fill;
            panelControl_Previa.Controls.Add(myPrevia);
            myGrade.Dock = DockStyle.Fill;
            panelControl_Grade.Controls.Add(myGrade);
            panelControl_Edicao.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            panelControl_Previa.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            panelControl_Grade.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;

            myConsulta.Dock = DockStyle.Fill;
            panelControl_Fornecimentos.Controls.Add(myConsulta);

            // The toast background is the skin's warning fill at alpha 70 of 255, which gives a
            // translucent warning tint over the form.
            labelControl_Toast.Appearance.BackColor = System.Drawing.Color.FromArgb(70, DevExpress.LookAndFeel.DXSkinColors.FillColors.Warning);
            labelControl_Toast.Appearance.Options.UseBackColor = true;
            labelControl_Toast.Cursor = Cursors.Hand; // Clique = fecha
            labelControl_Toast.Click += (s, e) => Toast_Limpar();

            foreach (TextEdit oEdit in new TextEdit[] { textEdit_Cliente, textEdit_Condicao, textEdit_Movimento, textEdit_Total })
            {
                oEdit.TabStop = false; // Campo somente-informativo, pula no tab
            }

            // Formats the total as a number with two decimals (N2).
            textEdit_Total.CALTARIX_Ajustar_Campo_Numerico(true, "N2");

            // Every field change in the edit form goes to Campo_Mudou, which recalculates the
            // draft for that field.
            myEdicao.CALTARIX_Campo_Mudou += (s, e) => Campo_Mudou(e.Campo);
            // Novo drops the draft and the open line without touching the document; unsaved edits
            // in the form are discarded.
            myEdicao.CALTARIX_Novo += (s, e) =>
            {
                Toast_Limpar();
                Novo_Item();
            };
            myEdicao.CALTARIX_Adicionar += (s, e) => Adicionar();
            myEdicao.CALTARIX_Remover += (s, e) => Remover();
            // Picking a grid row opens it for editing. The as cast gives null for rows from other
            // origins, and Editar ignores null.
            myGrade.CALTARIX_Item_Escolhido += (s, e) => Editar(e.Origem as Orcamento_Item);

            // Binds in-grid editing to the current document, with the string Entrega_Dias passed
            // as given. The last argument returns a message only for the row whose origin is
            // myItem, so that row is flagged while it is open in the form above; every other row
            // gets an empty string.
            myEdicao_Grade = myGrade.Ligar_Edicao<Orcamento_Item>(() => myOrcamento, "Entrega_Dias", linha =>
                myItem != null && linha?.Origem == myItem ? "Este item está aberto no formulário acima. Altere por lá, ou clique em Novo para editar a linha na grade." : string.Empty);
            // A cell edit changes the document directly, so the flag is set here and the total is
            // reread from the grid instead of running a full Atualizar_Documento.
            myEdicao_Grade.CALTARIX_Celula_Alterada += (s, e) =>
            {
                Itens_Alterados = true;
                textEdit_Total.EditValue = myGrade.Total_Produtos;
            };


            // The designer leaves most buttons disabled; each one is enabled here at the same time
            // its handler is attached.
            barButtonItem_Produto_Descartavel.Enabled = true;
            barButtonItem_Produto_Descartavel.ItemClick += (s, e) => Produto_Descartavel();

            barButtonItem_Detalhar_Produto.Enabled = true;
            // Opens the product register for the draft's product; without a draft the click does
            // nothing.
            barButtonItem_Detalhar_Produto.ItemClick += (s, e) =>
            {
                if (myRascunho != null)
                {
                    Util.Navegacao_Rapida.Abrir_Cadastro_Produto(myRascunho.Item.Produto_ID);
                }
            };

            barButtonItem_Explodir_Estrutura.Enabled = true;
            barButtonItem_Explodir_Estrutura.ItemClick += (s, e) => Explodir_Estrutura();

            barButtonItem_Gerador_Produto.Enabled = true;
            // Hidden until Carregar finds at least one generator or the Alrera flag is on.
            barButtonItem_Gerador_Produto.Visibility = BarItemVisibility.Never;
            barButtonItem_Gerador_Produto.ItemClick += (s, e) => Gerador_Produto();

            barButtonItem_Importar_OS.Enabled = true;
            barButtonItem_Importar_OS.ItemClick += (s, e) => Importar_OS();

            // The client flags are read once here, and the click handler uses these captured
            // values. Formar Preço shows for RalneRel, Pribedex, Renlatra or BRIRETO. When several
            // flags are on, the first match in the order Renlatra, BRIRETO, Pribedex wins, with
            // RalneRel as the fallback.
            BarItemVisibility oEspecificoOculto = Venda_Documento<Orcamento_Item>.Especifico_RalneRel ? BarItemVisibility.Always : BarItemVisibility.Never;

            bool bPribedex  = Venda_Documento<Orcamento_Item>.Especifico_Pribedex;
            bool bRenlatra = Venda_Documento<Orcamento_Item>.Especifico_Renlatra;

            // Under Especifico_Renlatra the price can only come from formation. Carregar can also
            // turn this on when the BRIRETO price is locked, but nothing here turns it off.
            myEdicao.Preco_Somente_Formacao = bRenlatra;
            bool bBRIRETO = Venda_Documento<Orcamento_Item>.Especifico_BRIRETO;
            // Example: with only Especifico_BRIRETO on, the button shows and a click goes to
            // BRIRETO_Formar_Preco; with none of the four flags on, it stays hidden.
            barButtonItem_Especifico_RalneRel_Formar_Preco.Visibility = (bPribedex || bRenlatra || bBRIRETO) ? BarItemVisibility.Always : oEspecificoOculto;
            barButtonItem_Especifico_RalneRel_Formar_Preco.Enabled = true;
            barButtonItem_Especifico_RalneRel_Formar_Preco.ItemClick += (s, e) =>
            {
                if (bRenlatra) Renlatra_Formar_Preco();
                else if (bBRIRETO) BRIRETO_Formar_Preco();
                else if (bPribedex) Pribedex_Formar_Preco();
                else RalneRel_Formar_Preco();
            };

            // The importer is shown only for RalneRel.
            barButtonItem_Especifico_RalneRel_Importador.Visibility = oEspecificoOculto;
            barButtonItem_Especifico_RalneRel_Importador.Enabled = true;
            barButtonItem_Especifico_RalneRel_Importador.ItemClick += (s, e) => RalneRel_Importador();

            // Unlike the other flags, which come from Venda_Documento, this one is read from the
            // Orcamento class.
            barButtonItem_Dalsalin_Grade.Visibility = Negocios.Vendas.Orcamento.Orcamento.Especifico_Dalsalin ? BarItemVisibility.Always : BarItemVisibility.Never;
            barButtonItem_Dalsalin_Grade.Enabled = true;
            barButtonItem_Dalsalin_Grade.ItemClick += (s, e) => Dalsalin_Grade();

            barButtonItem_Resumo_Saldos.Enabled = true;
            // Shows the stock balance summary for the draft's product as a modal form, which is
            // disposed when it closes.
            barButtonItem_Resumo_Saldos.ItemClick += (s, e) =>
            {
                if (myRascunho == null)
                {
                    return;
                }

                using (Estoque.Resumo_Saldos.frmResumo_Saldos objForm = new Estoque.Resumo_Saldos.frmResumo_Saldos())
                {
                    objForm.Carregar(new clsProduto() { Pkey = myRascunho.Item.Produto_ID });
                    objForm.ShowDialog();
                }
            };

            barButtonItem_Resumo_Tributos.Enabled = true;
            // The tax summary covers the whole document rather than the draft, so only a loaded
            // document is required.
            barButtonItem_Resumo_Tributos.ItemClick += (s, e) =>
            {
                if (myOrcamento != null)
                {
                    frmVenda_Resumo_Tributos.Exibir(myOrcamento);
                }
            };

            barButtonItem_Central_Produto.Enabled = true;
            barButtonItem_Central_Produto.ItemClick += (s, e) =>
            {
                // The two null-conditional steps turn a missing draft or item into a null ID, and
                // the blank check below then returns silently.
                string sProduto_ID = myRascunho?.Item?.Produto_ID;

                if (string.IsNullOrWhiteSpace(sProduto_ID))
                {
                    return;
                }

                try
                {
                    Util.Navegacao_Rapida.Abrir_Central_Informacoes_Produto(sProduto_ID, true);
                }
                catch (Exception oErro)
                {
                    // Ends the work state with Trabalho.Descansar, the counterpart of the
                    // Trabalho.Iniciar used by other actions, before the error is reported.
                    Util.Trabalho.Descansar();
                    Util.Erros.Processar_Erro(oErro);
                }
            };

            Atualizar_Botoes_Item();

            // The button passes a flag that selects a percentage or a non-percentage discount, and
            // Desconto_Lote receives it unchanged.
            frmVenda_Desconto_Lote.Ligar_Botao(barButtonItem_Desconto_Lote, ribbonControl1, components, bPercentual => Desconto_Lote(bPercentual));

            // The Avançado drop-down only gets entries for flags that are on, so its content
            // changes with the client flags.
            Venda_Itens_Avancado vAvancado = new Venda_Itens_Avancado(barButtonItem_Avancado, ribbonControl1, components);

            if (Venda_Documento<Orcamento_Item>.Especifico_Renlatra)
            {
                vAvancado.Adicionar("Formação de Preço em Lote", "barButtonItem_Renlatra_Formacao_Lote", Renlatra_Formacao_Lote);
            }

            if (Venda_Documento<Orcamento_Item>.Especifico_BRIRETO)
            {
                vAvancado.Adicionar("Formação de Preço", "barButtonItem_BRIRETO_Formacao", BRIRETO_Formacao_Documento);
            }

            // When the TALBELOR factor is inactive, myFator_TALBELOR stays null, and every use of it goes
            // through a null check or ?. for that reason. Its panel is inserted into the layout
            // below the customer field.
            if (Venda_Itens_Fator_TALBELOR<Orcamento_Item>.Ativo)
            {
                // The document is read through a lambda because myOrcamento is still null when the
                // constructor runs; the panel only needs it once Carregar has set it.
                myFator_TALBELOR = new Venda_Itens_Fator_TALBELOR<Orcamento_Item>(
                    layoutControl1,
                    layoutControlItem_Cliente,
                    DevExpress.XtraLayout.Utils.InsertType.Bottom,
                    () => myOrcamento);

                vAvancado.Adicionar("Alterar Fator de Acréscimo", "barButtonItem_TALBELOR_Fator", TALBELOR_Alterar_Fator);
            }
        }


        /// <summary>
        /// Opens the factor editor. When Alterar reports a change, the grid is reloaded and the
        /// form reset through Depois_Do_Lote; a cancel or no change leaves everything as it was.
        /// </summary>
        private void TALBELOR_Alterar_Fator()
        {
            Toast_Limpar();

            if (myOrcamento == null || myFator_TALBELOR == null)
            {
                return;
            }

            if (!myFator_TALBELOR.Alterar())
            {
                return;
            }

            Depois_Do_Lote();
        }

        /// <summary>
        /// Applies a batch discount to the whole document. An unsaved quote has ID int.MinValue: it
        /// is labelled "Orçamento novo" and passes an empty ID string. Example: a saved quote with
        /// Numero " 123 " and ID 45 passes "Orçamento 123" and "45". A confirmed dialog leads to a
        /// full reload through Depois_Do_Lote.
        /// </summary>
        private void Desconto_Lote(bool bPercentual)
        {
            Toast_Limpar();

            if (myOrcamento == null)
            {
                return;
            }

            clsOrcamento cab = myOrcamento.Cabecalho.Orcamento;
            bool bGravado = cab.ID != int.MinValue;
            string sOrcamento = bGravado ? $"Orçamento {cab.Numero.Trim()}" : "Orçamento novo";

            if (!frmVenda_Desconto_Lote.Exibir(FindForm(), myOrcamento, bPercentual, sOrcamento, bGravado ? cab.ID.ToString() : string.Empty))
            {
                return;
            }

            Depois_Do_Lote();
        }

        /// <summary>
        /// Applies BRIRETO price formation to the whole document, with the same header label and ID
        /// as Desconto_Lote. After a confirmed dialog the grid and total are reloaded, because any
        /// line may have changed.
        /// </summary>
        private void BRIRETO_Formacao_Documento()
        {
            Toast_Limpar();

            if (myOrcamento == null)
            {
                return;
            }

            clsOrcamento cab = myOrcamento.Cabecalho.Orcamento;
            bool bGravado = cab.ID != int.MinValue;
            string sOrcamento = bGravado ? $"Orçamento {cab.Numero.Trim()}" : "Orçamento novo";
            if (!_Especifico.BRIRETO.Formacao_Preco.frmFormacao_Preco_BRIRETO.Exibir(FindForm(), myOrcamento, null, sOrcamento, bGravado ? cab.ID.ToString() : string.Empty))
            {
                return;
            }

            Depois_Do_Lote();
        }

        /// <summary>
        /// Per-item formation only changes the draft, so only the form and the preview are
        /// refreshed. The line in the document changes only when the user commits with Adicionar.
        /// </summary>
        private void BRIRETO_Formar_Preco()
        {
            if (myRascunho == null)
            {
                Mensagem.Exibir_Aviso("Escolha o produto do item antes de formar o preço.");
                return;
            }

            Toast_Limpar();
            // A draft only ever comes from myOrcamento, so the document is loaded whenever this
            // point is reached. Unlike BRIRETO_Formacao_Documento, which passes null, this passes
            // only the draft.
            clsOrcamento cab = myOrcamento.Cabecalho.Orcamento;
            bool bGravado = cab.ID != int.MinValue;
            string sOrcamento = bGravado ? $"Orçamento {cab.Numero.Trim()}" : "Orçamento novo";

            if (!_Especifico.BRIRETO.Formacao_Preco.frmFormacao_Preco_BRIRETO.Exibir(FindForm(), myOrcamento, new[] { myRascunho }, sOrcamento, bGravado ? cab.ID.ToString() : string.Empty))
            {
                return;
            }

            myEdicao.Mostrar(Valores(myRascunho), false);
            Atualizar_Previa(null);
        }

        /// <summary>
        /// Renlatra batch formation, with the same labelling and reload flow as Desconto_Lote.
        /// </summary>
        private void Renlatra_Formacao_Lote()
        {
            Toast_Limpar();

            if (myOrcamento == null)
            {
                return;
            }

            clsOrcamento cab = myOrcamento.Cabecalho.Orcamento;
            bool bGravado = cab.ID != int.MinValue;
            string sOrcamento = bGravado ? $"Orçamento {cab.Numero.Trim()}" : "Orçamento novo";

            if (!_Especifico.Renlatra.Formacao_Preco.frmFormacao_Preco_Renlatra_Lote.Exibir(FindForm(), myOrcamento, sOrcamento, bGravado ? cab.ID.ToString() : string.Empty))
            {
                return;
            }

            Depois_Do_Lote();
        }

        // Depois de uma alteracao em lote: recarrega a grade e o total, e volta a edicao para um item novo.
        private void Depois_Do_Lote()
        {
            Itens_Alterados = true;
            ConexaoSqlClient objConexao = null;
            try
            {
                Trabalho.Iniciar(true);
                objConexao = new ConexaoSqlClient(Logon.String_Conexao);
                // myItem is passed as the row to focus. It is read here, before Novo_Item clears
                // it.
                Exception oErro = Atualizar_Documento(objConexao, myItem);
                Trabalho.Descansar();

                if (oErro != null)
                {
                    Erros.Processar_Erro(oErro);
                }

                // Novo_Item runs even when the reload returned an error; only an exception skips
                // it.
                Novo_Item();
            }
            catch (Exception oErro)
            {
                Trabalho.Descansar();
                Erros.Processar_Erro(oErro);
            }
            finally
            {
                // Trabalho.Descansar in finally covers every exit, including the exception path
                // that already called it.
                Trabalho.Descansar();
                if (objConexao != null && objConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                {
                    objConexao.Fechar();
                }
            }
        }

        /// <summary>
        /// Loads a document into the control. It stores the document, resolves the header labels,
        /// configures the edit form for currency, price lists and warehouses, decides whether the
        /// generator button shows, loads the grid, binds in-grid editing, applies the BRIRETO lock,
        /// and finally opens the given item or a blank one. The first error is returned instead of
        /// thrown, and one connection serves every step and is closed in finally.
        /// </summary>
        public Exception Carregar(Negocios.Vendas.Orcamento.Orcamento orcamento, Orcamento_Item item = null)
        {
            ConexaoSqlClient objConexao = null;
            try
            {
                // Stored first, so the grid and TALBELOR lambdas see the new document during the
                // steps below.
                this.myOrcamento = orcamento;

                objConexao = new ConexaoSqlClient(Logon.String_Conexao);

                clsOrcamento oCabecalho = orcamento.Cabecalho.Orcamento;

                // The customer is shown as "code - description" from Customer, and an empty ID
                // leaves the field empty. Quotes in the ID are doubled before it goes into the
                // query text.
                string sCliente = oCabecalho.Cliente_ID.Trim();
                if (sCliente != string.Empty)
                {
                    sCliente = Convert.ToString(objConexao.Pegar_Campo($"SELECT ISNULL(LTRIM(RTRIM(cust_code)) + ' - ' + LTRIM(RTRIM(cust_desc)), '') FROM Customer WHERE cust_pkey = '{sCliente.Replace("'", "''")}'"));
                }
                textEdit_Cliente.Text = sCliente;

                // The condition and movement fields keep their own ID and append the description:
                // an ID 7 with description X shows "7 - X".
                string sCondicao = oCabecalho.Condicao_Pagamento_ID.Trim();
                if (sCondicao != string.Empty)
                {
                    sCondicao = sCondicao + " - " + Convert.ToString(objConexao.Pegar_Campo($"SELECT ISNULL(LTRIM(RTRIM(tall_desc)), '') FROM Installmenting WHERE tall_pkey = '{sCondicao.Replace("'", "''")}'"));
                }
                textEdit_Condicao.Text = sCondicao;

                string sMovimento = oCabecalho.Tipo_Movimento_ID.Trim();
                if (sMovimento != string.Empty)
                {
                    sMovimento = sMovimento + " - " + Convert.ToString(objConexao.Pegar_Campo($"SELECT ISNULL(LTRIM(RTRIM(moty_desc)), '') FROM Moviment_Type WHERE moty_pkey = '{sMovimento.Replace("'", "''")}'"));
                }
                textEdit_Movimento.Text = sMovimento;

                // The two grid columns named here are always hidden on a quote; the two currency
                // columns are hidden only when the header has no foreign currency ID.
                myGrade.Ocultar_Colunas("Quantidade_Faturada", "Data_Entrega");

                if (string.IsNullOrWhiteSpace(oCabecalho.Moeda_Estrangeira_ID))
                {
                    myGrade.Ocultar_Colunas("Preco_Moeda_Estrangeira", "Cotacao_Moeda");
                }

                // The currency name is set only when the document links a currency and the header
                // has one; otherwise it is blank.
                myEdicao.Moeda_Nome = orcamento.Moeda_Ligada && oCabecalho.Moeda_Estrangeira != null
                    ? oCabecalho.Moeda_Estrangeira.Descricao.Trim()
                    : string.Empty;
                myEdicao.Cotacao = orcamento.Cotacao;

                // Especifico_AZ drives the first and third arguments of Configurar_Campos; the
                // middle one comes from the document's Entrada_Liquida over the open connection.
                bool bTemSeparacao = Venda_Documento<Orcamento_Item>.Especifico_AZ;
                myEdicao.Configurar_Campos(bTemSeparacao, orcamento.Entrada_Liquida(objConexao), bTemSeparacao);

                // If the price lists fail to load, Carregar stops before the lists, warehouses or
                // grid are filled.
                Exception oErro = orcamento.Listas_Preco(out List<Venda_Lista_Preco> oListas, objConexao);
                if (oErro != null)
                {
                    return oErro;
                }

                myEdicao.Carregar_Listas(oListas);
                myEdicao.Carregar_Almoxarifados(objConexao, new clsFilial() { ID = oCabecalho.Filial_ID });

                myConsulta.Inicializar("AAAAAAAA-AAAA-AAAA-AAAA-000000000013", "SEBU");

                // Any failure while finding generators leaves the button hidden. It is shown only
                // when Pegar_Geradores returns no error and at least one row.
                try
                {
                    Negocios.Gerador_Produto.Gerador entGerador = new Negocios.Gerador_Produto.Gerador(Sessao.Sessao_Atual.ID, Logon.String_Conexao);
                    if (entGerador.Pegar_Geradores(out DataTable tGeradores, false) == null && tGeradores != null && tGeradores.Rows.Count > 0)
                    {
                        barButtonItem_Gerador_Produto.Visibility = BarItemVisibility.Always;
                    }
                }
                catch
                {
                    barButtonItem_Gerador_Produto.Visibility = BarItemVisibility.Never;
                }

                // The Alrera flag shows the button even without generators, because
                // Gerador_Produto has its own path for that client.
                if (Venda_Documento<Orcamento_Item>.Especifico_Alrera)
                {
                    barButtonItem_Gerador_Produto.Visibility = BarItemVisibility.Always;
                }

                // The grid loads with the requested item focused, or with no row focused when item
                // is null.
                oErro = Atualizar_Documento(objConexao, item);
                if (oErro != null)
                {
                    return oErro;
                }

                // In-grid editing is bound only after the grid has been loaded. A failure here
                // stops Carregar before any item is opened.
                oErro = myEdicao_Grade.Ligar();
                if (oErro != null)
                {
                    return oErro;
                }

                // A locked BRIRETO price limits the price to formation and locks the discount.
                // Nothing in this class sets these back to false, so they stay on for the life of
                // the control.
                oErro = orcamento.BRIRETO_Preco_Travado(out bool bTravado, objConexao);
                if (oErro != null)
                {
                    return oErro;
                }

                if (bTravado)
                {
                    myEdicao.Preco_Somente_Formacao = true;
                    myEdicao.Desconto_Travado = true;
                }

                // A given item opens in the form exactly as a grid click would; otherwise the form
                // starts blank.
                if (item != null)
                {
                    Editar(item);
                }
                else
                {
                    Novo_Item();
                }

                return null;
            }
            catch (Exception oErro)
            {
                // Exceptions are returned rather than thrown, so callers handle both kinds of
                // failure through the same return value.
                return oErro;
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                {
                    objConexao.Fechar();
                }
            }
        }

        /// <summary>
        /// Rebuilds the reduced grid from the document with origem_foco as the row to focus. The
        /// total is the sum of the rows' SubTotal: rows of 10.00 and 2.50 show 12.50. The TALBELOR
        /// panel is refreshed only when it exists. If Grade_Itens_Reduzida fails, nothing on screen
        /// changes.
        /// </summary>
        private Exception Atualizar_Documento(ConexaoSqlClient objConexao, object origem_foco)
        {
            Exception oErro = myOrcamento.Grade_Itens_Reduzida(out List<Venda_Grade_Item> oGrade, objConexao);
            if (oErro != null)
            {
                return oErro;
            }

            myGrade.Carregar(oGrade, origem_foco);
            textEdit_Total.EditValue = oGrade.Sum(l => l.SubTotal);

            myFator_TALBELOR?.Atualizar();

            return null;
        }


        // ----------- EDICAO -----------

        private void Novo_Item()
        {
            // Clears both the draft and the open line, then blanks the form, preview and lookup.
            // The toast is left alone, so warnings shown right after a commit stay visible.
            myRascunho = null;
            myItem = null;
            myEdicao.Limpar();
            myPrevia.Limpar();
            myConsulta.Limpar();
        }

        /// <summary>
        /// Asks the document for a working copy of the line, so edits touch only the draft until
        /// Adicionar commits them. If Editar_Item fails, the previous draft and open line are kept.
        /// </summary>
        private void Editar(Orcamento_Item item)
        {
            if (item == null)
            {
                return;
            }

            Toast_Limpar();

            Exception oErro = myOrcamento.Editar_Item(item, out Orcamento_Item oRascunho);
            if (oErro != null)
            {
                Erros.Processar_Erro(oErro);
                return;
            }

            myItem = item;
            myRascunho = oRascunho;

            // With Alteracao true, Campo_Mudou ignores product changes and Adicionar calls
            // Alterar_Item instead of Incluir_Item.
            myEdicao.Alteracao = true;
            myEdicao.Mostrar(Valores(oRascunho), true);
            Atualizar_Previa(null);
            Atualizar_Consultas(null);
            myEdicao.Focar_Quantidade();
        }

        /// <summary>
        /// Recalculates the draft after one field of the edit form changes. Each case either
        /// returns early (no draft, or nothing to recompute) or sets oErro and breaks. The shared
        /// tail then adjusts the currency unless the foreign price itself was typed, refreshes the
        /// form with the computed numbers, and finally either reports the error or refreshes the
        /// preview.
        /// </summary>
        private void Campo_Mudou(uscVenda_Item_Edicao.eCampo campo)
        {
            ConexaoSqlClient objConexao = null;
            try
            {
                objConexao = new ConexaoSqlClient(Logon.String_Conexao);

                Exception oErro = null;

                switch (campo)
                {
                    case uscVenda_Item_Edicao.eCampo.Produto:
                        // The product of a line already open for editing cannot change, so the
                        // event is ignored.
                        if (myEdicao.Alteracao)
                        {
                            return;
                        }

                        Toast_Limpar();

                        // An emptied product field clears the draft, the panels and the balances
                        // without calling the document.
                        if (myEdicao.Produto_ID == string.Empty)
                        {
                            myRascunho = null;
                            myPrevia.Limpar();
                            myConsulta.Limpar();
                            myEdicao.Mostrar_Saldos(null, null);
                            return;
                        }

                        Trabalho.Iniciar(true);
                        oErro = myOrcamento.Novo_Item(myEdicao.Produto_ID, myEdicao.Lista, out Orcamento_Item oRascunho, objConexao);
                        // The draft takes the out value whether or not Novo_Item reported an
                        // error.
                        myRascunho = oRascunho;
                        Trabalho.Descansar();

                        // On success the currency is adjusted and the new draft is shown, and the
                        // case returns before the shared tail. On an error it breaks into the
                        // tail, which refreshes the form if a draft exists and reports the error.
                        if (oErro == null)
                        {
                            oErro = myOrcamento.Acertar_Moeda(myRascunho, objConexao);
                            if (oErro == null)
                            {
                                myEdicao.Mostrar(Valores(myRascunho), false);
                                Atualizar_Previa(objConexao);
                                Atualizar_Consultas(objConexao);
                                myEdicao.Focar_Quantidade();
                                return;
                            }
                        }
                        break;

                    case uscVenda_Item_Edicao.eCampo.Almoxarifado:
                        // The warehouse only affects the balances shown, so only they are reloaded
                        // and the draft is not recalculated.
                        if (myRascunho != null)
                        {
                            Atualizar_Saldos(objConexao);
                        }
                        return;

                    case uscVenda_Item_Edicao.eCampo.Lista:
                        // A list change with no list selected (null), or with no draft, does
                        // nothing.
                        if (myRascunho == null || !myEdicao.Lista.HasValue)
                        {
                            return;
                        }
                        oErro = myOrcamento.Aplicar_Preco(myRascunho, myEdicao.Lista, objConexao);
                        break;

                    case uscVenda_Item_Edicao.eCampo.Quantidade:
                        if (myRascunho == null)
                        {
                            return;
                        }

                        if (myRascunho.Item.Explosao_Chave.Trim() != string.Empty)
                        {
                            // Kit: a quantidade e definida pelo pai da explosao.
                            oErro = myOrcamento.Definir_Quantidade_Kit(myRascunho, myEdicao.Quantidade, objConexao);
                        }
                        else
                        {
                            // A plain item stores the typed amount in both Quantidade and
                            // Quantidade_Total.
                            myRascunho.Item.Quantidade = myEdicao.Quantidade;
                            myRascunho.Item.Quantidade_Total = myEdicao.Quantidade;
                        }
                        break;

                    case uscVenda_Item_Edicao.eCampo.Desconto:
                        if (myRascunho == null)
                        {
                            return;
                        }
                        // The percentage goes in with a literal 0 as the entry type. The unit
                        // price and subtotal cases below reach the same method with
                        // eEntrada_Desconto.Unitario and .Total.
                        oErro = myOrcamento.Definir_Desconto_Item(myRascunho, 0, myEdicao.Desconto_Percentual, objConexao);
                        break;

                    case uscVenda_Item_Edicao.eCampo.Unitario:
                        if (myRascunho == null)
                        {
                            return;
                        }
                        oErro = myOrcamento.Definir_Desconto_Item(myRascunho, Negocios.Vendas.Orcamento.Orcamento.eEntrada_Desconto.Unitario, myEdicao.Unitario, objConexao);
                        break;

                    case uscVenda_Item_Edicao.eCampo.SubTotal:
                        if (myRascunho == null)
                        {
                            return;
                        }
                        oErro = myOrcamento.Definir_Desconto_Item(myRascunho, Negocios.Vendas.Orcamento.Orcamento.eEntrada_Desconto.Total, myEdicao.SubTotal, objConexao);
                        break;

                    case uscVenda_Item_Edicao.eCampo.Preco_Moeda:
                        if (myRascunho == null)
                        {
                            return;
                        }
                        oErro = myOrcamento.Definir_Preco_Moeda(myRascunho, myEdicao.Preco_Moeda, objConexao);
                        break;

                    case uscVenda_Item_Edicao.eCampo.Pre_Preco:
                    case uscVenda_Item_Edicao.eCampo.Ajuste:
                        if (myRascunho == null)
                        {
                            return;
                        }
                        // Both fields go through one call, which also gets the committed line
                        // myItem (null for a new item) together with the draft.
                        oErro = myOrcamento.AZ_Definir_Pre_Preco_Rascunho(myRascunho, myItem, myEdicao.Pre_Preco, myEdicao.Ajuste, objConexao);
                        break;

                    case uscVenda_Item_Edicao.eCampo.Unitario_Liquido:
                        if (myRascunho == null)
                        {
                            return;
                        }
                        // The net unit price goes in with the same Unitario entry type that the
                        // gross unit price uses.
                        oErro = myOrcamento.Definir_Desconto_Item(myRascunho, Negocios.Vendas.Orcamento.Orcamento.eEntrada_Desconto.Unitario, myEdicao.Unitario_Liquido, objConexao);
                        break;
                }

                // Preco_Moeda is left out because Definir_Preco_Moeda has just set the foreign
                // price; every other recalculation is followed by Acertar_Moeda.
                if (oErro == null && myRascunho != null && campo != uscVenda_Item_Edicao.eCampo.Preco_Moeda)
                {
                    oErro = myOrcamento.Acertar_Moeda(myRascunho, objConexao);
                }

                // Sempre devolve os numeros calculados para a tela, mesmo quando houve erro.
                if (myRascunho != null)
                {
                    myEdicao.Mostrar(Valores(myRascunho), false);
                }

                // After an error the preview is not refreshed, so it can still show values from
                // before this change.
                if (oErro != null)
                {
                    Trabalho.Descansar();
                    Erros.Processar_Erro(oErro);
                    return;
                }

                Atualizar_Previa(objConexao);
            }
            catch (Exception oErro)
            {
                Trabalho.Descansar();
                Erros.Processar_Erro(oErro);
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                {
                    objConexao.Fechar();
                }
            }
        }

        /// <summary>
        /// Refreshes the balances and the supply lookup for the draft's product, using the header's
        /// customer and branch. An unsaved quote (ID int.MinValue) is passed as 0, and with no
        /// draft the product passed is null.
        /// </summary>
        private void Atualizar_Consultas(ConexaoSqlClient objConexao)
        {
            Atualizar_Saldos(objConexao);

            clsOrcamento oCabecalho = myOrcamento.Cabecalho.Orcamento;
            myConsulta.Carregar(
                myRascunho?.Item.Produto_ID,
                oCabecalho.Cliente_ID,
                oCabecalho.Filial_ID,
                oCabecalho.ID == int.MinValue ? 0 : oCabecalho.ID);
        }

        private void Atualizar_Saldos(ConexaoSqlClient objConexao)
        {
            // Balances are cleared first, so a missing draft or any failure leaves them blank
            // instead of stale.
            myEdicao.Mostrar_Saldos(null, null);

            if (myRascunho == null)
            {
                return;
            }

            bool bProprio = false;
            try
            {
                // Without a caller's connection, one is opened and closed in finally; a connection
                // passed in is left open for its owner.
                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(Logon.String_Conexao);
                    bProprio = true;
                }

                Resumo_Saldos entResumo = new Resumo_Saldos(Sessao.Sessao_Atual, objConexao, new clsProduto() { Pkey = myRascunho.Item.Produto_ID });

                string sAlmoxarifado = myEdicao.Almoxarifado_ID;
                // An empty warehouse ID loads the overall balance; otherwise only that warehouse's
                // balance is loaded.
                Exception oErro = sAlmoxarifado == string.Empty
                    ? entResumo.Carregar_Saldo_Estoque()
                    : entResumo.Carregar_Saldo_Estoque(new clsAlmoxarifado() { Pkey = sAlmoxarifado });

                if (oErro == null)
                {
                    myEdicao.Mostrar_Saldos(entResumo.Saldo_Disponivel, entResumo.Saldo_Empenhado);
                }
            }
            catch
            {
                myEdicao.Mostrar_Saldos(null, null);
            }
            finally
            {
                if (bProprio && objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                {
                    objConexao.Fechar();
                }
            }
        }

        /// <summary>
        /// Shows the document's calculation for the draft. A failing calculation shows an empty
        /// preview rather than reporting the error.
        /// </summary>
        private void Atualizar_Previa(ConexaoSqlClient objConexao)
        {
            if (myRascunho == null)
            {
                myPrevia.Limpar();
                return;
            }

            Exception oErro = myOrcamento.Previa_Item(myRascunho, out Venda_Calculo_Item oCalculo, objConexao);

            myPrevia.Carregar(oErro == null ? oCalculo : null);
        }

        /// <summary>
        /// Starts a new item with the given product, as choosing it in the form would. It is
        /// ignored while a line is open for editing, and Novo_Item gets a null connection here.
        /// </summary>
        public void Usar_Produto_Inicial(string sProduto_ID)
        {
            if (myEdicao.Alteracao)
            {
                return;
            }

            Toast_Limpar();

            Exception oErro = myOrcamento.Novo_Item(sProduto_ID, myEdicao.Lista, out Orcamento_Item oRascunho, null);

            if (oErro != null)
            {
                Erros.Processar_Erro(oErro);
                return;
            }

            myRascunho = oRascunho;
            myEdicao.Mostrar(Valores(myRascunho), true);
            Atualizar_Previa(null);
            Atualizar_Consultas(null);
            myEdicao.Focar_Quantidade();
        }

        // ----------- ADICIONAR / REMOVER -----------

        private void Adicionar()
        {
            Toast_Limpar();

            if (myRascunho == null)
            {
                Mensagem.Exibir_Aviso("Informe o produto do item.");
                myEdicao.Focar_Produto();
                return;
            }

            uscVenda_Item_Edicao.Valores_Item oValores = new uscVenda_Item_Edicao.Valores_Item();
            myEdicao.Pegar_Complementos(oValores);
            myRascunho.Item.Prazo_Entrega_Dias = oValores.Entrega_Dias;
            myRascunho.Item.Pedido_Cliente = oValores.Pedido_Cliente;
            myRascunho.Item.Numero_Item_Pedido_Cliente = oValores.Numero_Item_Pedido_Cliente;
            myRascunho.Item.Almoxarifado_ID = oValores.Almoxarifado_ID;
            myRascunho.Item.Observacoes = oValores.Observacoes;
            if (Venda_Documento<Orcamento_Item>.Especifico_AZ)
            {
                myRascunho.Item.Criticidade = oValores.Criticidade;
            }

            // Item novo com grade de produto: a grade decide o que entra; cancelar aborta a inclusao.
            if (!myEdicao.Alteracao)
            {
                // With no error and a null grade, the product has no grade and the ordinary path
                // continues below.
                Exception oErro0 = Produto_Grade.Carregar(myRascunho.Item.Produto_ID, myRascunho.Item.Quantidade, out Produto_Grade eGrade0);

                if (oErro0 != null)
                {
                    Erros.Processar_Erro(oErro0);
                    return;
                }

                if (eGrade0 != null)
                {
                    // Either way the method returns here: a confirmed split goes to Incluir_Grade,
                    // which works from the draft; a cancel adds nothing.
                    if (frmProduto_Grade_Desdobramento.Exibir(eGrade0))
                    {
                        Incluir_Grade(eGrade0);
                    }
                    return;
                }
            }

            // Antes de incluir, avisa se o produto ja esta no orcamento e oferece substituir o lancado.
            Orcamento_Item oDuplicado = null;
            if (!myEdicao.Alteracao)
            {
                // Only the first existing line of the same product is offered for replacement,
                // even if there are several.
                Orcamento_Item oRepetido = myOrcamento.Itens_Do_Produto(myRascunho.Item.Produto_ID).FirstOrDefault();

                if (oRepetido != null)
                {
                    DialogResult oResposta = Mensagem.Exibir_Pergunta_Sim_Nao_Cancelar_Longa(
                        "Este item já foi lançado. Deseja substituí-lo?" + Environment.NewLine + Environment.NewLine +
                        "SIM: o item repetido sai e este entra no lugar dele." + Environment.NewLine + Environment.NewLine +
                        "NÃO: este item entra também, e o produto fica repetido." + Environment.NewLine + Environment.NewLine +
                        "CANCELAR: nada muda.");

                    if (oResposta == DialogResult.Cancel)
                    {
                        return;
                    }

                    // No leaves oDuplicado null, so the new line is added next to the existing
                    // one.
                    if (oResposta == DialogResult.Yes)
                    {
                        oDuplicado = oRepetido;
                    }
                }
            }

            ConexaoSqlClient objConexao = null;
            try
            {
                Trabalho.Iniciar(true);
                objConexao = new ConexaoSqlClient(Logon.String_Conexao);

                Exception oErro;
                List<clsRestricoes_Item> oRestricoes;
                List<string> oAlertas;
                Orcamento_Item oAplicado;

                if (myEdicao.Alteracao)
                {
                    // Change path: the draft's values go onto myItem, which then becomes the row
                    // to focus.
                    oErro = myOrcamento.Alterar_Item(myItem, myRascunho, out oRestricoes, out oAlertas, objConexao);
                    oAplicado = myItem;
                }
                else
                {
                    oErro = myOrcamento.Incluir_Item(myRascunho, out oAplicado, out oRestricoes, out oAlertas, objConexao);

                    // The repeated line is removed only after the inclusion succeeds, so a failed
                    // inclusion keeps the original.
                    if (oErro == null && oDuplicado != null)
                    {
                        oErro = myOrcamento.Remover_Item(oDuplicado);
                    }
                }

                if (oErro != null)
                {
                    Trabalho.Descansar();
                    Erros.Processar_Erro(oErro);
                    return;
                }

                Itens_Alterados = true;

                // A reload error is reported, but the form is still cleared and the warnings are
                // still shown.
                oErro = Atualizar_Documento(objConexao, oAplicado);
                Trabalho.Descansar();

                if (oErro != null)
                {
                    Erros.Processar_Erro(oErro);
                }

                Novo_Item();

                Mostrar_Avisos(oRestricoes, oAlertas);
            }
            catch (Exception oErro)
            {
                Trabalho.Descansar();
                Erros.Processar_Erro(oErro);
            }
            finally
            {
                Trabalho.Descansar();
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                {
                    objConexao.Fechar();
                }
            }
        }

        /// <summary>
        /// Removes the open line, or the grid's focused row when no line is open. For a kit part
        /// the confirmation says that the whole kit leaves. The document change happens before any
        /// connection is opened; the connection is used only for the reload.
        /// </summary>
        private void Remover()
        {
            Toast_Limpar();

            Orcamento_Item oItem = myItem ?? myGrade.Origem_Em_Foco as Orcamento_Item;
            if (oItem == null)
            {
                return;
            }

            DialogResult oResposta = Mensagem.Exibir_Pergunta_Sim_Nao(oItem.Item.Explosao_Chave.Trim() != string.Empty
                ? $"O item {oItem.Item.Produto_Codigo.Trim()} é componente de kit, e o kit inteiro sai do orçamento. Confirma?"
                : $"Confirma a remoção do item {oItem.Item.Produto_Codigo.Trim()} - {oItem.Item.Descricao_Produto.Trim()}?");
            if (oResposta != DialogResult.Yes)
            {
                return;
            }

            ConexaoSqlClient objConexao = null;
            try
            {
                Exception oErro = myOrcamento.Remover_Item(oItem);

                if (oErro != null)
                {
                    Erros.Processar_Erro(oErro);
                    return;
                }

                Itens_Alterados = true;

                Trabalho.Iniciar(true);
                objConexao = new ConexaoSqlClient(Logon.String_Conexao);

                oErro = Atualizar_Documento(objConexao, null);
                Trabalho.Descansar();

                if (oErro != null)
                {
                    Erros.Processar_Erro(oErro);
                }

                Novo_Item();
            }
            catch (Exception oErro)
            {
                Trabalho.Descansar();
                Erros.Processar_Erro(oErro);
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                {
                    objConexao.Fechar();
                }
            }
        }

        /// <summary>
        /// Applies a Dalsalin grade choice in one document call. The empty inserted list means the
        /// reload focuses no row. On success the applied count is put first among the alerts, for
        /// example "5 itens aplicados pela grade."; any restrictions still come before it in the
        /// toast.
        /// </summary>
        private void Dalsalin_Grade()
        {
            Toast_Limpar();

            if (!_Especifico.Dalsalin.Grade.clsGrade_Orcamento.Escolher(myOrcamento, out _Especifico.Dalsalin.Grade.clsGrade_Orcamento.Escolha oEscolha))
            {
                return;
            }

            Incluir_Lote(objConexao =>
            {
                Exception oErro = myOrcamento.Dalsalin_Aplicar_Grade(oEscolha.Escolhidos, oEscolha.Produtos_Grade, oEscolha.Prazo_Entrega_Dias, oEscolha.Remover_Fora_Grade,
                    out int iIncluidos, out List<clsRestricoes_Item> oRestricoes, out List<string> oAlertas, objConexao);

                if (oErro == null)
                {
                    oAlertas.Insert(0, $"{iIncluidos} itens aplicados pela grade.");
                }

                return Tuple.Create(oErro, new List<Orcamento_Item>(), oRestricoes, oAlertas);
            });
        }

        private void RalneRel_Importador()
        {
            Toast_Limpar();

            // The replacement warning appears only when the quote already has lines; an empty
            // quote goes straight to the import form.
            int iAtuais = myOrcamento.Itens.Itens.Count;

            if (iAtuais > 0 && Mensagem.Exibir_Pergunta_Sim_Nao(
                $"O importador substitui os {iAtuais} itens do orçamento pelos da planilha. Confirma?")
                != DialogResult.Yes)
            {
                return;
            }

            // The same tag is handed to the import form and then to RalneRel_Importar, which ties
            // the two steps together.
            Guid oTag = Guid.NewGuid();

            using (_Especifico.RalneRel.Importacao_PV.frmImportacao_PV objForm = new _Especifico.RalneRel.Importacao_PV.frmImportacao_PV(oTag.ToString(), "SEBU"))
            {
                // Only OK continues to the import; any other result leaves the document untouched.
                if (objForm.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
            }

            Incluir_Lote(objConexao =>
            {
                // On success the imported count is put at the top of the alert lines.
                Exception oErro = myOrcamento.RalneRel_Importar(oTag, out int iImportados, out List<clsRestricoes_Item> oRestricoes, out List<string> oAlertas, objConexao);
                if (oErro == null)
                {
                    oAlertas.Insert(0, $"{iImportados} itens importados.");
                }

                return Tuple.Create(oErro, new List<Orcamento_Item>(), oRestricoes, oAlertas);
            });
        }

        /// <summary>
        /// Per-item RalneRel price formation. The form's Carregar can return false, and then the
        /// dialog never opens and nothing changes.
        /// </summary>
        private void RalneRel_Formar_Preco()
        {
            if (myRascunho == null)
            {
                Mensagem.Exibir_Aviso("Escolha o produto do item antes de formar o preço.");
                return;
            }

            Toast_Limpar();

            using (_Especifico.RalneRel.Formacao_Preco.frmFormacao_Preco_RalneRel objForm = new _Especifico.RalneRel.Formacao_Preco.frmFormacao_Preco_RalneRel())
            {
                if (!objForm.Carregar(myOrcamento, myRascunho) || objForm.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
            }

            // Confirmar mexe no rascunho na hora: mostra agora; so a gravacao espera.
            myEdicao.Mostrar(Valores(myRascunho), false);
            Atualizar_Previa(null);
        }

        /// <summary>
        /// Same flow as RalneRel_Formar_Preco, with the Pribedex form.
        /// </summary>
        private void Pribedex_Formar_Preco()
        {
            if (myRascunho == null)
            {
                Mensagem.Exibir_Aviso("Escolha o produto do item antes de formar o preço.");
                return;
            }

            Toast_Limpar();

            using (_Especifico.Pribedex.Formacao_Preco.frmFormacao_Preco_Pribedex objForm = new _Especifico.Pribedex.Formacao_Preco.frmFormacao_Preco_Pribedex())
            {
                if (!objForm.Carregar(myOrcamento, myRascunho) || objForm.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
            }

            // Confirmar mexe no rascunho na hora, na tela: mostra agora; so a gravacao espera.
            myEdicao.Mostrar(Valores(myRascunho), false);
            Atualizar_Previa(null);
        }

        /// <summary>
        /// Same flow as RalneRel_Formar_Preco, but the form also gets the header label and ID,
        /// built as in Desconto_Lote.
        /// </summary>
        private void Renlatra_Formar_Preco()
        {
            if (myRascunho == null)
            {
                Mensagem.Exibir_Aviso("Escolha o produto do item antes de formar o preço.");
                return;
            }

            Toast_Limpar();

            clsOrcamento cab = myOrcamento.Cabecalho.Orcamento;
            bool bGravado = cab.ID != int.MinValue;
            string sOrcamento = bGravado ? $"Orçamento {cab.Numero.Trim()}" : "Orçamento novo";

            using (_Especifico.Renlatra.Formacao_Preco.frmFormacao_Preco_Renlatra objForm = new _Especifico.Renlatra.Formacao_Preco.frmFormacao_Preco_Renlatra())
            {
                if (!objForm.Carregar(myOrcamento, myRascunho, sOrcamento, bGravado ? cab.ID.ToString() : string.Empty) || objForm.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
            }

            // Confirmar mexe no rascunho na hora, na tela: mostra agora; so a gravacao espera.
            myEdicao.Mostrar(Valores(myRascunho), false);
            Atualizar_Previa(null);
        }

        /// <summary>
        /// Explodes the structure of the open line, or of the grid's focused row, after
        /// confirmation. The document returns the child lines, the grid reloads with the first
        /// child focused (no row when the list is empty), and the form is cleared. The trailing
        /// false is passed as given.
        /// </summary>
        private void Explodir_Estrutura()
        {
            Toast_Limpar();

            Orcamento_Item oItem = myItem ?? myGrade.Origem_Em_Foco as Orcamento_Item;
            if (oItem == null)
            {
                Mensagem.Exibir_Aviso("Selecione um item primeiro.");
                return;
            }

            DialogResult oResposta = Mensagem.Exibir_Pergunta_Sim_Nao(
                $"Confirma a explosão da estrutura do item {oItem.Item.Produto_Codigo.Trim()} - {oItem.Item.Descricao_Produto.Trim()}?");
            if (oResposta != DialogResult.Yes)
            {
                return;
            }

            ConexaoSqlClient objConexao = null;
            try
            {
                Trabalho.Iniciar(true);
                objConexao = new ConexaoSqlClient(Logon.String_Conexao);

                Exception oErro = myOrcamento.Explodir_Estrutura(oItem, out List<Orcamento_Item> oFilhos, objConexao, false);

                if (oErro != null)
                {
                    Trabalho.Descansar();
                    Erros.Processar_Erro(oErro);
                    return;
                }

                Itens_Alterados = true;

                oErro = Atualizar_Documento(objConexao, oFilhos.FirstOrDefault());
                Trabalho.Descansar();

                if (oErro != null)
                {
                    Erros.Processar_Erro(oErro);
                }

                Novo_Item();
            }
            catch (Exception oErro)
            {
                Trabalho.Descansar();
                Erros.Processar_Erro(oErro);
            }
            finally
            {
                Trabalho.Descansar();
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                {
                    objConexao.Fechar();
                }
            }
        }

        /// <summary>
        /// Includes the lines of the grade split from the draft. The inserted lines give the row to
        /// focus on reload.
        /// </summary>
        private void Incluir_Grade(Produto_Grade grade)
        {
            Incluir_Lote(objConexao =>
            {
                Exception oErro = myOrcamento.Incluir_Grade(myRascunho, grade, out List<Orcamento_Item> oInseridos,
                    out List<clsRestricoes_Item> oRestricoes, out List<string> oAlertas, objConexao);

                return Tuple.Create(oErro, oInseridos, oRestricoes, oAlertas);
            });
        }

        /// <summary>
        /// The dialog gets the customer text from the header field and returns the chosen IDs and
        /// their origin; only a confirmed dialog runs the import.
        /// </summary>
        private void Importar_OS()
        {
            Toast_Limpar();

            if (!frmOrcamento_Importar_OS.Exibir(myOrcamento, textEdit_Cliente.Text, out List<int> os_ids, out Orcamento_Gerar_OS.eOrigem origem))
            {
                return;
            }

            Incluir_Lote(objConexao =>
            {
                Exception oErro = myOrcamento.Importar_OS(os_ids, origem, out List<Orcamento_Item> oInseridos,
                    out List<clsRestricoes_Item> oRestricoes, out List<string> oAlertas, objConexao);

                return Tuple.Create(oErro, oInseridos, oRestricoes, oAlertas);
            });
        }

        // Inclusao em lote: roda a acao numa conexao propria, recarrega a grade focando o primeiro
        // item incluido e mostra as restricoes e alertas.
        private void Incluir_Lote(Func<ConexaoSqlClient, Tuple<Exception, List<Orcamento_Item>, List<clsRestricoes_Item>, List<string>>> incluir)
        {
            // The delegate returns error, inserted lines, restrictions and alerts. An error in
            // Item1 stops here. Otherwise the flag is set, the grid reloads with Item2's first
            // line focused (none when empty), the form is cleared, and Item3 and Item4 are shown;
            // both must be non-null, because Mostrar_Avisos reads their Count.
            ConexaoSqlClient objConexao = null;
            try
            {
                Trabalho.Iniciar(true);
                objConexao = new ConexaoSqlClient(Logon.String_Conexao);

                Tuple<Exception, List<Orcamento_Item>, List<clsRestricoes_Item>, List<string>> oResultado = incluir(objConexao);

                if (oResultado.Item1 != null)
                {
                    Trabalho.Descansar();
                    Erros.Processar_Erro(oResultado.Item1);
                    return;
                }

                Itens_Alterados = true;

                Exception oErro = Atualizar_Documento(objConexao, oResultado.Item2.FirstOrDefault());
                Trabalho.Descansar();

                if (oErro != null)
                {
                    Erros.Processar_Erro(oErro);
                }

                Novo_Item();

                Mostrar_Avisos(oResultado.Item3, oResultado.Item4);
            }
            catch (Exception oErro)
            {
                Trabalho.Descansar();
                Erros.Processar_Erro(oErro);
            }
            finally
            {
                Trabalho.Descansar();
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                {
                    objConexao.Fechar();
                }
            }
        }

        /// <summary>
        /// Ignored while a line is open for editing. Under Especifico_Alrera, the Alrera generator
        /// returns a product and a delivery date; any other case uses the generic generator form.
        /// Either way the generated product becomes the new draft.
        /// </summary>
        private void Gerador_Produto()
        {
            if (myEdicao.Alteracao)
            {
                return;
            }

            Toast_Limpar();

            if (Venda_Documento<Orcamento_Item>.Especifico_Alrera)
            {
                clsProduto oProduto = _Especifico.Alrera.Codigo_Inteligente.Gerador.UtilGerador.Novo(out DateTime dEntrega);
                if (oProduto == null)
                {
                    return;
                }

                Exception oErro = myOrcamento.Novo_Item(oProduto.Pkey, myEdicao.Lista, out Orcamento_Item oRascunho, null);
                if (oErro != null)
                {
                    Erros.Processar_Erro(oErro);
                    return;
                }

                // Only a real date from today on sets the delivery days: today plus 10 gives 10. A
                // past date or DateTime.MinValue keeps the draft's own value.
                if (dEntrega != DateTime.MinValue && (dEntrega.Date - DateTime.Today).Days >= 0)
                {
                    oRascunho.Item.Prazo_Entrega_Dias = (dEntrega.Date - DateTime.Today).Days;
                }

                myRascunho = oRascunho;
                myEdicao.Mostrar(Valores(myRascunho), true);
                Atualizar_Previa(null);
                Atualizar_Consultas(null);
                myEdicao.Focar_Quantidade();
                return;
            }

            using (Utilitario.Gerador_Produto.frmGerador_Produto objForm = new Utilitario.Gerador_Produto.frmGerador_Produto(int.MinValue, false))
            {
                if (objForm.ShowDialog() != DialogResult.OK || objForm.Produto == null)
                {
                    return;
                }

                if (objForm.Linhas_A_Parte.Count > 0)
                {
                    // The extra lines are committed first. That batch ends with Novo_Item, and the
                    // draft for the generated product is set only afterwards, so the form ends on
                    // that product.
                    Incluir_Lote(objConexao =>
                    {
                        Exception oErroLinhas = myOrcamento.Incluir_Linhas_Gerador(objForm.Linhas_A_Parte, myEdicao.Lista, out List<Orcamento_Item> oInseridos,
                            out List<clsRestricoes_Item> oRestricoes, out List<string> oAlertas, objConexao);

                        return Tuple.Create(oErroLinhas, oInseridos, oRestricoes, oAlertas);
                    });
                }

                Exception oErroNovo = myOrcamento.Novo_Item(objForm.Produto.Pkey, myEdicao.Lista, out Orcamento_Item oNovo, null);
                if (oErroNovo != null)
                {
                    Erros.Processar_Erro(oErroNovo);
                    return;
                }

                myRascunho = oNovo;
                myEdicao.Mostrar(Valores(myRascunho), true);
                Atualizar_Previa(null);
                Atualizar_Consultas(null);
                myEdicao.Focar_Quantidade();
            }
        }

        /// <summary>
        /// Builds the toast text: restrictions under a heading first, then a blank separator, then
        /// the alerts. Example: one restriction and one alert give four lines (heading, "-
        /// description", empty, alert). When both lists are empty nothing is shown, and the toast
        /// stays as the caller's earlier Toast_Limpar left it.
        /// </summary>
        private void Mostrar_Avisos(List<clsRestricoes_Item> restricoes, List<string> alertas)
        {
            List<string> oLinhas = new List<string>();

            if (restricoes.Count > 0)
            {
                oLinhas.Add("Entrou no orçamento, e estas regras vão pedir autorização ao salvar:");
                oLinhas.AddRange(restricoes.Select(r => "- " + r.Descricao));
            }

            if (alertas.Count > 0)
            {
                if (oLinhas.Count > 0)
                {
                    oLinhas.Add(string.Empty);
                }

                oLinhas.AddRange(alertas);
            }

            if (oLinhas.Count > 0)
            {
                Toast_Mostrar(string.Join(Environment.NewLine, oLinhas));
            }
        }

        private void Toast_Mostrar(string sTexto)
        {
            // A closing hint line is added; the designer's vertical autosize with word wrap makes
            // the label grow to fit the text.
            labelControl_Toast.Text = sTexto + Environment.NewLine + "(clique para fechar)";
            labelControl_Toast.Visible = true;
        }

        private void Toast_Limpar()
        {
            // Called at the start of nearly every user action, so an old message does not stay
            // over a new one.
            labelControl_Toast.Visible = false;
            labelControl_Toast.Text = string.Empty;
        }

        /// <summary>
        /// With a draft that is either an open line or a disposable product, it edits that product.
        /// While a line is open with no draft, it does nothing. Otherwise the chooser opens, and
        /// the picked disposable product starts a new item.
        /// </summary>
        public void Produto_Descartavel()
        {
            Toast_Limpar();

            if (myRascunho != null && (myEdicao.Alteracao || frmProduto_Descartavel.Eh_Descartavel(myRascunho.Item.Produto_ID)))
            {
                Alterar_Descartavel();
                return;
            }

            if (myEdicao.Alteracao)
            {
                return;
            }

            using (frmProduto_Descartavel objForm = new frmProduto_Descartavel())
            {
                if (objForm.ShowDialog() != DialogResult.OK || objForm.Produto == null)
                {
                    return;
                }

                Usar_Descartavel(objForm.Produto.Pkey);
            }
        }

        /// <summary>
        /// Starts a fresh draft for the product, as Usar_Produto_Inicial does, but without its
        /// Alteracao check or toast clearing.
        /// </summary>
        private void Usar_Descartavel(string sProduto_ID)
        {
            Exception oErro = myOrcamento.Novo_Item(sProduto_ID, myEdicao.Lista, out Orcamento_Item oRascunho, null);

            if (oErro != null)
            {
                Erros.Processar_Erro(oErro);
                return;
            }

            myRascunho = oRascunho;
            myEdicao.Mostrar(Valores(myRascunho), true);
            Atualizar_Previa(null);
            Atualizar_Consultas(null);
            myEdicao.Focar_Quantidade();
        }

        private void Alterar_Descartavel()
        {
            // A cancelled edit changes nothing.
            if (!frmProduto_Descartavel.Exibir_Alteracao(myRascunho.Item.Produto_ID, out clsProduto oProduto))
            {
                return;
            }

            // O produto descartavel alterado vale para todas as linhas do orcamento que o usam.
            List<Orcamento_Item> oItens = myOrcamento.Itens_Do_Produto(oProduto.Pkey);
            // When no line uses the product, the document and the flag stay unchanged and no
            // reload happens.
            if (oItens.Count > 0)
            {
                foreach (Orcamento_Item oLinha in oItens)
                {
                    frmProduto_Descartavel.Copiar_Para_Item(oProduto, oLinha.Item);
                }

                Itens_Alterados = true;

                ConexaoSqlClient objConexao = null;
                try
                {
                    objConexao = new ConexaoSqlClient(Logon.String_Conexao);
                    // The reload keeps the open line focused, since myItem is still set at this
                    // point.
                    Exception oErro = Atualizar_Documento(objConexao, myItem);
                    if (oErro != null)
                    {
                        Erros.Processar_Erro(oErro);
                    }
                }
                catch (Exception oErro)
                {
                    Erros.Processar_Erro(oErro);
                }
                finally
                {
                    if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        objConexao.Fechar();
                    }
                }
            }

            // A new item is started from the edited product. While a line is open, the draft gets
            // the same copy instead, and the form and preview are refreshed.
            if (!myEdicao.Alteracao)
            {
                Usar_Descartavel(oProduto.Pkey);
                return;
            }

            frmProduto_Descartavel.Copiar_Para_Item(oProduto, myRascunho.Item);
            myEdicao.Mostrar(Valores(myRascunho), false);
            Atualizar_Previa(null);
        }

        /// <summary>
        /// Converts an item into the values the edit form shows. Example: Quantidade 3 and Unitario
        /// 2.50 give SubTotal 7.50 after Venda_Arredondamento.Valor. The net unit price is derived
        /// from Unitario and Fator_Liquidez through Venda_Preco_Liquido.Liquido.
        /// </summary>
        private uscVenda_Item_Edicao.Valores_Item Valores(Orcamento_Item item)
        {
            clsOrcamento_Item oItem = item.Item;
            decimal dPre_Preco;
            decimal dAjuste;

            // Items found in the document's list read the AZ pre-price and adjustment through
            // AZ_Pre_Preco; any other item, such as a draft, uses the rascunho reader together
            // with myItem.
            if (myOrcamento.Itens.Itens.Contains(item))
            {
                myOrcamento.AZ_Pre_Preco(item, out dPre_Preco, out dAjuste);
            }
            else
            {
                myOrcamento.AZ_Pre_Preco_Rascunho_Ler(item, myItem, out dPre_Preco, out dAjuste);
            }

            uscVenda_Item_Edicao.Valores_Item oValores = new uscVenda_Item_Edicao.Valores_Item()
            {
                Pre_Preco = dPre_Preco,
                Ajuste_Percentual = dAjuste,
                Unitario_Liquido = Venda_Preco_Liquido.Liquido(oItem.Unitario, oItem.Fator_Liquidez),
                Fator_Liquidez = oItem.Fator_Liquidez,
                Criticidade = oItem.Criticidade,
                Produto_ID = oItem.Produto_ID,
                Produto_Codigo = oItem.Produto_Codigo,
                Produto_Descricao = oItem.Descricao_Produto,
                Produto_Unidade = oItem.Produto_Unidade
            };

            // A Lista_Preco of " 12 " gives 12; blank or non-numeric text gives null, which the
            // Lista case of Campo_Mudou treats as no list.
            oValores.Lista = int.TryParse(oItem.Lista_Preco.Trim(), out int iLista) ? iLista : (int?)null;
            oValores.Preco_Lista = oItem.Preco_Original;
            // A kit part shows its parent's quantity, which matches the Quantidade case of
            // Campo_Mudou passing the typed value to Definir_Quantidade_Kit.
            oValores.Quantidade = oItem.Explosao_Chave.Trim() != string.Empty ? oItem.Explosao_Quantidade_Pai : oItem.Quantidade;
            oValores.Desconto_Percentual = myOrcamento.Percentual_Desconto_Item(item);
            oValores.Unitario = oItem.Unitario;
            // The subtotal uses the part's own Quantidade, even for a kit part whose displayed
            // quantity is the parent's.
            oValores.SubTotal = Venda_Arredondamento.Valor(oItem.Quantidade * oItem.Unitario);
            oValores.Entrega_Dias = oItem.Prazo_Entrega_Dias;
            oValores.Pedido_Cliente = oItem.Pedido_Cliente;
            oValores.Numero_Item_Pedido_Cliente = oItem.Numero_Item_Pedido_Cliente;
            oValores.Almoxarifado_ID = oItem.Almoxarifado_ID;
            oValores.Observacoes = oItem.Observacoes;
            oValores.Quantidade_Kit = oItem.Explosao_Chave.Trim() != string.Empty;
            oValores.Preco_Moeda = oItem.Preco_Moeda_Estrangeira;

            return oValores;
        }
    }
}
