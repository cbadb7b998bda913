/*
 * Edits one stored parameter record for monthly contract closing: branch, fiscal series, movement
 * type, seller, product, boleto account, payment type, emission code, chart of accounts, due day,
 * note text and export folder. Carregar reads the record into myCadastro.Parametro, fills the
 * lookup lists on its first call, and then sets each editor from the record. Salvar copies the
 * editors back into that same Parametro and writes it. Both give myCadastro a new connection for
 * the length of the call and close and detach it in finally. The myPreenchendo flag is shared by
 * Carregar and the branch change handler, so the series list is rebuilt exactly once during a
 * load, and again whenever the user later changes the branch.
 */
using System;
using System.Collections.Generic;

using System.ComponentModel;

using System.Linq;


using System.Windows.Forms;

using CALTARIX;

using BriveVan.Componentes;
using BriveVan.Componentes.Extensoes;

using BriveVan.Negocios._Especifico.CALTARIX_Sistemas;

using BriveVan.Objetos;

using BriveVan.Componentes.Filtros;

using BriveVan.Negocios.Fiscal.Tipo_Movimento;
using static BriveVan.Negocios.Fiscal.Tipo_Movimento.Manutencao_Tipos_Movimento_Filtro;
using static BriveVan.Componentes.Filtros.CALTARIXFiltro_Tipo_Movimento_searchLookUpEdit;
using static BriveVan.Componentes.Filtros.CALTARIXFiltro_Vendedor_searchLookUpEdit;
using static BriveVan.Componentes.Filtros.CALTARIXFiltro_Conta_Corrente_searchLookUpEdit;
using static BriveVan.Componentes.Filtros.CALTARIXFiltro_Plano_Contas_searchLookUpEdit;

namespace BriveVan._Especifico.CALTARIX_Sistemas.Administracao_Contratos.Parametros
{
    /// <summary>
    /// Settings screen for monthly contract closing. Call Carregar to fill the screen, and
    /// Criar_Ribbon to add the Save and Close buttons.
    /// </summary>
    [ToolboxItem(false)]

    public class uscCALTARIX_Fechamento_Parametros : UserControl
    {
        /// <summary>
        /// Holds the parameter record shared by Carregar and Salvar. It uses the session current
        /// when the control is built.
        /// </summary>
        private Cadastro_Fechamento_Parametro myCadastro = new Cadastro_Fechamento_Parametro(Util.Sessao.Sessao_Atual);

        /// <summary>
        /// True once the lookup lists have been filled, so they are loaded only once per control
        /// instance.
        /// </summary>
        private bool myCarregado;

        /// <summary>
        /// True while Carregar fills the editors, to mute change handlers.
        /// </summary>
        private bool myPreenchendo;

        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Hosts every editor below. Each editor's on-screen position comes from its
        /// LayoutControlItem under Root, not from its own Location.
        /// </summary>
        private DevExpress.XtraLayout.LayoutControl layoutControl_Principal;
        /// <summary>
        /// The selected branch decides which series comboBoxEdit_Serie offers, through the handler
        /// wired in the constructor.
        /// </summary>
        private CALTARIXFiltro_Filial_searchLookUpEdit caltarixFiltro_Filial;
        /// <summary>
        /// Its items depend on the branch and are cleared and refilled by Carregar_Series.
        /// </summary>
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Serie;
        private CALTARIXFiltro_Tipo_Movimento_searchLookUpEdit caltarixFiltro_Tipo_Movimento;
        private CALTARIXFiltro_Vendedor_searchLookUpEdit caltarixFiltro_Vendedor;
        /// <summary>
        /// Set by Posicionar_Produto from a product loaded by key, not picked from a preloaded
        /// list.
        /// </summary>
        private CALTARIXFiltro_Produto_Persistencia_Single caltarixFiltro_Produto;
        /// <summary>
        /// Saved as an integer account ID, where 0 stands for no account.
        /// </summary>
        private CALTARIXFiltro_Conta_Corrente_searchLookUpEdit caltarixFiltro_Conta_Boleto;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Tipo_Pagamento;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Cod_Emissao;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Cod_Emissao;
        private CALTARIXFiltro_Plano_Contas_searchLookUpEdit caltarixFiltro_Plano_Contas;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Plano_Contas;
        /// <summary>
        /// Carregar gives this field the "##0" numeric mask, and Salvar reads it back with
        /// CALTARIX_ToInt32.
        /// </summary>
        private DevExpress.XtraEditors.TextEdit textEdit_Dia_Vencimento;
        /// <summary>
        /// MaxLength 240 caps the note text, and Salvar trims it before storing.
        /// </summary>
        private DevExpress.XtraEditors.TextEdit textEdit_Texto_Nota;
        private DevExpress.XtraEditors.LabelControl labelControl_Variaveis;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Filial;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Serie;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Tipo_Movimento;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Vendedor;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Produto;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Conta_Boleto;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Tipo_Pagamento;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Dia_Vencimento;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Texto_Nota;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Variaveis;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        /// <summary>
        /// MaxLength 260 caps the folder text, and Salvar trims it before storing.
        /// </summary>
        private DevExpress.XtraEditors.TextEdit textEdit_Pasta_Exportacao;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Pasta_Exportacao;

        /// <summary>
        /// The handler is attached after InitializeComponent, so the designer's assignment of
        /// Filial = null does not fire it.
        /// </summary>
        public uscCALTARIX_Fechamento_Parametros()
        {
            InitializeComponent();

            caltarixFiltro_Filial.CALTARIX_Controle_SearchLookUpEdit.EditValueChanged += (s, e) =>
            {
                // Loading sets the branch itself, which fires this handler. The guard stops a
                // second connection and a second series reload; Carregar reloads the series on its
                // own.
                if (myPreenchendo) { return; }

                // Declared outside try so finally can close it. If the constructor throws, it
                // stays null and finally skips Fechar.
                ConexaoSqlClient conexao = null;

                try
                {
                    conexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

                    // A new branch rebuilds the series list and clears the selection, so the user
                    // must pick the series again.
                    Carregar_Series(conexao);
                }
                catch (Exception ex) { Util.Erros.Processar_Erro(ex); }
                finally
                {
                    // When the connection was never built, the null-conditional yields null, which
                    // is not Open, so no close is attempted.
                    if (conexao?.Estado_Conexao == System.Data.ConnectionState.Open)
                    {
                        conexao.Fechar();
                    }
                }
            };
        }

