/*
 * Shows and edits the installment schedule of a sales document through an
 * `IVenda_Duplicatas_Edicao` object, using DevExpress editors and a grid. `Carregar` stores the
 * document and whether it is editable, then `Atualizar` asks the document for a grade and
 * `_Mostrar` copies it into the totals, the condition controls and the grid. Each user action
 * calls one document method and then `_Depois_Da_Acao`. That method shows any error or warnings,
 * reloads the grade, and raises `CALTARIX_Duplicatas_Alteradas` when the action succeeded and was
 * flagged as a change. While code itself writes to the controls, `myCarregando` stays true so
 * their change handlers do not call back into the document.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using CALTARIX;
using CALTARIX.Exceptions;
using BriveVan.Objetos;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using BriveVan.Componentes.Extensoes;
using BriveVan.Componentes.Filtros;

namespace BriveVan.Vendas.Fluxo_Vendas
{
    public partial class uscVenda_Duplicatas : XtraUserControl
    {
        #region Events

        /// <summary>
        /// Raised only from `_Depois_Da_Acao`, after a call with no error and `bAlterou` true, so
        /// `Refazer` and failed actions never raise it.
        /// </summary>
        public event EventHandler CALTARIX_Duplicatas_Alteradas;

        #endregion

        #region Members

        /// <summary>
        /// Set by `Carregar`; while it is null every action and refresh returns without doing
        /// anything.
        /// </summary>
        private Negocios.Vendas.IVenda_Duplicatas_Edicao myDocumento;
        /// <summary>
        /// Reference date for converting days to due date and back. It starts as the local date and
        /// is replaced by the server date when the connection in `Inicializar_Componentes`
        /// succeeds.
        /// </summary>
        private DateTime myHoje = DateTime.Today;
        /// <summary>
        /// Combined with the checked condition button in `_Ajustar_Edicao`; when false, every entry
        /// field is read-only and the action buttons are disabled.
        /// </summary>
        private bool myEditavel;
        /// <summary>
        /// Guard against feedback loops. For example, when `_Mostrar` checks the predefined button
        /// without it, `Escolher_Definida` would run and send an empty condition to the document.
        /// </summary>
        private bool myCarregando;

        #endregion

        #region Constructors

        public uscVenda_Duplicatas()
        {
            InitializeComponent();
            Inicializar_Componentes();

            // Cond. Pré-Definida: ao ser marcado, sai da edição de condição personalizada.
            checkButton_Cond_Definida.CheckedChanged += (s, e) =>
            {
                if ( myCarregando )
                    return;

                // Both buttons are in the same group, so checking one unchecks the other and
                // raises this handler with Checked false; only the checked side acts.
                if ( checkButton_Cond_Definida.Checked )
                    Escolher_Definida();
            };

            // Cond. Personalizada: ao ser marcado, entra em edição personalizada.
            checkButton_Cond_Personalizada.CheckedChanged += (s, e) =>
            {
                if ( myCarregando )
                    return;

                if ( checkButton_Cond_Personalizada.Checked )
                    Escolher_Personalizada();
            };

            // Combo de condição definida.
            caltarixFiltro_Condicao_Pagto.CALTARIX_Controle_SearchLookUpEdit.EditValueChanged += (s, e) =>
            {
                // Only predefined mode reacts to the lookup, so values written to it in custom
                // mode do not redefine the condition.
                if ( myCarregando || !checkButton_Cond_Definida.Checked )
                    return;

                Definir_Condicao();
            };

            // Nome da personalizada.
            textEdit_Nome_Personalizada.Leave += (s, e) =>
            {
                // The name is sent once when the field loses focus rather than on every keystroke.
                if ( myCarregando || myDocumento == null )
                    return;

                myDocumento.Definir_Nome_Personalizada( textEdit_Nome_Personalizada.Text );
            };

            // Dias -> data de vencimento (data = Hoje + dias).
            textEdit_Dias.EditValueChanged += (s, e) =>
            {
                if ( myCarregando ) return;
                _Mostrar_Vencimento();
            };

            // Data de vencimento -> dias (dias = data - Hoje).
            dateEdit_Vencimento.EditValueChanged += (s, e) =>
            {
                if ( myCarregando )
                    return;

                // Days are recomputed from the picked date and clamped at zero, e.g. myHoje on the
                // 10th and a date on the 25th gives 15, and an earlier date gives 0. The flag
                // keeps the Dias handler from rewriting the date in turn.
                if ( dateEdit_Vencimento.EditValue is DateTime data )
                {
                    myCarregando = true;
                    textEdit_Dias.EditValue = Math.Max( 0, (data.Date - myHoje.Date).Days );
                    myCarregando = false;
                }
            };

            // Lançamento da parcela foca Dias -> Vencimento -> Valor -> Adicionar.
            comboBoxEdit_Qtde_Parcelas.KeyDown += (s, e) =>
            {
                // Enter moves through quantity, days, due date and value, and on the value field
                // it adds the installment.
                if ( e.KeyCode == Keys.Return )
                {
                    Sugerir_Valor_Pela_Quantidade();
                    textEdit_Dias.Focus();
                }
            };

            textEdit_Dias.KeyDown += (s, e) =>
            {
                if ( e.KeyCode == Keys.Return )
                {
                    _Mostrar_Vencimento();
                    dateEdit_Vencimento.Focus();
                }
            };

            dateEdit_Vencimento.KeyDown += (s, e) =>
            {
                if ( e.KeyCode == Keys.Return )
                    textEdit_Valor.Focus();
            };

            textEdit_Valor.KeyDown += (s, e) =>
            {
                if ( e.KeyCode == Keys.Return )
                    Adicionar();
            };

            // Quantidade de parcelas: sugere o valor igualmente distribuído.
            comboBoxEdit_Qtde_Parcelas.SelectedIndexChanged += (s, e) =>
            {
                if ( myCarregando )
                    return;

                Sugerir_Valor_Pela_Quantidade();
            };

            simpleButton_Adicionar.Click += (s, e) => Adicionar();
            simpleButton_Remover.Click += (s, e) => Remover();
            simpleButton_Reiniciar.Click += (s, e) => Reiniciar();

            // Clique na coluna "Tipo de Pagamento"
            gridView_Parcelas.RowCellClick += (s, e) =>
            {
                // Negative handles are not data rows, so clicks there are ignored.
                if ( e.RowHandle < 0 )
                    return;

                if ( e.Column != gridColumn_Tipo_Pagamento )
                    return;

                Escolher_Tipo_Pagamento( e.RowHandle );
            };
        }

        private void Inicializar_Componentes()
        {
            // The grid is display-only; all changes go through the document methods and a rebind.
            gridView_Parcelas.CALTARIX_Ajustar_UI(
               new ExtGridView.GridView_Atributos()
               {
                   Editavel = DefaultBoolean.False
                   , Exibir_Auto_Filtro = DefaultBoolean.False
                   , Exibir_Indicador_Registro = DefaultBoolean.False
                   , Exibir_Painel_Agrupamento = DefaultBoolean.False
               }
            );

            // Parcelas mantidas na ordem original das datas (sem reordenar ao clicar no cabeçalho).
            gridView_Parcelas.OptionsCustomization.AllowSort = false;

            // Condição de pagamento (somente as não-personalizadas do combo).
            ConexaoSqlClient conexao = null;

            // A failure here is reported, but the control still builds; myHoje then keeps the
            // local date.
            try
            {
                conexao = new ConexaoSqlClient( Util.Logon.String_Conexao );
                caltarixFiltro_Condicao_Pagto.CALTARIX_Permitir_Opcao_Todos = false;
                caltarixFiltro_Condicao_Pagto.CALTARIX_Carregar( conexao, CALTARIXFiltro_Condicao_Pagto_searchLookUpEdit.eModo.Apenas_Vendas, true );
                myHoje = conexao.Pegar_Data_Servidor().Date;
            }
            catch ( Exception ex )
            {
                Util.Trabalho.Descansar();
                Util.Erros.Processar_Erro( ex );
            }
            finally
            {
                // The connection is closed only if it reached the open state.
                if ( conexao != null && conexao.Estado_Conexao == ConnectionState.Open )
                    conexao.Fechar();
            }

            // Qtde de parcelas
            comboBoxEdit_Qtde_Parcelas.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;

            // Items 0 to 119 are shown as "000" to "119", so SelectedIndex equals the chosen
            // quantity and index 0 means no quantity.
            for ( int i = 0; i < 120; i++ )
                comboBoxEdit_Qtde_Parcelas.Properties.Items.Add( i.ToString( "000" ) );

            comboBoxEdit_Qtde_Parcelas.SelectedIndex = 0;

            // Totalizadores em leitura.
            foreach ( var edit in new[] { textEdit_Total_Documento, textEdit_Base_Duplicatas, textEdit_Soma_Parcelas, textEdit_Diferenca } )
            {
                // Totals are formatted with two decimals and skipped by Tab, since `_Mostrar`
                // fills them.
                edit.CALTARIX_Ajustar_Campo_Numerico( true, "#,###,###,##0.00" );
                edit.TabStop = false;
            }

            textEdit_Valor.CALTARIX_Ajustar_Campo_Numerico( true, "#,###,###,##0.00" );
            textEdit_Dias.CALTARIX_Ajustar_Campo_Numerico( true, "##0" );
            textEdit_Dias.EditValue = 0;
            dateEdit_Vencimento.EditValue = myHoje;

            // No document is loaded yet and myEditavel is false, so every entry starts read-only.
            _Ajustar_Edicao();
        }

        #endregion

        #region Public methods

        /// <summary>
        /// Carrega a área de duplicatas com as regras do documento.
        /// </summary>
        public void Carregar( Negocios.Vendas.IVenda_Duplicatas_Edicao documento, bool bEditavel )
        {
            // Both fields must be set before `Atualizar`, since `_Mostrar` ends in
            // `_Ajustar_Edicao`, which reads myEditavel.
            myDocumento = documento;
            myEditavel = bEditavel;
            Atualizar();
        }
        /// <summary>
        /// Atualiza a grade refazendo o cálculo segundo o documento calculado.
        /// </summary>
        public void Atualizar()
        {
            if ( myDocumento == null )
                return;

            // The document reports failure through a returned exception instead of throwing; on
            // error the controls keep their previous values.
            var erro = myDocumento.Grade_Duplicatas( out var grade );

            if ( erro != null )
            {
                Util.Trabalho.Descansar();
                Util.Erros.Processar_Erro( erro );
                return;
            }

            _Mostrar( grade );
        }

        /// <summary>
        /// Refaz as parcelas com os valores atuais.
        /// </summary>
        public void Refazer()
        {
            // Passes `bAlterou` false, so re-running the installments refreshes the grid but never
            // raises the change event.
            if ( myDocumento == null || !myEditavel )
                return;

            var erro = myDocumento.Refazer_Parcelas( out var avisos );
            _Depois_Da_Acao( erro, avisos, bAlterou: false );
        }

        #endregion

        #region Private methods

        private void _Mostrar( Negocios.Vendas.Venda_Grade_Duplicatas grade )
        {
            // Cleared in finally so an exception while filling controls cannot leave every handler
            // disabled.
            myCarregando = true;

            try
            {
                checkButton_Cond_Definida.Checked = !grade.Personalizada;
                checkButton_Cond_Personalizada.Checked = grade.Personalizada;

                caltarixFiltro_Condicao_Pagto.Condicao_Pagamento = string.IsNullOrWhiteSpace( grade.Condicao_ID )
                   ? null
                   : new clsCondicao_Pagamento( null ) { ID = grade.Condicao_ID };

                if ( grade.Personalizada )
                    caltarixFiltro_Condicao_Pagto.CALTARIX_Controle_SearchLookUpEdit.EditValue = "XXXXXX";

                textEdit_Nome_Personalizada.Text = grade.Nome_Personalizada;
                textEdit_Total_Documento.EditValue = grade.Total_Documento;
                textEdit_Base_Duplicatas.EditValue = grade.Base_Duplicatas;
                textEdit_Soma_Parcelas.EditValue = grade.Soma_Parcelas;
                textEdit_Diferenca.EditValue = grade.Diferenca;

                gridControl_Parcelas.DataSource = grade.Parcelas;

                // Diferença diferente de zero: destaca sem impedir a navegação.
                bool dif = grade.Diferenca != 0;
                // The critical color is always assigned, but `UseForeColor` applies it only when
                // the difference is non-zero. Both appearances are set because the field is
                // read-only.
                FontStyle estilo = dif ? FontStyle.Bold : FontStyle.Regular;
                textEdit_Diferenca.Properties.Appearance.ForeColor = DevExpress.LookAndFeel.DXSkinColors.ForeColors.Critical;
                textEdit_Diferenca.Properties.Appearance.Options.UseForeColor = dif;
                textEdit_Diferenca.Properties.Appearance.FontStyleDelta = estilo;
                textEdit_Diferenca.Properties.AppearanceReadOnly.ForeColor = DevExpress.LookAndFeel.DXSkinColors.ForeColors.Critical;
                textEdit_Diferenca.Properties.AppearanceReadOnly.Options.UseForeColor = dif;
                textEdit_Diferenca.Properties.AppearanceReadOnly.FontStyleDelta = estilo;

                // Documento com total zero: avisa que a condição não gera parcelas.
                labelControl_Aviso_Total_Zero.Text = grade.Base_Duplicatas <= 0
                   ? "Documento com total zero: a condição de pagamento não gera parcelas."
                   : string.Empty;
                // Style is always set; an empty text simply hides the warning when the base is
                // positive.
                labelControl_Aviso_Total_Zero.Appearance.ForeColor = DevExpress.LookAndFeel.DXSkinColors.ForeColors.Critical;
                labelControl_Aviso_Total_Zero.Appearance.Options.UseForeColor = true;
                labelControl_Aviso_Total_Zero.Appearance.FontStyleDelta = FontStyle.Bold;
            }
            finally
            {
                myCarregando = false;
            }

            // Runs after the flag is cleared and uses the button states just written from the
            // grade.
            _Ajustar_Edicao();
        }

        private void _Ajustar_Edicao()
        {
            // Custom mode enables the name, quantity, days, date, value and the three buttons.
            // Predefined mode enables only the lookup.
            bool personalizada = myEditavel && checkButton_Cond_Personalizada.Checked;
            bool definida = myEditavel && checkButton_Cond_Definida.Checked;

            checkButton_Cond_Definida.Enabled = myEditavel;
            checkButton_Cond_Personalizada.Enabled = myEditavel;

            caltarixFiltro_Condicao_Pagto.CALTARIX_Controle_SearchLookUpEdit.ReadOnly = !definida;
            textEdit_Nome_Personalizada.ReadOnly = !personalizada;

            comboBoxEdit_Qtde_Parcelas.ReadOnly = !personalizada;
            textEdit_Dias.ReadOnly = !personalizada;
            dateEdit_Vencimento.ReadOnly = !personalizada;
            textEdit_Valor.ReadOnly = !personalizada;

            simpleButton_Adicionar.Enabled = personalizada;
            simpleButton_Remover.Enabled = personalizada;
            simpleButton_Reiniciar.Enabled = personalizada;

            caltarixFiltro_Condicao_Pagto.CALTARIX_Controle_SearchLookUpEdit.TabStop = definida;

            foreach ( var edit in new[] { textEdit_Nome_Personalizada, comboBoxEdit_Qtde_Parcelas
                , textEdit_Dias, dateEdit_Vencimento, textEdit_Valor } )
            {
                edit.TabStop = personalizada;
            }
        }

        private void Escolher_Definida()
        {
            if ( myDocumento == null )
                return;

            // Clears the lookup under the flag so its EditValueChanged does not call
            // `Definir_Condicao` with the cleared value.
            myCarregando = true;
            caltarixFiltro_Condicao_Pagto.Condicao_Pagamento = null;  // limpa a condição personalizada (se havia)
            myCarregando = false;

            // An empty ID goes to the document; choosing an entry in the lookup afterwards reaches
            // `Definir_Condicao`.
            var erro = myDocumento.Definir_Condicao_Pagamento( string.Empty, out var avisos );
            _Depois_Da_Acao( erro, avisos, bAlterou: true );
            caltarixFiltro_Condicao_Pagto.CALTARIX_Controle_SearchLookUpEdit.Focus();
        }

        private void Escolher_Personalizada()
        {
            if ( myDocumento == null )
                return;

            // The call returns no error or warnings, so `_Depois_Da_Acao` only refreshes and
            // raises the change event.
            myDocumento.Escolher_Condicao_Personalizada();
            _Depois_Da_Acao( null, null, bAlterou: true );
            // Entry fields are reset after the refresh so the first installment starts from zero
            // days and zero value.
            _Limpar_Lancamento();
            comboBoxEdit_Qtde_Parcelas.Focus();
        }

        private void Definir_Condicao()
        {
            if ( myDocumento == null || caltarixFiltro_Condicao_Pagto.Condicao_Personalizada )
                return;

            var cond = caltarixFiltro_Condicao_Pagto.Condicao_Pagamento;

            // Busy state surrounds the document call and ends before `_Depois_Da_Acao` shows any
            // message.
            Util.Trabalho.Iniciar( true );
            var erro = myDocumento.Definir_Condicao_Pagamento( cond == null ? string.Empty : cond.ID, out var avisos );
            Util.Trabalho.Descansar();

            _Depois_Da_Acao( erro, avisos, bAlterou: true );
        }

        private void Sugerir_Valor_Pela_Quantidade()
        {
            // The index is the quantity itself because of the 0–119 item list.
            int qtde = comboBoxEdit_Qtde_Parcelas.SelectedIndex;

            if ( myDocumento == null || qtde <= 0 || !checkButton_Cond_Personalizada.Checked )
                return;

            var erro = myDocumento.Saldo_Parcelas( out decimal saldo );

            // Suggests an even split of the remaining balance, e.g. 1000.00 over 3 gives 333.33.
            // The value is left alone when the balance query fails or the balance is not positive.
            if ( erro == null && saldo > 0 )
                textEdit_Valor.EditValue = Math.Round( saldo / qtde, 2, MidpointRounding.AwayFromZero );
        }

        private void _Mostrar_Vencimento()
        {
            myCarregando = true;
            // Negative days are clamped to zero, so the date shown is never before myHoje.
            dateEdit_Vencimento.EditValue = myHoje.AddDays( Math.Max( 0, textEdit_Dias.CALTARIX_ToInt32( 0 ) ) );
            myCarregando = false;
        }

        private void Adicionar()
        {
            if ( myDocumento == null || !myEditavel || !checkButton_Cond_Personalizada.Checked )
                return;

            Util.Trabalho.Iniciar( true );
            // The document receives days and value; the date field is only a view of the days.
            var erro = myDocumento.Adicionar_Parcela( textEdit_Dias.CALTARIX_ToInt32( 0 ), textEdit_Valor.CALTARIX_ToDecimal( 0 ) );
            Util.Trabalho.Descansar();

            // On failure the entries are kept and focus returns to the value for correction.
            if ( !_Depois_Da_Acao( erro, null, bAlterou: true ) )
            {
                textEdit_Valor.Focus();
                return;
            }

            // Repõe o saldo do próximo lançamento.
            myDocumento.Saldo_Parcelas( out decimal saldo );

            // With no quantity chosen, or a value above the balance, the value becomes the
            // balance. For example, 400 left with quantity 0 gives 400, while 333.33 typed with
            // 666.67 left is kept.
            if ( saldo > 0 )
            {
                if ( comboBoxEdit_Qtde_Parcelas.SelectedIndex <= 0 || textEdit_Valor.CALTARIX_ToDecimal( 0 ) > saldo )
                    textEdit_Valor.EditValue = saldo;

                textEdit_Dias.Focus();
                textEdit_Dias.SelectAll();
            }
            else
            {
                // A non-positive balance means nothing is left to place, so the entry fields are
                // reset.
                _Limpar_Lancamento();
            }
        }

        private void Remover()
        {
            if ( myDocumento == null || gridView_Parcelas.FocusedRowHandle < 0 )
                return;

            // Grid rows start at 0 and installments at 1; sorting is disabled so the row order
            // stays the installment order.
            var erro = myDocumento.Remover_Parcela( gridView_Parcelas.FocusedRowHandle + 1 );
            _Depois_Da_Acao( erro, null, bAlterou: true );
        }

        private void Reiniciar()
        {
            if ( myDocumento == null )
                return;

            myDocumento.Reiniciar_Parcelas();
            _Depois_Da_Acao( null, null, bAlterou: true );
            _Limpar_Lancamento();
        }

        private void Escolher_Tipo_Pagamento( int iRowHandle )
        {
            if ( myDocumento == null || !myEditavel )
                return;

            int parcela = iRowHandle + 1;    // grade iniciando em 0, parcela em 1

            Util.Trabalho.Iniciar( true );
            // The document fills the table the dialog lists; busy state lasts until the dialog is
            // loaded.
            var erro = myDocumento.Tipos_Pagamento( parcela, out var dt );

            if ( erro != null )
            {
                // A lookup failure changes nothing, so the event is not raised.
                _Depois_Da_Acao( erro, null, bAlterou: false );
                return;
            }

            using ( var frm = new frmDuplicatas_Tipo_Pagamento() )
            {
                frm.Carregar( dt );
                Util.Trabalho.Descansar();

                // Cancelling returns without a refresh, since nothing was sent to the document.
                if ( frm.ShowDialog() != DialogResult.OK )
                    return;

                // A text that does not parse leaves `acpaTipoUso` at 0.
                int.TryParse( frm.CALTARIX_acpa_tipo_uso, out int acpaTipoUso );
                // 0 is passed in place of the installment number when the dialog's apply-to-all
                // option is set.
                erro = myDocumento.Definir_Tipo_Pagamento(
                   frm.CALTARIX_Aplicar_a_Todos ? 0 : parcela, frm.CALTARIX_acpa_pkey, acpaTipoUso );
            }

            _Depois_Da_Acao( erro, null, bAlterou: true );
            // The rebind in `Atualizar` moves focus, so the clicked row is focused again.
            gridView_Parcelas.FocusedRowHandle = iRowHandle;
        }

        /// <summary>Trata erro/avisos de uma ação e atualiza a grade.</summary>
        private bool _Depois_Da_Acao( Exception ex, List<string> avisos, bool bAlterou )
        {
            // Informative exceptions are shown as plain messages; any other exception goes to the
            // error handler.
            if ( ex != null )
            {
                Util.Trabalho.Descansar();

                if ( ex is MensagemInformativa_Exception )
                    Util.Mensagem.Exibir_Informacao( ex.Message );
                else
                    Util.Erros.Processar_Erro( ex );
            }
            else if ( avisos != null && avisos.Count > 0 )
            {
                Util.Trabalho.Descansar();
                Util.Mensagem.Exibir_Informacao( string.Join( Environment.NewLine, avisos ) );
            }

            // The grade is reloaded even after an error, so the screen follows the document's
            // current state.
            Atualizar();

            if ( ex == null )
            {
                if ( bAlterou )
                    CALTARIX_Duplicatas_Alteradas?.Invoke( this, EventArgs.Empty );
            }

            // Warnings alone do not count as failure; only an exception makes this return false.
            return ex == null;
        }

        private void _Limpar_Lancamento()
        {
            // Prevents the quantity handler from suggesting a value and the days handler from
            // recomputing the date while resetting.
            myCarregando = true;
            comboBoxEdit_Qtde_Parcelas.SelectedIndex = 0;
            textEdit_Dias.EditValue = 0;
            dateEdit_Vencimento.EditValue = myHoje;
            textEdit_Valor.EditValue = 0m;
            myCarregando = false;
        }

        #endregion
    }
}
