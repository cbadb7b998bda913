/*
 * Shows and edits the general data of a payable bill in a WinForms user control: supplier,
 * description, document, emission code, banks, cost centres, chart-of-accounts entry, portfolio,
 * payment type, dates and amounts. The constructor builds the layout and fills the lookup lists
 * from one database connection. It then either registers validation rules or locks every editor,
 * depending on the flag it was given. A caller hands over a bill with Novo (defaults for a new
 * bill), Carregar (copy the bill into the controls and lock supplier, emission code and issue
 * value) or Duplicar (Carregar, then reopen those three). Validar passes the validator to a
 * restrictions object, and Salvar writes the controls back into that same bill object, so Novo,
 * Carregar or Duplicar must come first.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using BriveVan.Componentes.Extensoes;

namespace BriveVan.Financeiro.Manutencao_Titulos.Titulo_Pagar
{
    /// <summary>
    /// Editing panel for the general data of a payable bill. It is created as either editable, with
    /// validation, or fully locked, and it writes back into the bill given to Novo or Carregar.
    /// </summary>
    public class uscTitulo_Pagar_Geral : DevExpress.XtraEditors.XtraUserControl
    {
        // ---------------
        // Variáveis
        // ---------------

        #region Variáveis

        private Negocios.Financeiro.Titulo_Pagar.Titulo_Pagar myTitulo_Pagar;

        private bool myCarregando = false;
        /// <summary>
        /// Read only in Inicializar_Componentes, where true registers validation rules and false
        /// locks every editor. Only the constructor sets it, so it holds for the life of the panel.
        /// </summary>
        private bool myEditavel = false;

        /// <summary>
        /// Container for non-visual components; the validator is created with it in
        /// InitializeComponent, and Dispose releases it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Holds the controls registered in Inicializar_Componentes. It is rerun by Validar, by
        /// _Carregar and when the supplier is cleared; in a locked panel it has no controls to
        /// check.
        /// </summary>
        private Componentes.CALTARIXValidacao caltarixValidacao;


        /// <summary>
        /// Hosts every visible editor. The Root group and the layout items below fix each editor's
        /// position and caption, and several captions are reused as field names when controls are
        /// registered for validation.
        /// </summary>
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Fornecedor;
        /// <summary>
        /// Supplier picker. Events on its inner persistence control switch the details button, and
        /// _Carregar and Duplicar toggle that inner control's read-only state.
        /// </summary>
        private Componentes.Filtros.CALTARIXFiltro_Fornecedor_Persistencia_Single caltarixFiltro_Fornecedor_Persistencia_Single;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Fornecedor_Detalhes;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraEditors.TextEdit textEdit_Documento;
        private DevExpress.XtraEditors.TextEdit textEdit_Descricao;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Descricao;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Documento;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        /// <summary>
        /// Lists only movement types flagged for emission, loaded in Inicializar_Componentes;
        /// _Carregar locks it and Duplicar reopens it.
        /// </summary>
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Cod_Emissao;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Cod_Emissao;
        private Componentes.Filtros.CALTARIXFiltro_Plano_Contas_searchLookUpEdit caltarixFiltro_Plano_Contas_searchLookUpEdit;
        /// <summary>
        /// The same bank filter type serves both the Banco de Baixa and Banco Portador fields. Both
        /// load without the all option, and neither is registered for validation, so either may be
        /// left empty.
        /// </summary>
        private Componentes.Filtros.CALTARIXFiltro_Banco_searchLookUpEdit caltarixFiltro_Banco_Baixa_searchLookUpEdit;
        private Componentes.Filtros.CALTARIXFiltro_Banco_searchLookUpEdit caltarixFiltro_Banco_Portador_searchLookUpEdit;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
        /// <summary>
        /// Numbered layout items host fields that are never registered for validation: the two
        /// banks, portfolio, payment type, portfolio entry date and original due date, plus the
        /// details button and the check box.
        /// </summary>
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Plano_Contas;
        private Componentes.Filtros.CALTARIXFiltro_Banco_searchLookUpEdit caltarixFiltro_Banco_searchLookUpEdit1;
        /// <summary>
        /// Cost-centre apportionment editor. Novo seeds it with the default centre, _Carregar
        /// replaces its list from the bill, and Salvar reads the list back. The validator checks
        /// its inner combo box.
        /// </summary>
        private Componentes.CALTARIXCentroCustoReceita.CALTARIXCentroCustoReceita caltarixCentroCustoReceita;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Centro_Custo;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Tipo_Pagto;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Carteira;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraEditors.DateEdit dateEdit_Data_Carteira;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem4;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem5;
        /// <summary>
        /// A plain text box rather than a date editor, so it holds the formatted string that
        /// _Carregar writes and Duplicar clears.
        /// </summary>
        private DevExpress.XtraEditors.TextEdit textEdit_Vencimento_Original;
        private DevExpress.XtraEditors.DateEdit dateEdit_Vencimento;
        private DevExpress.XtraEditors.DateEdit dateEdit_Emissao;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Data_Emissao;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem6;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Data_Vencimento;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem7;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem8;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        /// <summary>
        /// The only amount field the user can type into, and only until _Carregar locks it. Salvar
        /// writes it back into the bill.
        /// </summary>
        private DevExpress.XtraEditors.TextEdit textEdit_Valor_Emissao;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Valor_Emissao;
        private DevExpress.XtraEditors.TextEdit textEdit_Valor_Descontos;
        private DevExpress.XtraEditors.TextEdit textEdit_Valor_Acrescimos;
        private DevExpress.XtraEditors.TextEdit textEdit_Valor_Liquido;
        private DevExpress.XtraEditors.TextEdit textEdit_Valor_Quitado;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem9;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Valor_Descontos;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Valor_Acrescimos;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Valor_Liquido;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Valor_Quitado;
        /// <summary>
        /// Mirrors the bill's Auditado flag; its text turns green when checked and red otherwise.
        /// </summary>
        private DevExpress.XtraEditors.CheckEdit checkEdit_Conferido;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem15;


        #endregion

        // ---------------
        // Construtor
        // ---------------

        #region Construtor

        public uscTitulo_Pagar_Geral(bool bEditavel)
        {
            // This must be set before Inicializar_Componentes runs, because that method decides
            // from it whether to register validation or to lock every control.
            myEditavel = bEditavel;
            // InitializeComponent has to come first, because Inicializar_Componentes and the
            // handlers below all use the controls it creates.
            InitializeComponent();
            Inicializar_Componentes();

            // The colour follows the check state on every change. The starting red is set in
            // Inicializar_Componentes, because this handler only runs once the state changes.
            checkEdit_Conferido.CheckStateChanged += delegate
            {
                if (checkEdit_Conferido.Checked)
                    checkEdit_Conferido.ForeColor = Color.Green;
                else
                    checkEdit_Conferido.ForeColor = Color.Red;
            };

            // The details button is enabled once the supplier control reports a load. In an
            // editable panel nothing here disables it before that first load.
            caltarixFiltro_Fornecedor_Persistencia_Single.CALTARIX_Controle_CALTARIXPersistencia_Single.CALTARIX_Carregou += delegate
            {
                simpleButton_Fornecedor_Detalhes.Enabled = true;
            };

            // Clearing the supplier also disables the details button and re-runs validation, so
            // the empty supplier field is flagged at once.
            caltarixFiltro_Fornecedor_Persistencia_Single.CALTARIX_Controle_CALTARIXPersistencia_Single.CALTARIX_Descarregar += delegate
            {
                simpleButton_Fornecedor_Detalhes.Enabled = false;
                caltarixValidacao.CALTARIX_Executar_Validacao(false);
            };

            simpleButton_Fornecedor_Detalhes.Click += delegate
            {
                // The button can still be clicked with no supplier loaded, so the ID is read only
                // when one is present.
                if (caltarixFiltro_Fornecedor_Persistencia_Single.CALTARIX_Fornecedor != null)
                    Util.Navegacao_Rapida.Abrir_Cadastro_Fornecedor(caltarixFiltro_Fornecedor_Persistencia_Single.CALTARIX_Fornecedor.ID);
            };
        }

        #endregion

        // ---------------
        // Rotinas Internas
        // ---------------

        #region Rotinas Internas

        private void Inicializar_Componentes()
        {
            // One connection is shared by every list loader below. The finally block closes it
            // whether or not a loader throws.
            CALTARIX.ConexaoSqlClient conexao = null;

            // A failure in any loader is passed to CALTARIXErro and not rethrown. The loaders
            // after it are skipped, but the validation or locking step below still runs.
            try
            {
                // Built from the logon connection string; every list loader below receives this
                // same object.
                conexao = new CALTARIX.ConexaoSqlClient(BriveVan.Util.Logon.String_Conexao);

                // Filter for the emission-code list: with Mov_de_Emissao set to Sim, only movement
                // types flagged as emission movements are requested.
                var emissao = new Objetos.clsTipo_Movimento_Financeiro.FT()
                {
                    Mov_de_Emissao = Objetos.clsTipo_Movimento_Financeiro.FT.eTp.Sim
                };

                // The "<NÃO DEFINIDO>" entry gives the list a no-choice option. For the portfolio
                // and payment type lists, _Carregar and Salvar treat index 0 as "nothing
                // selected".
                comboBoxEdit_Cod_Emissao.CALTARIX_Carregar_Movimento_Financeiro(conexao, emissao, false, "<NÃO DEFINIDO>");
                comboBoxEdit_Cod_Emissao.CALTARIX_Posicionar_Item_Unico();

                // Each search filter has CALTARIX_Permitir_Opcao_Todos turned off before its
                // CALTARIX_Carregar call. For the chart of accounts, this overrides the true value
                // set in InitializeComponent.
                caltarixFiltro_Banco_Portador_searchLookUpEdit.CALTARIX_Permitir_Opcao_Todos = false;
                caltarixFiltro_Banco_Portador_searchLookUpEdit.CALTARIX_Carregar(conexao);

                caltarixFiltro_Banco_Baixa_searchLookUpEdit.CALTARIX_Permitir_Opcao_Todos = false;
                caltarixFiltro_Banco_Baixa_searchLookUpEdit.CALTARIX_Carregar(conexao);

                caltarixFiltro_Plano_Contas_searchLookUpEdit.CALTARIX_Permitir_Opcao_Todos = false;
                // Only analytic accounts are offered, so a bill cannot be posted to a grouping
                // account.
                caltarixFiltro_Plano_Contas_searchLookUpEdit.CALTARIX_Carregar(conexao, Componentes.Filtros.CALTARIXFiltro_Plano_Contas_searchLookUpEdit.eList_Restricao.Pagar);

                comboBoxEdit_Carteira.CALTARIX_Carregar_Carteira_Titulo(conexao, true, "<NÃO DEFINIDO>");

                // Payment types are loaded with the Pagar use of clsTipo_Pagamento.eCarregar_Uso,
                // with the same no-choice first entry as the portfolio list.
                comboBoxEdit_Tipo_Pagto.CALTARIX_Carregar_Tipo_Pagamento(conexao, Objetos.clsTipo_Pagamento.eCarregar_Uso.Pagar, true, "<NÃO DEFINIDO>");

                textEdit_Vencimento_Original.ReadOnly = true;
                checkEdit_Conferido.ForeColor = Color.Red;
                // Discounts, additions, net and settled values are never edited here; they change
                // only through Novo, _Carregar or Atualizar_Valores.
                textEdit_Valor_Descontos.ReadOnly = true;
                textEdit_Valor_Acrescimos.ReadOnly = true;
                textEdit_Valor_Liquido.ReadOnly = true;
                textEdit_Valor_Quitado.ReadOnly = true;

                // Both start empty, so the panel shows no portfolio entry date or original due
                // date until _Carregar fills them.
                dateEdit_Data_Carteira.EditValue = null;
                textEdit_Vencimento_Original.Text = string.Empty;

                // All five amount fields share the same two-decimal mask. For example, 1234.5 is
                // shown as 1,234.50.
                textEdit_Valor_Emissao.CALTARIX_Ajustar_Campo_Numerico(true, "#,###,###,##0.00");
                textEdit_Valor_Descontos.CALTARIX_Ajustar_Campo_Numerico(true, "#,###,###,##0.00");
                textEdit_Valor_Acrescimos.CALTARIX_Ajustar_Campo_Numerico(true, "#,###,###,##0.00");
                textEdit_Valor_Liquido.CALTARIX_Ajustar_Campo_Numerico(true, "#,###,###,##0.00");
                // Net value is red and settled value is green, both in the bold font set in
                // InitializeComponent.
                textEdit_Valor_Liquido.ForeColor = Color.Red;
                textEdit_Valor_Quitado.CALTARIX_Ajustar_Campo_Numerico(true, "#,###,###,##0.00");
                textEdit_Valor_Quitado.ForeColor = Color.Green;
            }

            catch (Exception ex)
            {
                Componentes.CALTARIXErro.caltarixErro erro = new Componentes.CALTARIXErro.caltarixErro();
                // The panel itself is passed as context for the error display, and the exception
                // is not rethrown.
                erro.CALTARIX_Processar_Erro(ex, this);
            }
            finally
            {
                // The connection is closed only if it actually opened. If the constructor itself
                // threw, conexao is still null here.
                if (conexao != null && conexao.Estado_Conexao == ConnectionState.Open)
                    conexao.Fechar();
            }

            // ---------------------

            // Validação
            if (myEditavel == true)
            {
                // Validation rules are registered only for an editable panel. In read-only mode,
                // Validar runs the validator with no controls attached.
                caltarixValidacao.CALTARIX_Adicionar_Controle(caltarixFiltro_Fornecedor_Persistencia_Single.CALTARIX_Controle_CALTARIXPersistencia_Single, layoutControlItem_Fornecedor.Text);
                // Each control is registered with the caption of its layout item, for example
                // "Descrição:", so a failing field is labelled as it appears on screen.
                caltarixValidacao.CALTARIX_Adicionar_Controle(textEdit_Descricao, layoutControlItem_Descricao.Text);
                caltarixValidacao.CALTARIX_Adicionar_Controle(textEdit_Documento, layoutControlItem_Documento.Text);
                caltarixValidacao.CALTARIX_Adicionar_Controle(comboBoxEdit_Cod_Emissao, layoutControlItem_Cod_Emissao.Text);
                // The cost-centre component and the chart-of-accounts filter are validated through
                // their inner editors, not through the wrapper controls.
                caltarixValidacao.CALTARIX_Adicionar_Controle(caltarixCentroCustoReceita.CALTARIX_Controle_ComboBoxEdit, layoutControlItem_Centro_Custo.Text);
                caltarixValidacao.CALTARIX_Adicionar_Controle(caltarixFiltro_Plano_Contas_searchLookUpEdit.CALTARIX_Controle_SearchLookUpEdit, layoutControlItem_Plano_Contas.Text);
                caltarixValidacao.CALTARIX_Adicionar_Controle(dateEdit_Emissao, layoutControlItem_Data_Emissao.Text);
                caltarixValidacao.CALTARIX_Adicionar_Controle(dateEdit_Vencimento, layoutControlItem_Data_Vencimento.Text);
                // The issue value must be strictly greater than zero, so the 0 that Novo puts in
                // is flagged until the user enters an amount.
                caltarixValidacao.CALTARIX_Adicionar_Controle(textEdit_Valor_Emissao, Componentes.CALTARIXValidacao.clsControle_Validado.eTextEdit_Numerico.Aceita_Maior_Zero, layoutControlItem_Valor_Emissao.Text);

                // This runs once here so that empty required fields are marked as soon as the
                // panel opens.
                caltarixValidacao.CALTARIX_Executar_Validacao(false);
            }
            else
            {
                // Coloca os controles como Read-Only, Disable
                Componentes.Extensoes.ExtControl.CALTARIX_Bloquear_Controles_TextEdit(this, true);
                // Passing this makes each call reach every editor of its kind inside the panel,
                // the supplier picker included through the Persistencia call.
                Componentes.Extensoes.ExtControl.CALTARIX_Bloquear_Controles_MemoEdit(this, true);
                Componentes.Extensoes.ExtControl.CALTARIX_Bloquear_Controles_SimpleButton(this, true);
                Componentes.Extensoes.ExtControl.CALTARIX_Bloquear_Controles_ComboBoxEdit(this, true);
                Componentes.Extensoes.ExtControl.CALTARIX_Bloquear_Controles_SearchLookUpEdit(this, true);
                Componentes.Extensoes.ExtControl.CALTARIX_Bloquear_Controles_CheckEdit(this, true);
                Componentes.Extensoes.ExtControl.CALTARIX_Bloquear_Controles_RadioGroup(this, true);
                Componentes.Extensoes.ExtControl.CALTARIX_Bloquear_Controles_DateEdit(this, true);
                Componentes.Extensoes.ExtControl.CALTARIX_Bloquear_Controles_Persistencia(this, true);
            }
        }

        #endregion

        // ---------------
        // Rotinas Públicas
        // ---------------

        #region Rotinas Públicas

        public void Novo(Negocios.Financeiro.Titulo_Pagar.Titulo_Pagar titulo)
        {
            // Only the fields below are set. Description, document, banks, portfolio and payment
            // type keep whatever the panel already holds, and validation is not rerun here.
            myTitulo_Pagar = titulo;
            // A new bill starts with the default cost centre, so the cost centre field already has
            // a value.
            caltarixCentroCustoReceita.CALTARIX_Adicionar_CC_Padrao(null);

            // The amounts start at an explicit decimal 0 rather than null. This way the masks show
            // 0.00, and Salvar's conversion always has a number.
            textEdit_Valor_Emissao.EditValue = (decimal)0;
            textEdit_Valor_Descontos.EditValue = (decimal)0;
            textEdit_Valor_Acrescimos.EditValue = (decimal)0;
            textEdit_Valor_Liquido.EditValue = (decimal)0;
            textEdit_Valor_Quitado.EditValue = (decimal)0;

            // DateTime.Now includes the time of day, so issue and due dates start out equal, both
            // today at the current time.
            dateEdit_Emissao.DateTime = DateTime.Now;
            dateEdit_Vencimento.DateTime = DateTime.Now;
        }

        /// <summary>
        /// Copies a stored bill into the controls and locks supplier, emission code and issue
        /// value. Returns null on success, or the exception raised by _Carregar.
        /// </summary>
        public Exception Carregar(Negocios.Financeiro.Titulo_Pagar.Titulo_Pagar titulo)
        {
            try
            {
                // Stored before _Carregar because _Carregar reads the bill from this field. It
                // stays replaced even if loading then fails.
                myTitulo_Pagar = titulo;

                // The flag is raised only around _Carregar. If _Carregar throws, the exception is
                // returned without lowering it.
                myCarregando = true;
                _Carregar();
                myCarregando = false;
            }

            catch (Exception ex)
            {
                // Failures are returned, not thrown. The caller must check the result, and
                // Duplicar relies on this to stop early.
                return ex;
            }

            return null;
        }

        /// <summary>
        /// Shows a copy of an existing bill for editing. Because Carregar stores the bill passed
        /// here, a later Salvar writes into this same object.
        /// </summary>
        public Exception Duplicar(Negocios.Financeiro.Titulo_Pagar.Titulo_Pagar titulo)
        {
            Exception ex = Carregar(titulo);

            // On failure the controls may be partly filled, and the three fields are not reopened.
            if (ex != null)
                return ex;

            // A duplicate has no original due date of its own, so the one copied from the source
            // bill is cleared.
            textEdit_Vencimento_Original.Text = string.Empty;

            // These three fields are the ones _Carregar locks. They are reopened here so the copy
            // can get a new supplier, emission code and issue value. This must come after
            // Carregar, or _Carregar would lock them again.
            caltarixFiltro_Fornecedor_Persistencia_Single.CALTARIX_Controle_CALTARIXPersistencia_Single.CALTARIX_ReadOnly = false;
            comboBoxEdit_Cod_Emissao.Properties.ReadOnly = false;
            textEdit_Valor_Emissao.ReadOnly = false;

            return null;
        }

        // --------------------

        void _Carregar()
        {
            // Called only from Carregar, which sets myTitulo_Pagar first and turns any exception
            // raised here into a return value.
            var cabecalho = myTitulo_Pagar.Cabecalho;

            // When the value differs from the current state, setting Checked fires the
            // constructor's colour handler, so the colour follows the loaded value.
            checkEdit_Conferido.Checked = cabecalho.Titulo.Auditado;

            caltarixFiltro_Fornecedor_Persistencia_Single.CALTARIX_Fornecedor = cabecalho.Titulo.Fornecedor;
            // Tipo_Movimento_Financeiro_Emissao is read with no null check, so a bill without one
            // throws here and Carregar returns that exception.
            comboBoxEdit_Cod_Emissao.CALTARIX_Posicionar_Item(myTitulo_Pagar.Cabecalho.Titulo.Tipo_Movimento_Financeiro_Emissao.ID, -1);

            // Description and document are shown as stored; Salvar trims them on the way back.
            textEdit_Descricao.Text = cabecalho.Titulo.Descricao;
            textEdit_Documento.Text = cabecalho.Titulo.Documento;

            caltarixFiltro_Banco_Portador_searchLookUpEdit.Banco = cabecalho.Titulo.Banco_Portador;
            caltarixFiltro_Banco_Baixa_searchLookUpEdit.Banco = cabecalho.Titulo.Banco_de_Baixa;

            // The list is cleared first so that cost centres from a previously loaded bill do not
            // pile up.
            caltarixCentroCustoReceita.CALTARIX_Limpar();
            caltarixCentroCustoReceita.CALTARIX_Adicionar(cabecalho.Titulo.Centros_Custo_Rateio);

            caltarixFiltro_Plano_Contas_searchLookUpEdit.Conta_Fluxo_Caixa = cabecalho.Titulo.Conta_Fluxo_Caixa;

            // A bill with no portfolio falls back to index 0, the "<NÃO DEFINIDO>" entry, matching
            // the index > 0 test in Salvar.
            if (cabecalho.Titulo.Carteira != null)
                comboBoxEdit_Carteira.CALTARIX_Posicionar_Item(cabecalho.Titulo.Carteira.ID, -1);
            else
                comboBoxEdit_Carteira.SelectedIndex = 0;

            // DateTime.MinValue means "no date" in the bill. It is shown as an empty editor, and
            // Salvar turns an empty editor back into MinValue.
            if (cabecalho.Titulo.Data_Entrada_Carteira != DateTime.MinValue)
                dateEdit_Data_Carteira.DateTime = cabecalho.Titulo.Data_Entrada_Carteira;
            else
                dateEdit_Data_Carteira.EditValue = null;

            // Uses the same fallback to index 0 as the portfolio above.
            if (cabecalho.Titulo.Tipo_Pagamento != null)
                comboBoxEdit_Tipo_Pagto.CALTARIX_Posicionar_Item(cabecalho.Titulo.Tipo_Pagamento.ID, -1);
            else
                comboBoxEdit_Tipo_Pagto.SelectedIndex = 0;
            
            // Unlike the portfolio entry date, these two are copied as they are, with no
            // DateTime.MinValue check.
            dateEdit_Emissao.DateTime = cabecalho.Titulo.Data_Emissao;
            dateEdit_Vencimento.DateTime = cabecalho.Titulo.Vencimento_Atual;
            // The original due date is only displayed, as text in the form dd/MM/yyyy, for example
            // 05/03/2024. It is never read back in Salvar.
            textEdit_Vencimento_Original.Text = cabecalho.Titulo.Vencimento_Original.ToString("dd/MM/yyyy");
            
            // All five amounts come from the bill, but Salvar later reads back only the issue
            // value.
            textEdit_Valor_Emissao.EditValue = cabecalho.Titulo.Valor_Emissao;
            textEdit_Valor_Descontos.EditValue = cabecalho.Titulo.Valor_Descontos;
            textEdit_Valor_Acrescimos.EditValue = cabecalho.Titulo.Valor_Acrescimos;
            textEdit_Valor_Liquido.EditValue = cabecalho.Titulo.Valor_Liquido;
            textEdit_Valor_Quitado.EditValue = cabecalho.Titulo.Valor_Quitado;

            // Validation runs again after the fields are filled, so markers left from the empty
            // form are cleared.
            caltarixValidacao.CALTARIX_Executar_Validacao(false);

            // Once a bill is loaded, its supplier, emission code and issue value can no longer be
            // edited.
            caltarixFiltro_Fornecedor_Persistencia_Single.CALTARIX_Controle_CALTARIXPersistencia_Single.CALTARIX_ReadOnly = true;
            comboBoxEdit_Cod_Emissao.Properties.ReadOnly = true;
            textEdit_Valor_Emissao.ReadOnly = true;
        }

        /// <summary>
        /// This refreshes the displayed amounts from another bill object. It does not change
        /// myTitulo_Pagar.
        /// </summary>
        public void Atualizar_Valores(Objetos.clsTitulo_Pagar objTitulo)
        {
            // This includes the issue value, so a later Salvar writes objTitulo.Valor_Emissao into
            // the bill the panel holds. The values are set in code, so a read-only issue field is
            // still updated.
            textEdit_Valor_Emissao.EditValue = objTitulo.Valor_Emissao;
            textEdit_Valor_Descontos.EditValue = objTitulo.Valor_Descontos;
            textEdit_Valor_Acrescimos.EditValue = objTitulo.Valor_Acrescimos;
            textEdit_Valor_Liquido.EditValue = objTitulo.Valor_Liquido;
            textEdit_Valor_Quitado.EditValue = objTitulo.Valor_Quitado;
        }

        /// <summary>
        /// Blocks nothing by itself. It hands the freshly run validator to objRestricoes, which
        /// decides what to do with any failures.
        /// </summary>
        public void Validar(BriveVan._Util.Seguranca.clsRestricoes objRestricoes)
        {
            caltarixValidacao.CALTARIX_Executar_Validacao(false);
            // The validator is rerun before it is handed over, so the restrictions reflect the
            // current field values.
            objRestricoes.Adicionar(caltarixValidacao);
        }

        /// <summary>
        /// This copies the screen into the bill set by Novo or Carregar, so one of those must be
        /// called first. Of the amounts, only the issue value is written back; discounts,
        /// additions, net and settled values are display-only. Exceptions propagate to the caller,
        /// and success returns null.
        /// </summary>
        public Exception Salvar()
        {
            // Salvar runs no validation, so values are copied as they stand even when a registered
            // rule fails; Validar is the separate check.
            try
            {
                myTitulo_Pagar.Cabecalho.Titulo.Auditado = checkEdit_Conferido.Checked;

                // When the supplier has been cleared, the picker gives null and null is stored.
                myTitulo_Pagar.Cabecalho.Titulo.Fornecedor = caltarixFiltro_Fornecedor_Persistencia_Single.CALTARIX_Fornecedor;
                // Only the ID of the selected key is set. The rest of the movement type object is
                // left empty.
                myTitulo_Pagar.Cabecalho.Titulo.Tipo_Movimento_Financeiro_Emissao = new Objetos.clsTipo_Movimento_Financeiro(null) { ID = comboBoxEdit_Cod_Emissao.CALTARIX_Pegar_Item().Chave };
                // Description and document are stored trimmed. The document field is limited to 20
                // characters.
                myTitulo_Pagar.Cabecalho.Titulo.Descricao = textEdit_Descricao.Text.Trim();
                myTitulo_Pagar.Cabecalho.Titulo.Documento = textEdit_Documento.Text.Trim();
                // Banks, chart-of-accounts entry and cost centres are stored as the controls
                // return them, with no checks here.
                myTitulo_Pagar.Cabecalho.Titulo.Banco_Portador = caltarixFiltro_Banco_Portador_searchLookUpEdit.Banco;
                myTitulo_Pagar.Cabecalho.Titulo.Banco_de_Baixa = caltarixFiltro_Banco_Baixa_searchLookUpEdit.Banco;
                myTitulo_Pagar.Cabecalho.Titulo.Conta_Fluxo_Caixa = caltarixFiltro_Plano_Contas_searchLookUpEdit.Conta_Fluxo_Caixa;
                // Replaces the bill's cost-centre list with the one the component builds.
                myTitulo_Pagar.Cabecalho.Titulo.Centros_Custo_Rateio = caltarixCentroCustoReceita.CALTARIX_Pegar_Centros_Custo_Rateio();

                // Index 0 is the "<NÃO DEFINIDO>" entry, so it is saved as no portfolio (null).
                if (comboBoxEdit_Carteira.SelectedIndex > 0)
                    myTitulo_Pagar.Cabecalho.Titulo.Carteira = new Objetos.clsCarteira_Titulo(null) { ID = comboBoxEdit_Carteira.CALTARIX_Pegar_Item().Chave };
                else
                    myTitulo_Pagar.Cabecalho.Titulo.Carteira = null;

                // DateTime is read only when EditValue is set. Otherwise MinValue marks "no date",
                // matching the test in _Carregar.
                if (dateEdit_Data_Carteira.EditValue != null)
                    myTitulo_Pagar.Cabecalho.Titulo.Data_Entrada_Carteira = dateEdit_Data_Carteira.DateTime;
                else
                    myTitulo_Pagar.Cabecalho.Titulo.Data_Entrada_Carteira = DateTime.MinValue;

                // As with the portfolio, index 0 is saved as no payment type (null).
                if (comboBoxEdit_Tipo_Pagto.SelectedIndex > 0)
                    myTitulo_Pagar.Cabecalho.Titulo.Tipo_Pagamento = new Objetos.clsTipo_Pagamento(null) { ID = comboBoxEdit_Tipo_Pagto.CALTARIX_Pegar_Item().Chave };
                else
                    myTitulo_Pagar.Cabecalho.Titulo.Tipo_Pagamento = null;

                myTitulo_Pagar.Cabecalho.Titulo.Data_Emissao = dateEdit_Emissao.DateTime;
                myTitulo_Pagar.Cabecalho.Titulo.Vencimento_Atual = dateEdit_Vencimento.DateTime;

                // Convert.ToDecimal turns a null EditValue into 0, which would save a zero amount.
                myTitulo_Pagar.Cabecalho.Titulo.Valor_Emissao = Convert.ToDecimal(textEdit_Valor_Emissao.EditValue);
            }

            catch (Exception)
            {
                // A bare throw rethrows the same exception with its original stack trace, so
                // Salvar only ever returns null despite its return type.
                throw;
            }

            return null;
        }

        #endregion

        // ---------------
        // Rotinas Gerenciadas
        // ---------------

        #region Rotinas Gerenciadas.

        protected override void Dispose(bool disposing)
        {
            // Standard disposal: the component container is released only when disposing is true,
            // and the base class then disposes the child controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        /// <summary>
        /// Designer layout, from top to bottom: the audited check box, supplier with its details
        /// button, description, document, emission code, the two banks, cost centre, chart of
        /// accounts, portfolio with its entry date, payment type, the date row, and finally the
        /// "Valores do Título" group with the five amounts side by side.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uscTitulo_Pagar_Geral));
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.checkEdit_Conferido = new DevExpress.XtraEditors.CheckEdit();
            this.textEdit_Valor_Emissao = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Vencimento_Original = new DevExpress.XtraEditors.TextEdit();
            this.dateEdit_Vencimento = new DevExpress.XtraEditors.DateEdit();
            this.dateEdit_Emissao = new DevExpress.XtraEditors.DateEdit();
            this.dateEdit_Data_Carteira = new DevExpress.XtraEditors.DateEdit();
            this.comboBoxEdit_Tipo_Pagto = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxEdit_Carteira = new DevExpress.XtraEditors.ComboBoxEdit();
            this.caltarixCentroCustoReceita = new BriveVan.Componentes.CALTARIXCentroCustoReceita.CALTARIXCentroCustoReceita();
            this.caltarixFiltro_Plano_Contas_searchLookUpEdit = new BriveVan.Componentes.Filtros.CALTARIXFiltro_Plano_Contas_searchLookUpEdit();
            this.caltarixFiltro_Banco_Baixa_searchLookUpEdit = new BriveVan.Componentes.Filtros.CALTARIXFiltro_Banco_searchLookUpEdit();
            this.caltarixFiltro_Banco_Portador_searchLookUpEdit = new BriveVan.Componentes.Filtros.CALTARIXFiltro_Banco_searchLookUpEdit();
            this.comboBoxEdit_Cod_Emissao = new DevExpress.XtraEditors.ComboBoxEdit();
            this.textEdit_Documento = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Descricao = new DevExpress.XtraEditors.TextEdit();
            this.simpleButton_Fornecedor_Detalhes = new DevExpress.XtraEditors.SimpleButton();
            this.caltarixFiltro_Fornecedor_Persistencia_Single = new BriveVan.Componentes.Filtros.CALTARIXFiltro_Fornecedor_Persistencia_Single();
            this.textEdit_Valor_Descontos = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Valor_Acrescimos = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Valor_Liquido = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Valor_Quitado = new DevExpress.XtraEditors.TextEdit();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_Fornecedor = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Descricao = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Documento = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem_Cod_Emissao = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Centro_Custo = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Plano_Contas = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem4 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem_Data_Emissao = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem6 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem_Data_Vencimento = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem5 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem8 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem15 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.emptySpaceItem7 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem_Valor_Emissao = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem9 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem_Valor_Descontos = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Valor_Acrescimos = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Valor_Liquido = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Valor_Quitado = new DevExpress.XtraLayout.LayoutControlItem();
            this.caltarixValidacao = new BriveVan.Componentes.CALTARIXValidacao(this.components);
            this.caltarixFiltro_Banco_searchLookUpEdit1 = new BriveVan.Componentes.Filtros.CALTARIXFiltro_Banco_searchLookUpEdit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Conferido.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Valor_Emissao.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Vencimento_Original.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Vencimento.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Vencimento.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Emissao.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Emissao.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Data_Carteira.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Data_Carteira.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Tipo_Pagto.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Carteira.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Cod_Emissao.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Documento.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Descricao.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Valor_Descontos.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Valor_Acrescimos.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Valor_Liquido.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Valor_Quitado.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Fornecedor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Descricao)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Documento)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Cod_Emissao)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Centro_Custo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Plano_Contas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Data_Emissao)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Data_Vencimento)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Valor_Emissao)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Valor_Descontos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Valor_Acrescimos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Valor_Liquido)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Valor_Quitado)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.checkEdit_Conferido);
            this.layoutControl1.Controls.Add(this.textEdit_Valor_Emissao);
            this.layoutControl1.Controls.Add(this.textEdit_Vencimento_Original);
            this.layoutControl1.Controls.Add(this.dateEdit_Vencimento);
            this.layoutControl1.Controls.Add(this.dateEdit_Emissao);
            this.layoutControl1.Controls.Add(this.dateEdit_Data_Carteira);
            this.layoutControl1.Controls.Add(this.comboBoxEdit_Tipo_Pagto);
            this.layoutControl1.Controls.Add(this.comboBoxEdit_Carteira);
            this.layoutControl1.Controls.Add(this.caltarixCentroCustoReceita);
            this.layoutControl1.Controls.Add(this.caltarixFiltro_Plano_Contas_searchLookUpEdit);
            this.layoutControl1.Controls.Add(this.caltarixFiltro_Banco_Baixa_searchLookUpEdit);
            this.layoutControl1.Controls.Add(this.caltarixFiltro_Banco_Portador_searchLookUpEdit);
            this.layoutControl1.Controls.Add(this.comboBoxEdit_Cod_Emissao);
            this.layoutControl1.Controls.Add(this.textEdit_Documento);
            this.layoutControl1.Controls.Add(this.textEdit_Descricao);
            this.layoutControl1.Controls.Add(this.simpleButton_Fornecedor_Detalhes);
            this.layoutControl1.Controls.Add(this.caltarixFiltro_Fornecedor_Persistencia_Single);
            this.layoutControl1.Controls.Add(this.textEdit_Valor_Descontos);
            this.layoutControl1.Controls.Add(this.textEdit_Valor_Acrescimos);
            this.layoutControl1.Controls.Add(this.textEdit_Valor_Liquido);
            this.layoutControl1.Controls.Add(this.textEdit_Valor_Quitado);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(399, 537, 650, 425);
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new System.Drawing.Size(856, 452);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // checkEdit_Conferido
            // 
            this.checkEdit_Conferido.Location = new System.Drawing.Point(7, 7);
            this.checkEdit_Conferido.Name = "checkEdit_Conferido";
            this.checkEdit_Conferido.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.checkEdit_Conferido.Properties.Appearance.ForeColor = System.Drawing.Color.Red;
            this.checkEdit_Conferido.Properties.Appearance.Options.UseFont = true;
            this.checkEdit_Conferido.Properties.Appearance.Options.UseForeColor = true;
            this.checkEdit_Conferido.Properties.Caption = "Este Título foi conferido e auditado, estando Ok (para controle do operador)";
            this.checkEdit_Conferido.Size = new System.Drawing.Size(842, 20);
            this.checkEdit_Conferido.StyleController = this.layoutControl1;
            this.checkEdit_Conferido.TabIndex = 222;
            // 
            // textEdit_Valor_Emissao
            // 
            this.textEdit_Valor_Emissao.Location = new System.Drawing.Point(19, 411);
            this.textEdit_Valor_Emissao.Name = "textEdit_Valor_Emissao";
            this.textEdit_Valor_Emissao.Size = new System.Drawing.Size(126, 20);
            this.textEdit_Valor_Emissao.StyleController = this.layoutControl1;
            this.textEdit_Valor_Emissao.TabIndex = 221;
            // 
            // textEdit_Vencimento_Original
            // 
            this.textEdit_Vencimento_Original.Location = new System.Drawing.Point(745, 273);
            this.textEdit_Vencimento_Original.Name = "textEdit_Vencimento_Original";
            this.textEdit_Vencimento_Original.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_Vencimento_Original.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.textEdit_Vencimento_Original.Properties.ReadOnly = true;
            this.textEdit_Vencimento_Original.Size = new System.Drawing.Size(104, 20);
            this.textEdit_Vencimento_Original.StyleController = this.layoutControl1;
            this.textEdit_Vencimento_Original.TabIndex = 220;
            // 
            // dateEdit_Vencimento
            // 
            this.dateEdit_Vencimento.EditValue = null;
            this.dateEdit_Vencimento.Location = new System.Drawing.Point(422, 273);
            this.dateEdit_Vencimento.Name = "dateEdit_Vencimento";
            this.dateEdit_Vencimento.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEdit_Vencimento.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEdit_Vencimento.Size = new System.Drawing.Size(91, 20);
            this.dateEdit_Vencimento.StyleController = this.layoutControl1;
            this.dateEdit_Vencimento.TabIndex = 219;
            // 
            // dateEdit_Emissao
            // 
            this.dateEdit_Emissao.EditValue = null;
            this.dateEdit_Emissao.Location = new System.Drawing.Point(134, 273);
            this.dateEdit_Emissao.Name = "dateEdit_Emissao";
            this.dateEdit_Emissao.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEdit_Emissao.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEdit_Emissao.Size = new System.Drawing.Size(93, 20);
            this.dateEdit_Emissao.StyleController = this.layoutControl1;
            this.dateEdit_Emissao.TabIndex = 218;
            // 
            // dateEdit_Data_Carteira
            // 
            this.dateEdit_Data_Carteira.EditValue = null;
            this.dateEdit_Data_Carteira.Location = new System.Drawing.Point(744, 225);
            this.dateEdit_Data_Carteira.Name = "dateEdit_Data_Carteira";
            this.dateEdit_Data_Carteira.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEdit_Data_Carteira.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEdit_Data_Carteira.Size = new System.Drawing.Size(105, 20);
            this.dateEdit_Data_Carteira.StyleController = this.layoutControl1;
            this.dateEdit_Data_Carteira.TabIndex = 217;
            // 
            // comboBoxEdit_Tipo_Pagto
            // 
            this.comboBoxEdit_Tipo_Pagto.Location = new System.Drawing.Point(134, 249);
            this.comboBoxEdit_Tipo_Pagto.Name = "comboBoxEdit_Tipo_Pagto";
            this.comboBoxEdit_Tipo_Pagto.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_Tipo_Pagto.Size = new System.Drawing.Size(379, 20);
            this.comboBoxEdit_Tipo_Pagto.StyleController = this.layoutControl1;
            this.comboBoxEdit_Tipo_Pagto.TabIndex = 216;
            // 
            // comboBoxEdit_Carteira
            // 
            this.comboBoxEdit_Carteira.Location = new System.Drawing.Point(134, 225);
            this.comboBoxEdit_Carteira.Name = "comboBoxEdit_Carteira";
            this.comboBoxEdit_Carteira.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_Carteira.Size = new System.Drawing.Size(379, 20);
            this.comboBoxEdit_Carteira.StyleController = this.layoutControl1;
            this.comboBoxEdit_Carteira.TabIndex = 215;
            // 
            // caltarixCentroCustoReceita
            // 
            this.caltarixCentroCustoReceita.CALTARIX_ReadOnly = false;
            this.caltarixCentroCustoReceita.Location = new System.Drawing.Point(134, 177);
            this.caltarixCentroCustoReceita.Margin = new System.Windows.Forms.Padding(2);
            this.caltarixCentroCustoReceita.Name = "caltarixCentroCustoReceita";
            this.caltarixCentroCustoReceita.Size = new System.Drawing.Size(379, 20);
            this.caltarixCentroCustoReceita.TabIndex = 214;
            // 
            // caltarixFiltro_Plano_Contas_searchLookUpEdit
            // 
            this.caltarixFiltro_Plano_Contas_searchLookUpEdit.Conta_Fluxo_Caixa = null;
            this.caltarixFiltro_Plano_Contas_searchLookUpEdit.CALTARIX_Permitir_Opcao_Todos = true;
            this.caltarixFiltro_Plano_Contas_searchLookUpEdit.Location = new System.Drawing.Point(134, 201);
            this.caltarixFiltro_Plano_Contas_searchLookUpEdit.Margin = new System.Windows.Forms.Padding(2);
            this.caltarixFiltro_Plano_Contas_searchLookUpEdit.Name = "caltarixFiltro_Plano_Contas_searchLookUpEdit";
            this.caltarixFiltro_Plano_Contas_searchLookUpEdit.Size = new System.Drawing.Size(379, 20);
            this.caltarixFiltro_Plano_Contas_searchLookUpEdit.TabIndex = 213;
            // 
            // caltarixFiltro_Banco_Baixa_searchLookUpEdit
            // 
            this.caltarixFiltro_Banco_Baixa_searchLookUpEdit.Banco = null;
            this.caltarixFiltro_Banco_Baixa_searchLookUpEdit.Location = new System.Drawing.Point(134, 153);
            this.caltarixFiltro_Banco_Baixa_searchLookUpEdit.Margin = new System.Windows.Forms.Padding(2);
            this.caltarixFiltro_Banco_Baixa_searchLookUpEdit.Name = "caltarixFiltro_Banco_Baixa_searchLookUpEdit";
            this.caltarixFiltro_Banco_Baixa_searchLookUpEdit.Size = new System.Drawing.Size(379, 20);
            this.caltarixFiltro_Banco_Baixa_searchLookUpEdit.TabIndex = 211;
            // 
            // caltarixFiltro_Banco_Portador_searchLookUpEdit
            // 
            this.caltarixFiltro_Banco_Portador_searchLookUpEdit.Banco = null;
            this.caltarixFiltro_Banco_Portador_searchLookUpEdit.Location = new System.Drawing.Point(134, 129);
            this.caltarixFiltro_Banco_Portador_searchLookUpEdit.Margin = new System.Windows.Forms.Padding(2);
            this.caltarixFiltro_Banco_Portador_searchLookUpEdit.Name = "caltarixFiltro_Banco_Portador_searchLookUpEdit";
            this.caltarixFiltro_Banco_Portador_searchLookUpEdit.Size = new System.Drawing.Size(379, 20);
            this.caltarixFiltro_Banco_Portador_searchLookUpEdit.TabIndex = 210;
            // 
            // comboBoxEdit_Cod_Emissao
            // 
            this.comboBoxEdit_Cod_Emissao.Location = new System.Drawing.Point(134, 105);
            this.comboBoxEdit_Cod_Emissao.Name = "comboBoxEdit_Cod_Emissao";
            this.comboBoxEdit_Cod_Emissao.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_Cod_Emissao.Size = new System.Drawing.Size(379, 20);
            this.comboBoxEdit_Cod_Emissao.StyleController = this.layoutControl1;
            this.comboBoxEdit_Cod_Emissao.TabIndex = 45;
            // 
            // textEdit_Documento
            // 
            this.textEdit_Documento.Location = new System.Drawing.Point(134, 81);
            this.textEdit_Documento.Name = "textEdit_Documento";
            this.textEdit_Documento.Properties.MaxLength = 20;
            this.textEdit_Documento.Size = new System.Drawing.Size(202, 20);
            this.textEdit_Documento.StyleController = this.layoutControl1;
            this.textEdit_Documento.TabIndex = 44;
            // 
            // textEdit_Descricao
            // 
            this.textEdit_Descricao.Location = new System.Drawing.Point(134, 57);
            this.textEdit_Descricao.Name = "textEdit_Descricao";
            this.textEdit_Descricao.Size = new System.Drawing.Size(715, 20);
            this.textEdit_Descricao.StyleController = this.layoutControl1;
            this.textEdit_Descricao.TabIndex = 43;
            // 
            // simpleButton_Fornecedor_Detalhes
            // 
            this.simpleButton_Fornecedor_Detalhes.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.simpleButton_Fornecedor_Detalhes.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Fornecedor_Detalhes.ImageOptions.SvgImage")));
            this.simpleButton_Fornecedor_Detalhes.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.simpleButton_Fornecedor_Detalhes.Location = new System.Drawing.Point(762, 31);
            this.simpleButton_Fornecedor_Detalhes.Name = "simpleButton_Fornecedor_Detalhes";
            this.simpleButton_Fornecedor_Detalhes.Size = new System.Drawing.Size(87, 22);
            this.simpleButton_Fornecedor_Detalhes.StyleController = this.layoutControl1;
            this.simpleButton_Fornecedor_Detalhes.TabIndex = 42;
            this.simpleButton_Fornecedor_Detalhes.Text = "Detalhes";
            // 
            // caltarixFiltro_Fornecedor_Persistencia_Single
            // 
            this.caltarixFiltro_Fornecedor_Persistencia_Single.CALTARIX_Fornecedor = null;
            this.caltarixFiltro_Fornecedor_Persistencia_Single.Location = new System.Drawing.Point(134, 31);
            this.caltarixFiltro_Fornecedor_Persistencia_Single.Name = "caltarixFiltro_Fornecedor_Persistencia_Single";
            this.caltarixFiltro_Fornecedor_Persistencia_Single.Size = new System.Drawing.Size(624, 22);
            this.caltarixFiltro_Fornecedor_Persistencia_Single.TabIndex = 13;
            // 
            // textEdit_Valor_Descontos
            // 
            this.textEdit_Valor_Descontos.Location = new System.Drawing.Point(159, 411);
            this.textEdit_Valor_Descontos.Name = "textEdit_Valor_Descontos";
            this.textEdit_Valor_Descontos.Size = new System.Drawing.Size(126, 20);
            this.textEdit_Valor_Descontos.StyleController = this.layoutControl1;
            this.textEdit_Valor_Descontos.TabIndex = 221;
            // 
            // textEdit_Valor_Acrescimos
            // 
            this.textEdit_Valor_Acrescimos.Location = new System.Drawing.Point(289, 411);
            this.textEdit_Valor_Acrescimos.Name = "textEdit_Valor_Acrescimos";
            this.textEdit_Valor_Acrescimos.Size = new System.Drawing.Size(126, 20);
            this.textEdit_Valor_Acrescimos.StyleController = this.layoutControl1;
            this.textEdit_Valor_Acrescimos.TabIndex = 221;
            // 
            // textEdit_Valor_Liquido
            // 
            this.textEdit_Valor_Liquido.Location = new System.Drawing.Point(581, 411);
            this.textEdit_Valor_Liquido.Name = "textEdit_Valor_Liquido";
            this.textEdit_Valor_Liquido.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.textEdit_Valor_Liquido.Properties.Appearance.Options.UseFont = true;
            this.textEdit_Valor_Liquido.Size = new System.Drawing.Size(126, 20);
            this.textEdit_Valor_Liquido.StyleController = this.layoutControl1;
            this.textEdit_Valor_Liquido.TabIndex = 221;
            // 
            // textEdit_Valor_Quitado
            // 
            this.textEdit_Valor_Quitado.Location = new System.Drawing.Point(711, 411);
            this.textEdit_Valor_Quitado.Name = "textEdit_Valor_Quitado";
            this.textEdit_Valor_Quitado.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.textEdit_Valor_Quitado.Properties.Appearance.Options.UseFont = true;
            this.textEdit_Valor_Quitado.Size = new System.Drawing.Size(126, 20);
            this.textEdit_Valor_Quitado.StyleController = this.layoutControl1;
            this.textEdit_Valor_Quitado.TabIndex = 221;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Fornecedor,
            this.layoutControlItem2,
            this.layoutControlItem_Descricao,
            this.layoutControlItem_Documento,
            this.emptySpaceItem2,
            this.layoutControlItem_Cod_Emissao,
            this.emptySpaceItem3,
            this.layoutControlItem6,
            this.layoutControlItem7,
            this.layoutControlItem1,
            this.layoutControlItem3,
            this.layoutControlItem_Centro_Custo,
            this.layoutControlItem_Plano_Contas,
            this.layoutControlItem4,
            this.emptySpaceItem4,
            this.emptySpaceItem1,
            this.layoutControlItem_Data_Emissao,
            this.emptySpaceItem6,
            this.layoutControlItem_Data_Vencimento,
            this.layoutControlItem9,
            this.emptySpaceItem5,
            this.emptySpaceItem8,
            this.layoutControlItem15,
            this.layoutControlGroup1});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
            this.Root.Size = new System.Drawing.Size(856, 452);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem_Fornecedor
            // 
            this.layoutControlItem_Fornecedor.Control = this.caltarixFiltro_Fornecedor_Persistencia_Single;
            this.layoutControlItem_Fornecedor.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem_Fornecedor.Name = "layoutControlItem_Fornecedor";
            this.layoutControlItem_Fornecedor.Size = new System.Drawing.Size(755, 26);
            this.layoutControlItem_Fornecedor.Text = "Beneficiário:";
            this.layoutControlItem_Fornecedor.TextSize = new System.Drawing.Size(115, 13);
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.simpleButton_Fornecedor_Detalhes;
            this.layoutControlItem2.Location = new System.Drawing.Point(755, 24);
            this.layoutControlItem2.MaxSize = new System.Drawing.Size(91, 26);
            this.layoutControlItem2.MinSize = new System.Drawing.Size(91, 26);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(91, 26);
            this.layoutControlItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem2.TextVisible = false;
            // 
            // layoutControlItem_Descricao
            // 
            this.layoutControlItem_Descricao.Control = this.textEdit_Descricao;
            this.layoutControlItem_Descricao.Location = new System.Drawing.Point(0, 50);
            this.layoutControlItem_Descricao.Name = "layoutControlItem_Descricao";
            this.layoutControlItem_Descricao.Size = new System.Drawing.Size(846, 24);
            this.layoutControlItem_Descricao.Text = "Descrição:";
            this.layoutControlItem_Descricao.TextSize = new System.Drawing.Size(115, 13);
            // 
            // layoutControlItem_Documento
            // 
            this.layoutControlItem_Documento.Control = this.textEdit_Documento;
            this.layoutControlItem_Documento.Location = new System.Drawing.Point(0, 74);
            this.layoutControlItem_Documento.Name = "layoutControlItem_Documento";
            this.layoutControlItem_Documento.Size = new System.Drawing.Size(333, 24);
            this.layoutControlItem_Documento.Text = "Documento:";
            this.layoutControlItem_Documento.TextSize = new System.Drawing.Size(115, 13);
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.Location = new System.Drawing.Point(333, 74);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(513, 24);
            // 
            // layoutControlItem_Cod_Emissao
            // 
            this.layoutControlItem_Cod_Emissao.Control = this.comboBoxEdit_Cod_Emissao;
            this.layoutControlItem_Cod_Emissao.Location = new System.Drawing.Point(0, 98);
            this.layoutControlItem_Cod_Emissao.MaxSize = new System.Drawing.Size(510, 24);
            this.layoutControlItem_Cod_Emissao.MinSize = new System.Drawing.Size(510, 24);
            this.layoutControlItem_Cod_Emissao.Name = "layoutControlItem_Cod_Emissao";
            this.layoutControlItem_Cod_Emissao.Size = new System.Drawing.Size(510, 24);
            this.layoutControlItem_Cod_Emissao.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Cod_Emissao.Text = "Cód de Emissão:";
            this.layoutControlItem_Cod_Emissao.TextSize = new System.Drawing.Size(115, 13);
            // 
            // emptySpaceItem3
            // 
            this.emptySpaceItem3.Location = new System.Drawing.Point(510, 98);
            this.emptySpaceItem3.Name = "emptySpaceItem3";
            this.emptySpaceItem3.Size = new System.Drawing.Size(336, 120);
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.caltarixFiltro_Banco_Portador_searchLookUpEdit;
            this.layoutControlItem6.Location = new System.Drawing.Point(0, 122);
            this.layoutControlItem6.MaxSize = new System.Drawing.Size(510, 24);
            this.layoutControlItem6.MinSize = new System.Drawing.Size(510, 24);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(510, 24);
            this.layoutControlItem6.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem6.Text = "Banco Portador:";
            this.layoutControlItem6.TextSize = new System.Drawing.Size(115, 13);
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.caltarixFiltro_Banco_Baixa_searchLookUpEdit;
            this.layoutControlItem7.Location = new System.Drawing.Point(0, 146);
            this.layoutControlItem7.MaxSize = new System.Drawing.Size(510, 24);
            this.layoutControlItem7.MinSize = new System.Drawing.Size(510, 24);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new System.Drawing.Size(510, 24);
            this.layoutControlItem7.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem7.Text = "Banco de Baixa:";
            this.layoutControlItem7.TextSize = new System.Drawing.Size(115, 13);
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.comboBoxEdit_Carteira;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 218);
            this.layoutControlItem1.MaxSize = new System.Drawing.Size(510, 24);
            this.layoutControlItem1.MinSize = new System.Drawing.Size(510, 24);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(510, 24);
            this.layoutControlItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem1.Text = "Carteira:";
            this.layoutControlItem1.TextSize = new System.Drawing.Size(115, 13);
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.comboBoxEdit_Tipo_Pagto;
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 242);
            this.layoutControlItem3.MaxSize = new System.Drawing.Size(510, 24);
            this.layoutControlItem3.MinSize = new System.Drawing.Size(510, 24);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(510, 24);
            this.layoutControlItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem3.Text = "Tipo de Pagamento:";
            this.layoutControlItem3.TextSize = new System.Drawing.Size(115, 13);
            // 
            // layoutControlItem_Centro_Custo
            // 
            this.layoutControlItem_Centro_Custo.Control = this.caltarixCentroCustoReceita;
            this.layoutControlItem_Centro_Custo.Location = new System.Drawing.Point(0, 170);
            this.layoutControlItem_Centro_Custo.MaxSize = new System.Drawing.Size(510, 24);
            this.layoutControlItem_Centro_Custo.MinSize = new System.Drawing.Size(510, 24);
            this.layoutControlItem_Centro_Custo.Name = "layoutControlItem_Centro_Custo";
            this.layoutControlItem_Centro_Custo.Size = new System.Drawing.Size(510, 24);
            this.layoutControlItem_Centro_Custo.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Centro_Custo.Text = "Centro de Custo:";
            this.layoutControlItem_Centro_Custo.TextSize = new System.Drawing.Size(115, 13);
            // 
            // layoutControlItem_Plano_Contas
            // 
            this.layoutControlItem_Plano_Contas.Control = this.caltarixFiltro_Plano_Contas_searchLookUpEdit;
            this.layoutControlItem_Plano_Contas.Location = new System.Drawing.Point(0, 194);
            this.layoutControlItem_Plano_Contas.MaxSize = new System.Drawing.Size(510, 24);
            this.layoutControlItem_Plano_Contas.MinSize = new System.Drawing.Size(510, 24);
            this.layoutControlItem_Plano_Contas.Name = "layoutControlItem_Plano_Contas";
            this.layoutControlItem_Plano_Contas.Size = new System.Drawing.Size(510, 24);
            this.layoutControlItem_Plano_Contas.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Plano_Contas.Text = "Plano de Contas:";
            this.layoutControlItem_Plano_Contas.TextSize = new System.Drawing.Size(115, 13);
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.dateEdit_Data_Carteira;
            this.layoutControlItem4.Location = new System.Drawing.Point(607, 218);
            this.layoutControlItem4.MaxSize = new System.Drawing.Size(239, 24);
            this.layoutControlItem4.MinSize = new System.Drawing.Size(239, 24);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(239, 24);
            this.layoutControlItem4.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem4.Text = "Data Entrada na Carteira:";
            this.layoutControlItem4.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem4.TextSize = new System.Drawing.Size(125, 13);
            this.layoutControlItem4.TextToControlDistance = 5;
            // 
            // emptySpaceItem4
            // 
            this.emptySpaceItem4.Location = new System.Drawing.Point(510, 218);
            this.emptySpaceItem4.Name = "emptySpaceItem4";
            this.emptySpaceItem4.Size = new System.Drawing.Size(97, 24);
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.Location = new System.Drawing.Point(510, 242);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(336, 24);
            // 
            // layoutControlItem_Data_Emissao
            // 
            this.layoutControlItem_Data_Emissao.Control = this.dateEdit_Emissao;
            this.layoutControlItem_Data_Emissao.Location = new System.Drawing.Point(0, 266);
            this.layoutControlItem_Data_Emissao.MaxSize = new System.Drawing.Size(224, 0);
            this.layoutControlItem_Data_Emissao.MinSize = new System.Drawing.Size(224, 24);
            this.layoutControlItem_Data_Emissao.Name = "layoutControlItem_Data_Emissao";
            this.layoutControlItem_Data_Emissao.Size = new System.Drawing.Size(224, 24);
            this.layoutControlItem_Data_Emissao.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Data_Emissao.Text = "Emissão (Competência):";
            this.layoutControlItem_Data_Emissao.TextSize = new System.Drawing.Size(115, 13);
            // 
            // emptySpaceItem6
            // 
            this.emptySpaceItem6.Location = new System.Drawing.Point(510, 266);
            this.emptySpaceItem6.Name = "emptySpaceItem6";
            this.emptySpaceItem6.Size = new System.Drawing.Size(125, 24);
            // 
            // layoutControlItem_Data_Vencimento
            // 
            this.layoutControlItem_Data_Vencimento.Control = this.dateEdit_Vencimento;
            this.layoutControlItem_Data_Vencimento.Location = new System.Drawing.Point(323, 266);
            this.layoutControlItem_Data_Vencimento.MaxSize = new System.Drawing.Size(187, 0);
            this.layoutControlItem_Data_Vencimento.MinSize = new System.Drawing.Size(187, 24);
            this.layoutControlItem_Data_Vencimento.Name = "layoutControlItem_Data_Vencimento";
            this.layoutControlItem_Data_Vencimento.Size = new System.Drawing.Size(187, 24);
            this.layoutControlItem_Data_Vencimento.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Data_Vencimento.Text = "Vencimento Atual:";
            this.layoutControlItem_Data_Vencimento.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem_Data_Vencimento.TextSize = new System.Drawing.Size(87, 13);
            this.layoutControlItem_Data_Vencimento.TextToControlDistance = 5;
            // 
            // layoutControlItem9
            // 
            this.layoutControlItem9.Control = this.textEdit_Vencimento_Original;
            this.layoutControlItem9.Location = new System.Drawing.Point(635, 266);
            this.layoutControlItem9.MaxSize = new System.Drawing.Size(211, 24);
            this.layoutControlItem9.MinSize = new System.Drawing.Size(211, 24);
            this.layoutControlItem9.Name = "layoutControlItem9";
            this.layoutControlItem9.Size = new System.Drawing.Size(211, 24);
            this.layoutControlItem9.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem9.Text = "Vencimento Original:";
            this.layoutControlItem9.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem9.TextSize = new System.Drawing.Size(98, 13);
            this.layoutControlItem9.TextToControlDistance = 5;
            // 
            // emptySpaceItem5
            // 
            this.emptySpaceItem5.Location = new System.Drawing.Point(224, 266);
            this.emptySpaceItem5.Name = "emptySpaceItem5";
            this.emptySpaceItem5.Size = new System.Drawing.Size(99, 24);
            // 
            // emptySpaceItem8
            // 
            this.emptySpaceItem8.Location = new System.Drawing.Point(0, 290);
            this.emptySpaceItem8.Name = "emptySpaceItem8";
            this.emptySpaceItem8.Size = new System.Drawing.Size(846, 65);
            // 
            // layoutControlItem15
            // 
            this.layoutControlItem15.Control = this.checkEdit_Conferido;
            this.layoutControlItem15.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem15.Name = "layoutControlItem15";
            this.layoutControlItem15.Size = new System.Drawing.Size(846, 24);
            this.layoutControlItem15.TextVisible = false;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.emptySpaceItem7,
            this.layoutControlItem_Valor_Emissao,
            this.emptySpaceItem9,
            this.layoutControlItem_Valor_Descontos,
            this.layoutControlItem_Valor_Acrescimos,
            this.layoutControlItem_Valor_Liquido,
            this.layoutControlItem_Valor_Quitado});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 355);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Size = new System.Drawing.Size(846, 87);
            this.layoutControlGroup1.Text = "Valores do Título";
            // 
            // emptySpaceItem7
            // 
            this.emptySpaceItem7.Location = new System.Drawing.Point(400, 0);
            this.emptySpaceItem7.Name = "emptySpaceItem7";
            this.emptySpaceItem7.Size = new System.Drawing.Size(162, 42);
            // 
            // layoutControlItem_Valor_Emissao
            // 
            this.layoutControlItem_Valor_Emissao.Control = this.textEdit_Valor_Emissao;
            this.layoutControlItem_Valor_Emissao.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Valor_Emissao.MaxSize = new System.Drawing.Size(130, 42);
            this.layoutControlItem_Valor_Emissao.MinSize = new System.Drawing.Size(130, 42);
            this.layoutControlItem_Valor_Emissao.Name = "layoutControlItem_Valor_Emissao";
            this.layoutControlItem_Valor_Emissao.Size = new System.Drawing.Size(130, 42);
            this.layoutControlItem_Valor_Emissao.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Valor_Emissao.Text = "Valor de Emissão (=):";
            this.layoutControlItem_Valor_Emissao.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem_Valor_Emissao.TextSize = new System.Drawing.Size(115, 13);
            // 
            // emptySpaceItem9
            // 
            this.emptySpaceItem9.Location = new System.Drawing.Point(130, 0);
            this.emptySpaceItem9.MaxSize = new System.Drawing.Size(10, 0);
            this.emptySpaceItem9.MinSize = new System.Drawing.Size(10, 10);
            this.emptySpaceItem9.Name = "emptySpaceItem9";
            this.emptySpaceItem9.Size = new System.Drawing.Size(10, 42);
            this.emptySpaceItem9.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            // 
            // layoutControlItem_Valor_Descontos
            // 
            this.layoutControlItem_Valor_Descontos.Control = this.textEdit_Valor_Descontos;
            this.layoutControlItem_Valor_Descontos.ControlAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.layoutControlItem_Valor_Descontos.CustomizationFormText = "Descontos:";
            this.layoutControlItem_Valor_Descontos.Location = new System.Drawing.Point(140, 0);
            this.layoutControlItem_Valor_Descontos.MaxSize = new System.Drawing.Size(130, 40);
            this.layoutControlItem_Valor_Descontos.MinSize = new System.Drawing.Size(130, 40);
            this.layoutControlItem_Valor_Descontos.Name = "layoutControlItem_Valor_Descontos";
            this.layoutControlItem_Valor_Descontos.Size = new System.Drawing.Size(130, 42);
            this.layoutControlItem_Valor_Descontos.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Valor_Descontos.Text = "Descontos (-):";
            this.layoutControlItem_Valor_Descontos.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem_Valor_Descontos.TextSize = new System.Drawing.Size(115, 13);
            // 
            // layoutControlItem_Valor_Acrescimos
            // 
            this.layoutControlItem_Valor_Acrescimos.Control = this.textEdit_Valor_Acrescimos;
            this.layoutControlItem_Valor_Acrescimos.ControlAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.layoutControlItem_Valor_Acrescimos.CustomizationFormText = "Acréscimos:";
            this.layoutControlItem_Valor_Acrescimos.Location = new System.Drawing.Point(270, 0);
            this.layoutControlItem_Valor_Acrescimos.MaxSize = new System.Drawing.Size(130, 40);
            this.layoutControlItem_Valor_Acrescimos.MinSize = new System.Drawing.Size(130, 40);
            this.layoutControlItem_Valor_Acrescimos.Name = "layoutControlItem_Valor_Acrescimos";
            this.layoutControlItem_Valor_Acrescimos.Size = new System.Drawing.Size(130, 42);
            this.layoutControlItem_Valor_Acrescimos.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Valor_Acrescimos.Text = "Acréscimos (+):";
            this.layoutControlItem_Valor_Acrescimos.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem_Valor_Acrescimos.TextSize = new System.Drawing.Size(115, 13);
            // 
            // layoutControlItem_Valor_Liquido
            // 
            this.layoutControlItem_Valor_Liquido.Control = this.textEdit_Valor_Liquido;
            this.layoutControlItem_Valor_Liquido.ControlAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.layoutControlItem_Valor_Liquido.CustomizationFormText = "Valor Líquido:";
            this.layoutControlItem_Valor_Liquido.Location = new System.Drawing.Point(562, 0);
            this.layoutControlItem_Valor_Liquido.MaxSize = new System.Drawing.Size(130, 40);
            this.layoutControlItem_Valor_Liquido.MinSize = new System.Drawing.Size(130, 40);
            this.layoutControlItem_Valor_Liquido.Name = "layoutControlItem_Valor_Liquido";
            this.layoutControlItem_Valor_Liquido.Size = new System.Drawing.Size(130, 42);
            this.layoutControlItem_Valor_Liquido.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Valor_Liquido.Text = "Valor Líquido (=):";
            this.layoutControlItem_Valor_Liquido.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem_Valor_Liquido.TextSize = new System.Drawing.Size(115, 13);
            // 
            // layoutControlItem_Valor_Quitado
            // 
            this.layoutControlItem_Valor_Quitado.Control = this.textEdit_Valor_Quitado;
            this.layoutControlItem_Valor_Quitado.ControlAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.layoutControlItem_Valor_Quitado.CustomizationFormText = "Valor Quitado:";
            this.layoutControlItem_Valor_Quitado.Location = new System.Drawing.Point(692, 0);
            this.layoutControlItem_Valor_Quitado.MaxSize = new System.Drawing.Size(130, 40);
            this.layoutControlItem_Valor_Quitado.MinSize = new System.Drawing.Size(130, 40);
            this.layoutControlItem_Valor_Quitado.Name = "layoutControlItem_Valor_Quitado";
            this.layoutControlItem_Valor_Quitado.Size = new System.Drawing.Size(130, 42);
            this.layoutControlItem_Valor_Quitado.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Valor_Quitado.Text = "Valor Quitado (=):";
            this.layoutControlItem_Valor_Quitado.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem_Valor_Quitado.TextSize = new System.Drawing.Size(115, 13);
            // 
            // caltarixValidacao
            // 
            this.caltarixValidacao.CALTARIX_ParentForm = null;
            // 
            // caltarixFiltro_Banco_searchLookUpEdit1
            // 
            this.caltarixFiltro_Banco_searchLookUpEdit1.Banco = null;
            this.caltarixFiltro_Banco_searchLookUpEdit1.Location = new System.Drawing.Point(102, 105);
            this.caltarixFiltro_Banco_searchLookUpEdit1.Margin = new System.Windows.Forms.Padding(2);
            this.caltarixFiltro_Banco_searchLookUpEdit1.Name = "caltarixFiltro_Banco_searchLookUpEdit1";
            this.caltarixFiltro_Banco_searchLookUpEdit1.Size = new System.Drawing.Size(411, 20);
            this.caltarixFiltro_Banco_searchLookUpEdit1.TabIndex = 210;
            // 
            // uscTitulo_Pagar_Geral
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Name = "uscTitulo_Pagar_Geral";
            this.Size = new System.Drawing.Size(856, 452);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Conferido.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Valor_Emissao.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Vencimento_Original.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Vencimento.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Vencimento.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Emissao.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Emissao.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Data_Carteira.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Data_Carteira.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Tipo_Pagto.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Carteira.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Cod_Emissao.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Documento.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Descricao.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Valor_Descontos.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Valor_Acrescimos.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Valor_Liquido.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Valor_Quitado.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Fornecedor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Descricao)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Documento)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Cod_Emissao)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Centro_Custo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Plano_Contas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Data_Emissao)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Data_Vencimento)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Valor_Emissao)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Valor_Descontos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Valor_Acrescimos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Valor_Liquido)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Valor_Quitado)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