        /// <summary>
        /// Selects the entry whose key matches sChave after trimming. A blank key selects the first
        /// entry.
        /// </summary>
        public static void Posicionar_Combo(DevExpress.XtraEditors.ComboBoxEdit objCombo, string sChave)
        {
            // An empty key selects the first entry, not none. An empty list leaves the index at
            // -1.
            if (string.IsNullOrWhiteSpace(sChave))
            {
                // For example, a combo with three items and a blank key gets index 0, and a combo
                // with no items gets -1.
                objCombo.SelectedIndex = objCombo.Properties.Items.Count > 0 ? 0 : -1;

                return;
            }

            // Trimming lets a saved key such as " 7 " match an item keyed "7".
            objCombo.CALTARIX_Posicionar_Item(sChave.Trim());
        }

        /// <summary>
        /// Returns the selected key, or an empty string when nothing is selected or the "-1" entry
        /// is chosen.
        /// </summary>
        public static string Pegar_Combo(DevExpress.XtraEditors.ComboBoxEdit objCombo)
        {
            // A key of "-1" is treated as no choice and saved as an empty string. Posicionar_Combo
            // maps an empty key back to index 0, so the round trip holds only while the "-1" entry
            // is first in the list.
            if (objCombo.SelectedIndex < 0 || objCombo.CALTARIX_Pegar_Item().Chave == "-1") { return string.Empty; }

            // The key is returned as stored in the item, without trimming.
            return objCombo.CALTARIX_Pegar_Item().Chave;
        }

        /// <summary>
        /// Shows the product with key sProduto, loaded through objConexao.
        /// </summary>
        public static void Posicionar_Produto(CALTARIXFiltro_Produto_Persistencia_Single objFiltro, string sProduto, ConexaoSqlClient objConexao)
        {
            // The filter is cleared first, so an empty key or a product that fails to load leaves
            // it empty rather than showing the previous product.
            objFiltro.Limpar();

            // A key of only spaces counts as empty, so the filter stays cleared.
            if (string.IsNullOrWhiteSpace(sProduto)) { return; }

            // The product is read through the caller's connection, so Carregar must call this
            // while its connection is still open. It closes that connection only in finally.
            var produto = new clsProduto(Util.Sessao.Sessao_Atual, objConexao);

            // The key is set before the ID-mode load, which looks the product up by this value.
            produto.Pkey = sProduto;

            // If loading fails, the filter stays empty and the next save writes an empty product.
            if (produto.Carregar_Para_Persistencia(ClasseBase.eCarregar_Persistencia_Por.ID))
            {
                objFiltro.CALTARIX_Produto = produto;
            }
        }

        /// <summary>
        /// Rebuilds the series list for the branch currently in caltarixFiltro_Filial. The caller
        /// supplies the connection and closes it.
        /// </summary>
        private void Carregar_Series(ConexaoSqlClient objConexao)
        {
            comboBoxEdit_Serie.Properties.Items.Clear();
            // The index is reset together with the items, so a series from the previous branch
            // cannot stay selected. With no branch the list stays empty and the saved series
            // becomes empty.
            comboBoxEdit_Serie.SelectedIndex = -1;

            if (caltarixFiltro_Filial.Filial != null)
            {
                comboBoxEdit_Serie.CALTARIX_Carregar_Serie_Fiscal(objConexao, caltarixFiltro_Filial.Filial, true, "<NÃO DEFINIDO>");
            }
        }

        /// <summary>
        /// Each call rereads the record and resets every editor from it, so any unsaved edits on
        /// screen are discarded.
        /// </summary>
        public void Carregar()
        {
            ConexaoSqlClient conexao = null;

            try
            {
                // Starts the busy state. Descansar in finally ends it on every path.
                Util.Trabalho.Iniciar(true);

                // This is set before any filter is assigned and cleared in finally, so a failed
                // load cannot leave the branch handler muted.
                myPreenchendo = true;

                conexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

                // The connection is attached only for this call and detached in finally, so
                // myCadastro never keeps a closed connection.
                myCadastro.Conexao = conexao;

                // Fills myCadastro.Parametro, which every step below reads.
                var ex = myCadastro.Carregar();

                // Carregar reports failure by returning the exception rather than throwing it.
                // Rethrowing sends it to the catch below, which ends the busy state and shows the
                // error.
                if (ex != null) { throw ex; }

                // The lookup lists are filled only on the first call. Later calls only reposition
                // the saved values.
                if (!myCarregado)
                {
                    // CALTARIX_Permitir_Opcao_Todos is set to false on each lookup before its
                    // CALTARIX_Carregar call, although the designer had set it to true on the
                    // movement type and chart of accounts filters.
                    caltarixFiltro_Filial.CALTARIX_Permitir_Opcao_Todos = false;
                    caltarixFiltro_Filial.CALTARIX_Carregar(conexao);

                    caltarixFiltro_Tipo_Movimento.CALTARIX_Permitir_Opcao_Todos = false;
                    caltarixFiltro_Tipo_Movimento.CALTARIX_Permitir_Opcao_Buscar = true;
                    // These filters must be set before CALTARIX_Carregar, because they shape the
                    // list it loads.
                    caltarixFiltro_Tipo_Movimento.CALTARIX_Filtros.Gera_Nota = eMV_Boolean.Sim;
                    caltarixFiltro_Tipo_Movimento.CALTARIX_Filtros.Movimento_Inclusao_Manual_Nota = eMV_Boolean.Sim;
                    caltarixFiltro_Tipo_Movimento.CALTARIX_Carregar(conexao, false);

                    caltarixFiltro_Vendedor.CALTARIX_Permitir_Opcao_Todos = false;
                    caltarixFiltro_Vendedor.CALTARIX_Carregar(conexao, eLoadType.Apenas_Ativos);

                    caltarixFiltro_Conta_Boleto.CALTARIX_Permitir_Opcao_Todos = false;
                    caltarixFiltro_Conta_Boleto.CALTARIX_Carregar(conexao, eTipo_Conta.Corrente, null);

                    comboBoxEdit_Tipo_Pagamento.CALTARIX_Carregar_Tipo_Pagamento(conexao, clsTipo_Pagamento.eCarregar_Uso.Receber, true, "<NÃO DEFINIDO>", false);
                    comboBoxEdit_Cod_Emissao.CALTARIX_Carregar_Movimento_Financeiro(conexao, new clsTipo_Movimento_Financeiro.FT
                    {
                        Mov_de_Emissao = clsTipo_Movimento_Financeiro.FT.eTp.Sim
                    },
                    true, "<NÃO DEFINIDO>");

                    caltarixFiltro_Plano_Contas.CALTARIX_Permitir_Opcao_Todos = false;
                    caltarixFiltro_Plano_Contas.CALTARIX_Carregar(conexao, eList_Restricao.Receber);

                    // The "##0" mask allows at most three digits.
                    textEdit_Dia_Vencimento.CALTARIX_Ajustar_Campo_Numerico(true, "##0");

                    // The names in Variaveis are joined with ", ". For example, two names A and B
                    // produce "…nota: A, B".
                    labelControl_Variaveis.Text = "Variáveis aceitas no texto da nota: " + string.Join(", ", Cadastro_Fechamento_Parametro.Variaveis);

                    // Set only after every loader has returned. If one throws, this stays false
                    // and the next Carregar loads all the lists again.
                    myCarregado = true;
                }

                // If no branch is saved, the logged-on branch is shown. Saving then stores it.
                if (string.IsNullOrWhiteSpace(myCadastro.Parametro.Filial))
                {
                    caltarixFiltro_Filial.Filial = Util.Logon.Filial_Atual;
                }
                else
                {
                    // Only the saved ID is carried. Salvar reads back just .ID, so that is enough
                    // for the value to round-trip. The same holds for movement type (Pkey),
                    // seller, account and chart of accounts below.
                    caltarixFiltro_Filial.Filial = new clsFilial() { ID = myCadastro.Parametro.Filial };
                }

                // This call is needed because the branch handler is muted while myPreenchendo is
                // true. It must come after the branch is set and before the saved series is
                // positioned, or that series will not be in the list.
                Carregar_Series(conexao);

                // Runs after Carregar_Series, so the saved series is looked up in the list of the
                // branch just shown.
                Posicionar_Combo(comboBoxEdit_Serie, myCadastro.Parametro.Serie);

                if (string.IsNullOrWhiteSpace(myCadastro.Parametro.Tipo_Movimento))
                {
                    caltarixFiltro_Tipo_Movimento.CALTARIX_Limpar();
                }
                else
                {
                    caltarixFiltro_Tipo_Movimento.CALTARIX_Tipo_Movimento = new clsTipo_Movimento() { Pkey = myCadastro.Parametro.Tipo_Movimento };
                }

                if (string.IsNullOrWhiteSpace(myCadastro.Parametro.Vendedor))
                {
                    caltarixFiltro_Vendedor.CALTARIX_Limpar();
                }
                else
                {
                    caltarixFiltro_Vendedor.CALTARIX_Vendedor = new clsVendedor() { ID = myCadastro.Parametro.Vendedor };
                }

                // Reuses this method's open connection to load the product.
                Posicionar_Produto(caltarixFiltro_Produto, myCadastro.Parametro.Produto, conexao);

                // A Conta_Boleto_ID of 0 means no account. Salvar writes 0 back when the filter is
                // empty.
                if (myCadastro.Parametro.Conta_Boleto_ID == 0)
                {
                    caltarixFiltro_Conta_Boleto.CALTARIX_Limpar();
                }
                else
                {
                    caltarixFiltro_Conta_Boleto.Conta_Bancaria = new clsConta_Bancaria(Util.Sessao.Sessao_Atual) { ID = myCadastro.Parametro.Conta_Boleto_ID };
                }

                // A blank saved key selects the first entry through Posicionar_Combo, not an empty
                // selection.
                Posicionar_Combo(comboBoxEdit_Tipo_Pagamento, myCadastro.Parametro.Tipo_Pagamento);
                Posicionar_Combo(comboBoxEdit_Cod_Emissao, myCadastro.Parametro.Codigo_Emissao);

                if (string.IsNullOrWhiteSpace(myCadastro.Parametro.Plano_Contas))
                {
                    caltarixFiltro_Plano_Contas.CALTARIX_Limpar();
                }
                else
                {
                    caltarixFiltro_Plano_Contas.Conta_Fluxo_Caixa = new clsConta_Fluxo_Caixa(Util.Sessao.Sessao_Atual) { ID = myCadastro.Parametro.Plano_Contas };
                }

                // Salvar reads this value back with CALTARIX_ToInt32.
                textEdit_Dia_Vencimento.EditValue = myCadastro.Parametro.Dia_Vencimento;
                textEdit_Texto_Nota.Text = myCadastro.Parametro.Texto_Nota;
                textEdit_Pasta_Exportacao.Text = myCadastro.Parametro.Pasta_Exportacao;
            }
            catch (Exception ex) { Util.Trabalho.Descansar(); Util.Erros.Processar_Erro(ex); }
            finally
            {
                // Cleared only after every editor is set, so later branch changes made by the user
                // fire the handler and rebuild the series.
                myPreenchendo = false;

                Util.Trabalho.Descansar();

                if (conexao?.Estado_Conexao == System.Data.ConnectionState.Open)
                {
                    conexao.Fechar();
                }

                // Runs whether or not the load failed, so myCadastro holds no connection between
                // calls.
                myCadastro.Conexao = null;
            }
        }

        /// <summary>
        /// In this control it runs only from the Save button added by Criar_Ribbon. It does not
        /// reload the screen after writing.
        /// </summary>
        private void Salvar()
        {
            // Screen values are copied into Parametro before connecting. If Gravar fails,
            // Parametro still holds the unsaved screen values.
            myCadastro.Parametro.Filial = caltarixFiltro_Filial.Filial == null ? string.Empty : caltarixFiltro_Filial.Filial.ID;
            // An empty editor is stored as "", or as 0 for the account, which are the values
            // Carregar treats as unset, so a cleared field comes back cleared after a reload. The
            // branch is the exception: a blank branch reloads as the logged-on branch.
            myCadastro.Parametro.Serie = Pegar_Combo(comboBoxEdit_Serie);
            myCadastro.Parametro.Tipo_Movimento = caltarixFiltro_Tipo_Movimento.CALTARIX_Tipo_Movimento == null ? string.Empty : caltarixFiltro_Tipo_Movimento.CALTARIX_Tipo_Movimento.Pkey;
            myCadastro.Parametro.Vendedor = caltarixFiltro_Vendedor.CALTARIX_Vendedor == null ? string.Empty : caltarixFiltro_Vendedor.CALTARIX_Vendedor.ID;
            myCadastro.Parametro.Produto = caltarixFiltro_Produto.CALTARIX_Produto == null ? string.Empty : caltarixFiltro_Produto.CALTARIX_Produto.Pkey;
            myCadastro.Parametro.Conta_Boleto_ID = caltarixFiltro_Conta_Boleto.Conta_Bancaria == null ? 0 : caltarixFiltro_Conta_Boleto.Conta_Bancaria.ID;
            myCadastro.Parametro.Tipo_Pagamento = Pegar_Combo(comboBoxEdit_Tipo_Pagamento);
            myCadastro.Parametro.Codigo_Emissao = Pegar_Combo(comboBoxEdit_Cod_Emissao);
            myCadastro.Parametro.Plano_Contas = caltarixFiltro_Plano_Contas.Conta_Fluxo_Caixa == null ? string.Empty : caltarixFiltro_Plano_Contas.Conta_Fluxo_Caixa.ID;
            // Converts the masked text to an integer for Parametro.
            myCadastro.Parametro.Dia_Vencimento = textEdit_Dia_Vencimento.CALTARIX_ToInt32();
            // Leading and trailing spaces are dropped, so "  abc " is saved as "abc".
            myCadastro.Parametro.Texto_Nota = textEdit_Texto_Nota.Text.Trim();
            myCadastro.Parametro.Pasta_Exportacao = textEdit_Pasta_Exportacao.Text.Trim();

            ConexaoSqlClient conexao = null;
            // Holds both a returned and a thrown error, so a single check after finally reports
            // either one.
            Exception ex = null;

            try
            {
                Util.Trabalho.Iniciar(true);

                // Built inside try, so a failure to connect is caught into ex like any Gravar
                // error.
                conexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

                myCadastro.Conexao = conexao;

                // Gravar also returns its error instead of throwing. Returned and thrown errors
                // are shown only after the busy state ends and the connection is closed.
                ex = myCadastro.Gravar();
            }
            catch (Exception exc) { ex = exc; }
            finally
            {
                Util.Trabalho.Descansar();

                if (conexao?.Estado_Conexao == System.Data.ConnectionState.Open)
                {
                    conexao.Fechar();
                }

                // Detached after closing, matching Carregar, so myCadastro holds no connection
                // between calls.
                myCadastro.Conexao = null;
            }

            // The return skips the success message whenever any error was reported.
            if (ex != null) { Util.Erros.Processar_Erro(ex); return; }

            // This message is shown only when neither Gravar nor the connection failed.
            Util.Mensagem.Exibir_Informacao("Parâmetros gravados.");
        }

        /// <summary>
        /// Adds a Principal group with a Save button bound to Salvar and a Fechar group with a
        /// close button. Each call creates new groups on the given page.
        /// </summary>
        public void Criar_Ribbon(DevExpress.XtraBars.Ribbon.RibbonPage objRibbonPage)
        {
            var e = objRibbonPage.CALTARIX_Criar_Grupo("Principal", "ribbonPageGroup_Principal");
            e.Tag = "##";

            e.CALTARIX_Criar_Botao("Salvar", "barButtonItem_Salvar_Parametros",
                CALTARIX.Resources.Icones_16.Vazio, CALTARIX.Resources.Icones_32.Vazio, null, true, false).ItemClick += (@s, a) => Salvar();

            var h = objRibbonPage.CALTARIX_Criar_Grupo("Fechar", "ribbonPageGroup_Fechar");
            h.Tag = "##";

            // ParentForm is read at click time, so the control must sit inside a form when Close
            // is clicked.
            h.CALTARIX_Criar_Botao_Fechar(null, true, false).ItemClick += (s, a) => ParentForm.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            // The base call runs whether or not disposing is true.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays the editors out as 24-pixel rows in a 637-wide column: Filial at y 0, Serie at 24,
        /// and so on to Texto_Nota at 240. The variables label follows at 264 (17 high) and the
        /// export folder at 281. emptySpaceItem1 fills the right side from x 637 with width 259,
        /// and 637 + 259 = 896, the 900-pixel width less 2 + 2 of Root padding. emptySpaceItem3
        /// fills the rows below, from 305 to 416.
        /// </summary>
        private void InitializeComponent()
        {
            this.layoutControl_Principal = new DevExpress.XtraLayout.LayoutControl();
            this.caltarixFiltro_Filial = new CALTARIXFiltro_Filial_searchLookUpEdit();
            this.comboBoxEdit_Serie = new DevExpress.XtraEditors.ComboBoxEdit();
            this.caltarixFiltro_Tipo_Movimento = new CALTARIXFiltro_Tipo_Movimento_searchLookUpEdit();
            this.caltarixFiltro_Vendedor = new CALTARIXFiltro_Vendedor_searchLookUpEdit();
            this.caltarixFiltro_Produto = new CALTARIXFiltro_Produto_Persistencia_Single();
            this.caltarixFiltro_Conta_Boleto = new CALTARIXFiltro_Conta_Corrente_searchLookUpEdit();
            this.comboBoxEdit_Tipo_Pagamento = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxEdit_Cod_Emissao = new DevExpress.XtraEditors.ComboBoxEdit();
            this.caltarixFiltro_Plano_Contas = new CALTARIXFiltro_Plano_Contas_searchLookUpEdit();
            this.textEdit_Dia_Vencimento = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Texto_Nota = new DevExpress.XtraEditors.TextEdit();
            this.labelControl_Variaveis = new DevExpress.XtraEditors.LabelControl();
            this.textEdit_Pasta_Exportacao = new DevExpress.XtraEditors.TextEdit();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_Filial = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Variaveis = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem_Serie = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Tipo_Movimento = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Vendedor = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Produto = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Conta_Boleto = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Tipo_Pagamento = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Cod_Emissao = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Plano_Contas = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Dia_Vencimento = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Texto_Nota = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem_Pasta_Exportacao = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Principal)).BeginInit();
            this.layoutControl_Principal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Serie.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Tipo_Pagamento.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Cod_Emissao.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Dia_Vencimento.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Texto_Nota.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Pasta_Exportacao.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Filial)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Variaveis)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Serie)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Tipo_Movimento)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Vendedor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Produto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Conta_Boleto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Tipo_Pagamento)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Cod_Emissao)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Plano_Contas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Dia_Vencimento)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Texto_Nota)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Pasta_Exportacao)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl_Principal
            // 
            this.layoutControl_Principal.Controls.Add(this.caltarixFiltro_Filial);
            this.layoutControl_Principal.Controls.Add(this.comboBoxEdit_Serie);
            this.layoutControl_Principal.Controls.Add(this.caltarixFiltro_Tipo_Movimento);
            this.layoutControl_Principal.Controls.Add(this.caltarixFiltro_Vendedor);
            this.layoutControl_Principal.Controls.Add(this.caltarixFiltro_Produto);
            this.layoutControl_Principal.Controls.Add(this.caltarixFiltro_Conta_Boleto);
            this.layoutControl_Principal.Controls.Add(this.comboBoxEdit_Tipo_Pagamento);
            this.layoutControl_Principal.Controls.Add(this.comboBoxEdit_Cod_Emissao);
            this.layoutControl_Principal.Controls.Add(this.caltarixFiltro_Plano_Contas);
            this.layoutControl_Principal.Controls.Add(this.textEdit_Dia_Vencimento);
            this.layoutControl_Principal.Controls.Add(this.textEdit_Texto_Nota);
            this.layoutControl_Principal.Controls.Add(this.labelControl_Variaveis);
            this.layoutControl_Principal.Controls.Add(this.textEdit_Pasta_Exportacao);
            this.layoutControl_Principal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl_Principal.Location = new System.Drawing.Point(0, 0);
            this.layoutControl_Principal.Name = "layoutControl_Principal";
            this.layoutControl_Principal.Root = this.Root;
            this.layoutControl_Principal.Size = new System.Drawing.Size(900, 420);
            this.layoutControl_Principal.TabIndex = 0;
            this.layoutControl_Principal.Text = "layoutControl1";
            // 
            // caltarixFiltro_Filial
            // 
            this.caltarixFiltro_Filial.Filial = null;
            this.caltarixFiltro_Filial.Location = new System.Drawing.Point(112, 4);
            this.caltarixFiltro_Filial.Margin = new System.Windows.Forms.Padding(2);
            this.caltarixFiltro_Filial.Name = "caltarixFiltro_Filial";
            this.caltarixFiltro_Filial.Size = new System.Drawing.Size(525, 20);
            this.caltarixFiltro_Filial.TabIndex = 0;
            // 
            // comboBoxEdit_Serie
            // 
            this.comboBoxEdit_Serie.Location = new System.Drawing.Point(112, 28);
            this.comboBoxEdit_Serie.Name = "comboBoxEdit_Serie";
            this.comboBoxEdit_Serie.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_Serie.Size = new System.Drawing.Size(525, 20);
            this.comboBoxEdit_Serie.StyleController = this.layoutControl_Principal;
            this.comboBoxEdit_Serie.TabIndex = 1;
            // 
            // caltarixFiltro_Tipo_Movimento
            // 
            this.caltarixFiltro_Tipo_Movimento.CALTARIX_Opcao_Selecionada = CALTARIXFiltro_Tipo_Movimento_searchLookUpEdit.eOpcao_Selecionada.Movimentos_Todos;
            this.caltarixFiltro_Tipo_Movimento.CALTARIX_Permitir_Opcao_Buscar = true;
            this.caltarixFiltro_Tipo_Movimento.CALTARIX_Permitir_Opcao_Todos = true;
            this.caltarixFiltro_Tipo_Movimento.CALTARIX_ReadOnly = false;
            this.caltarixFiltro_Tipo_Movimento.CALTARIX_Tipo_Movimento = null;
            this.caltarixFiltro_Tipo_Movimento.Location = new System.Drawing.Point(112, 52);
            this.caltarixFiltro_Tipo_Movimento.Margin = new System.Windows.Forms.Padding(2);
            this.caltarixFiltro_Tipo_Movimento.Name = "caltarixFiltro_Tipo_Movimento";
            this.caltarixFiltro_Tipo_Movimento.Size = new System.Drawing.Size(525, 20);
            this.caltarixFiltro_Tipo_Movimento.TabIndex = 2;
            // 
            // caltarixFiltro_Vendedor
            // 
            this.caltarixFiltro_Vendedor.CALTARIX_Vendedor = null;
            this.caltarixFiltro_Vendedor.Location = new System.Drawing.Point(112, 76);
            this.caltarixFiltro_Vendedor.Margin = new System.Windows.Forms.Padding(2);
            this.caltarixFiltro_Vendedor.Name = "caltarixFiltro_Vendedor";
            this.caltarixFiltro_Vendedor.Size = new System.Drawing.Size(525, 20);
            this.caltarixFiltro_Vendedor.TabIndex = 3;
            // 
            // caltarixFiltro_Produto
            // 
            this.caltarixFiltro_Produto.CALTARIX_Produto = null;
            this.caltarixFiltro_Produto.CALTARIX_ReadOnly = false;
            this.caltarixFiltro_Produto.Location = new System.Drawing.Point(112, 100);
            this.caltarixFiltro_Produto.Name = "caltarixFiltro_Produto";
            this.caltarixFiltro_Produto.Size = new System.Drawing.Size(525, 20);
            this.caltarixFiltro_Produto.TabIndex = 4;
            // 
            // caltarixFiltro_Conta_Boleto
            // 
            this.caltarixFiltro_Conta_Boleto.Conta_Bancaria = null;
            this.caltarixFiltro_Conta_Boleto.Location = new System.Drawing.Point(112, 124);
            this.caltarixFiltro_Conta_Boleto.Margin = new System.Windows.Forms.Padding(2);
            this.caltarixFiltro_Conta_Boleto.Name = "caltarixFiltro_Conta_Boleto";
            this.caltarixFiltro_Conta_Boleto.Size = new System.Drawing.Size(525, 20);
            this.caltarixFiltro_Conta_Boleto.TabIndex = 5;
            // 
            // comboBoxEdit_Tipo_Pagamento
            // 
            this.comboBoxEdit_Tipo_Pagamento.Location = new System.Drawing.Point(112, 148);
            this.comboBoxEdit_Tipo_Pagamento.Name = "comboBoxEdit_Tipo_Pagamento";
            this.comboBoxEdit_Tipo_Pagamento.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_Tipo_Pagamento.Size = new System.Drawing.Size(525, 20);
            this.comboBoxEdit_Tipo_Pagamento.StyleController = this.layoutControl_Principal;
            this.comboBoxEdit_Tipo_Pagamento.TabIndex = 6;
            // 
            // comboBoxEdit_Cod_Emissao
            // 
            this.comboBoxEdit_Cod_Emissao.Location = new System.Drawing.Point(112, 172);
            this.comboBoxEdit_Cod_Emissao.Name = "comboBoxEdit_Cod_Emissao";
            this.comboBoxEdit_Cod_Emissao.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_Cod_Emissao.Size = new System.Drawing.Size(525, 20);
            this.comboBoxEdit_Cod_Emissao.StyleController = this.layoutControl_Principal;
            this.comboBoxEdit_Cod_Emissao.TabIndex = 10;
            // 
            // caltarixFiltro_Plano_Contas
            // 
            this.caltarixFiltro_Plano_Contas.Conta_Fluxo_Caixa = null;
            this.caltarixFiltro_Plano_Contas.CALTARIX_Permitir_Opcao_Todos = true;
            this.caltarixFiltro_Plano_Contas.Location = new System.Drawing.Point(112, 196);
            this.caltarixFiltro_Plano_Contas.Margin = new System.Windows.Forms.Padding(2);
            this.caltarixFiltro_Plano_Contas.Name = "caltarixFiltro_Plano_Contas";
            this.caltarixFiltro_Plano_Contas.Size = new System.Drawing.Size(525, 20);
            this.caltarixFiltro_Plano_Contas.TabIndex = 11;
            // 
            // textEdit_Dia_Vencimento
            // 
            this.textEdit_Dia_Vencimento.Location = new System.Drawing.Point(112, 220);
            this.textEdit_Dia_Vencimento.Name = "textEdit_Dia_Vencimento";
            this.textEdit_Dia_Vencimento.Size = new System.Drawing.Size(100, 20);
            this.textEdit_Dia_Vencimento.StyleController = this.layoutControl_Principal;
            this.textEdit_Dia_Vencimento.TabIndex = 7;
            // 
            // textEdit_Texto_Nota
            // 
            this.textEdit_Texto_Nota.Location = new System.Drawing.Point(112, 244);
            this.textEdit_Texto_Nota.Name = "textEdit_Texto_Nota";
            this.textEdit_Texto_Nota.Properties.MaxLength = 240;
            this.textEdit_Texto_Nota.Size = new System.Drawing.Size(525, 20);
            this.textEdit_Texto_Nota.StyleController = this.layoutControl_Principal;
            this.textEdit_Texto_Nota.TabIndex = 8;
            // 
            // labelControl_Variaveis
            // 
            this.labelControl_Variaveis.Location = new System.Drawing.Point(4, 268);
            this.labelControl_Variaveis.Name = "labelControl_Variaveis";
            this.labelControl_Variaveis.Size = new System.Drawing.Size(892, 13);
            this.labelControl_Variaveis.StyleController = this.layoutControl_Principal;
            this.labelControl_Variaveis.TabIndex = 9;
            // 
            // textEdit_Pasta_Exportacao
            // 
            this.textEdit_Pasta_Exportacao.Location = new System.Drawing.Point(112, 285);
            this.textEdit_Pasta_Exportacao.Name = "textEdit_Pasta_Exportacao";
            this.textEdit_Pasta_Exportacao.Properties.MaxLength = 260;
            this.textEdit_Pasta_Exportacao.Size = new System.Drawing.Size(525, 20);
            this.textEdit_Pasta_Exportacao.StyleController = this.layoutControl_Principal;
            this.textEdit_Pasta_Exportacao.TabIndex = 12;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Filial,
            this.layoutControlItem_Variaveis,
            this.emptySpaceItem1,
            this.layoutControlItem_Serie,
            this.layoutControlItem_Tipo_Movimento,
            this.layoutControlItem_Vendedor,
            this.layoutControlItem_Produto,
            this.layoutControlItem_Conta_Boleto,
            this.layoutControlItem_Tipo_Pagamento,
            this.layoutControlItem_Cod_Emissao,
            this.layoutControlItem_Plano_Contas,
            this.layoutControlItem_Dia_Vencimento,
            this.layoutControlItem_Texto_Nota,
            this.emptySpaceItem3,
            this.emptySpaceItem2,
            this.layoutControlItem_Pasta_Exportacao});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.Root.Size = new System.Drawing.Size(900, 420);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem_Filial
            // 
            this.layoutControlItem_Filial.Control = this.caltarixFiltro_Filial;
            this.layoutControlItem_Filial.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Filial.MaxSize = new System.Drawing.Size(637, 24);
            this.layoutControlItem_Filial.MinSize = new System.Drawing.Size(637, 24);
            this.layoutControlItem_Filial.Name = "layoutControlItem_Filial";
            this.layoutControlItem_Filial.Size = new System.Drawing.Size(637, 24);
            this.layoutControlItem_Filial.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Filial.Text = "Filial:";
            this.layoutControlItem_Filial.TextSize = new System.Drawing.Size(96, 13);
            // 
            // layoutControlItem_Variaveis
            // 
            this.layoutControlItem_Variaveis.Control = this.labelControl_Variaveis;
            this.layoutControlItem_Variaveis.Location = new System.Drawing.Point(0, 264);
            this.layoutControlItem_Variaveis.Name = "layoutControlItem_Variaveis";
            this.layoutControlItem_Variaveis.Size = new System.Drawing.Size(896, 17);
            this.layoutControlItem_Variaveis.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.Location = new System.Drawing.Point(637, 0);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(259, 264);
            // 
            // layoutControlItem_Serie
            // 
            this.layoutControlItem_Serie.Control = this.comboBoxEdit_Serie;
            this.layoutControlItem_Serie.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem_Serie.Name = "layoutControlItem_Serie";
            this.layoutControlItem_Serie.Size = new System.Drawing.Size(637, 24);
            this.layoutControlItem_Serie.Text = "Série Fiscal:";
            this.layoutControlItem_Serie.TextSize = new System.Drawing.Size(96, 13);
            // 
            // layoutControlItem_Tipo_Movimento
            // 
            this.layoutControlItem_Tipo_Movimento.Control = this.caltarixFiltro_Tipo_Movimento;
            this.layoutControlItem_Tipo_Movimento.Location = new System.Drawing.Point(0, 48);
            this.layoutControlItem_Tipo_Movimento.MaxSize = new System.Drawing.Size(0, 24);
            this.layoutControlItem_Tipo_Movimento.MinSize = new System.Drawing.Size(212, 24);
            this.layoutControlItem_Tipo_Movimento.Name = "layoutControlItem_Tipo_Movimento";
            this.layoutControlItem_Tipo_Movimento.Size = new System.Drawing.Size(637, 24);
            this.layoutControlItem_Tipo_Movimento.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Tipo_Movimento.Text = "Tipo de Movimento:";
            this.layoutControlItem_Tipo_Movimento.TextSize = new System.Drawing.Size(96, 13);
            // 
            // layoutControlItem_Vendedor
            // 
            this.layoutControlItem_Vendedor.Control = this.caltarixFiltro_Vendedor;
            this.layoutControlItem_Vendedor.Location = new System.Drawing.Point(0, 72);
            this.layoutControlItem_Vendedor.MaxSize = new System.Drawing.Size(0, 24);
            this.layoutControlItem_Vendedor.MinSize = new System.Drawing.Size(212, 24);
            this.layoutControlItem_Vendedor.Name = "layoutControlItem_Vendedor";
            this.layoutControlItem_Vendedor.Size = new System.Drawing.Size(637, 24);
            this.layoutControlItem_Vendedor.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Vendedor.Text = "Vendedor:";
            this.layoutControlItem_Vendedor.TextSize = new System.Drawing.Size(96, 13);
            // 
            // layoutControlItem_Produto
            // 
            this.layoutControlItem_Produto.Control = this.caltarixFiltro_Produto;
            this.layoutControlItem_Produto.Location = new System.Drawing.Point(0, 96);
            this.layoutControlItem_Produto.MaxSize = new System.Drawing.Size(0, 24);
            this.layoutControlItem_Produto.MinSize = new System.Drawing.Size(212, 24);
            this.layoutControlItem_Produto.Name = "layoutControlItem_Produto";
            this.layoutControlItem_Produto.Size = new System.Drawing.Size(637, 24);
            this.layoutControlItem_Produto.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Produto.Text = "Produto:";
            this.layoutControlItem_Produto.TextSize = new System.Drawing.Size(96, 13);
            // 
            // layoutControlItem_Conta_Boleto
            // 
            this.layoutControlItem_Conta_Boleto.Control = this.caltarixFiltro_Conta_Boleto;
            this.layoutControlItem_Conta_Boleto.Location = new System.Drawing.Point(0, 120);
            this.layoutControlItem_Conta_Boleto.MaxSize = new System.Drawing.Size(0, 24);
            this.layoutControlItem_Conta_Boleto.MinSize = new System.Drawing.Size(212, 24);
            this.layoutControlItem_Conta_Boleto.Name = "layoutControlItem_Conta_Boleto";
            this.layoutControlItem_Conta_Boleto.Size = new System.Drawing.Size(637, 24);
            this.layoutControlItem_Conta_Boleto.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Conta_Boleto.Text = "Conta do Boleto:";
            this.layoutControlItem_Conta_Boleto.TextSize = new System.Drawing.Size(96, 13);
            // 
            // layoutControlItem_Tipo_Pagamento
            // 
            this.layoutControlItem_Tipo_Pagamento.Control = this.comboBoxEdit_Tipo_Pagamento;
            this.layoutControlItem_Tipo_Pagamento.Location = new System.Drawing.Point(0, 144);
            this.layoutControlItem_Tipo_Pagamento.MaxSize = new System.Drawing.Size(0, 24);
            this.layoutControlItem_Tipo_Pagamento.MinSize = new System.Drawing.Size(162, 24);
            this.layoutControlItem_Tipo_Pagamento.Name = "layoutControlItem_Tipo_Pagamento";
            this.layoutControlItem_Tipo_Pagamento.Size = new System.Drawing.Size(637, 24);
            this.layoutControlItem_Tipo_Pagamento.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Tipo_Pagamento.Text = "Tipo de Pagamento:";
            this.layoutControlItem_Tipo_Pagamento.TextSize = new System.Drawing.Size(96, 13);
            // 
            // layoutControlItem_Cod_Emissao
            // 
            this.layoutControlItem_Cod_Emissao.Control = this.comboBoxEdit_Cod_Emissao;
            this.layoutControlItem_Cod_Emissao.Location = new System.Drawing.Point(0, 168);
            this.layoutControlItem_Cod_Emissao.Name = "layoutControlItem_Cod_Emissao";
            this.layoutControlItem_Cod_Emissao.Size = new System.Drawing.Size(637, 24);
            this.layoutControlItem_Cod_Emissao.Text = "Código de Emissão:";
            this.layoutControlItem_Cod_Emissao.TextSize = new System.Drawing.Size(96, 13);
            // 
            // layoutControlItem_Plano_Contas
            // 
            this.layoutControlItem_Plano_Contas.Control = this.caltarixFiltro_Plano_Contas;
            this.layoutControlItem_Plano_Contas.Location = new System.Drawing.Point(0, 192);
            this.layoutControlItem_Plano_Contas.MaxSize = new System.Drawing.Size(0, 24);
            this.layoutControlItem_Plano_Contas.MinSize = new System.Drawing.Size(212, 24);
            this.layoutControlItem_Plano_Contas.Name = "layoutControlItem_Plano_Contas";
            this.layoutControlItem_Plano_Contas.Size = new System.Drawing.Size(637, 24);
            this.layoutControlItem_Plano_Contas.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Plano_Contas.Text = "Plano de Contas:";
            this.layoutControlItem_Plano_Contas.TextSize = new System.Drawing.Size(96, 13);
            // 
            // layoutControlItem_Dia_Vencimento
            // 
            this.layoutControlItem_Dia_Vencimento.Control = this.textEdit_Dia_Vencimento;
            this.layoutControlItem_Dia_Vencimento.Location = new System.Drawing.Point(0, 216);
            this.layoutControlItem_Dia_Vencimento.MaxSize = new System.Drawing.Size(212, 24);
            this.layoutControlItem_Dia_Vencimento.MinSize = new System.Drawing.Size(212, 24);
            this.layoutControlItem_Dia_Vencimento.Name = "layoutControlItem_Dia_Vencimento";
            this.layoutControlItem_Dia_Vencimento.Size = new System.Drawing.Size(212, 24);
            this.layoutControlItem_Dia_Vencimento.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Dia_Vencimento.Text = "Dia de Vencimento:";
            this.layoutControlItem_Dia_Vencimento.TextSize = new System.Drawing.Size(96, 13);
            // 
            // layoutControlItem_Texto_Nota
            // 
            this.layoutControlItem_Texto_Nota.Control = this.textEdit_Texto_Nota;
            this.layoutControlItem_Texto_Nota.Location = new System.Drawing.Point(0, 240);
            this.layoutControlItem_Texto_Nota.Name = "layoutControlItem_Texto_Nota";
            this.layoutControlItem_Texto_Nota.Size = new System.Drawing.Size(637, 24);
            this.layoutControlItem_Texto_Nota.Text = "Texto da Nota:";
            this.layoutControlItem_Texto_Nota.TextSize = new System.Drawing.Size(96, 13);
            // 
            // emptySpaceItem3
            // 
            this.emptySpaceItem3.Location = new System.Drawing.Point(0, 305);
            this.emptySpaceItem3.Name = "emptySpaceItem3";
            this.emptySpaceItem3.Size = new System.Drawing.Size(896, 111);
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.Location = new System.Drawing.Point(212, 216);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(425, 24);
            // 
            // layoutControlItem_Pasta_Exportacao
            // 
            this.layoutControlItem_Pasta_Exportacao.Control = this.textEdit_Pasta_Exportacao;
            this.layoutControlItem_Pasta_Exportacao.Location = new System.Drawing.Point(0, 281);
            this.layoutControlItem_Pasta_Exportacao.Name = "layoutControlItem_Pasta_Exportacao";
            this.layoutControlItem_Pasta_Exportacao.Size = new System.Drawing.Size(896, 24);
            this.layoutControlItem_Pasta_Exportacao.Text = "Pasta de Exportação:";
            this.layoutControlItem_Pasta_Exportacao.TextSize = new System.Drawing.Size(96, 13);
            // 
            // uscCALTARIX_Fechamento_Parametros
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl_Principal);
            this.Name = "uscCALTARIX_Fechamento_Parametros";
            this.Size = new System.Drawing.Size(900, 420);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Principal)).EndInit();
            this.layoutControl_Principal.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Serie.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Tipo_Pagamento.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Cod_Emissao.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Dia_Vencimento.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Texto_Nota.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Pasta_Exportacao.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Filial)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Variaveis)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Serie)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Tipo_Movimento)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Vendedor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Produto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Conta_Boleto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Tipo_Pagamento)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Cod_Emissao)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Plano_Contas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Dia_Vencimento)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Texto_Nota)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Pasta_Exportacao)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
