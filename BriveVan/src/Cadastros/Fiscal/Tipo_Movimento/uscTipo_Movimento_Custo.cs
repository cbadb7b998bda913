/*
 * Edits the cost setup of one movement type: a main cost formula, an optional import formula, how
 * replacement cost is updated on entry, and a reason for the change. Carregar reads the record and
 * the branch credit list from the business layer. It fills the editors while myCarregando is set,
 * takes a text snapshot for Alterado, and then runs the evaluators. Each edit to a formula field
 * is validated again through the business layer, and the model combo is kept in step with the
 * text. Salvar sends what is on screen, tries again once with warnings released if the user
 * agrees, and then reloads. Revisar can save first, then stores the review and raises Revisado.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.ComponentModel;
using DevExpress.XtraEditors;
using BriveVan.Objetos;
using BriveVan.Negocios.Fiscal.Tipo_Movimento;
using BriveVan.Componentes.Extensoes;

namespace BriveVan.Cadastros.Fiscal.Tipo_Movimento
{
    /// <summary>
    /// Several handlers here change other editors in code. They set myCarregando around those
    /// writes so the events they raise do not re-enter Aplicar_Modelo or the combo re-sync in
    /// Avaliar_Formula.
    /// </summary>
    [ToolboxItem(false)]
    public class uscTipo_Movimento_Custo : UserControl
    {
        #region Constantes

        /// <summary>
        /// Key of the combo item for a hand-written formula. Salvar sends the selected key as the
        /// model, so a hand-written formula is saved with this key.
        /// </summary>
        private const string cntModelo_Proprio = "";
        /// <summary>
        /// Display text for the hand-written combo item.
        /// </summary>
        private const string cntTexto_Modelo_Proprio = "<FÓRMULA PRÓPRIA>";

        /// <summary>
        /// Limit on the change reason sent with the save.
        /// </summary>
        private const int cntTamanho_Observacoes = 500;

        #endregion

        #region Variáveis locais

        /// <summary>
        /// Null until the first successful Carregar. Alterado, Avaliar_Formula_Importacao, Simular,
        /// Salvar and Revisar each check it and do nothing, or return false, while it is unset.
        /// </summary>
        private clsTipo_Movimento_Custo myCusto;
        /// <summary>
        /// A plain flag, not a counter. Whichever code clears it ends the suppression for any outer
        /// code that set it too, so each setter clears it straight after its own write.
        /// </summary>
        private bool myCarregando;
        private MemoEdit myMemo_Tokens;
        /// <summary>
        /// Starts as an empty list, so Avaliar_Formula can always pass it to Avisos_Formula. Each
        /// successful load replaces it with the branch list, which is also the credit grid's data
        /// source.
        /// </summary>
        private List<BriveVan.Negocios.Fiscal.Tipo_Movimento.Custo_Credito_Filial.Filial> myFiliais = new List<BriveVan.Negocios.Fiscal.Tipo_Movimento.Custo_Credito_Filial.Filial>();
        /// <summary>
        /// Holds the Retrato string taken during the last successful load. Alterado compares
        /// against it.
        /// </summary>
        private string myRetrato_Carregado = string.Empty;

        #endregion

        #region Propriedades

        /// <summary>
        /// Int32.MinValue marks "not set". It must be assigned before Carregar, Salvar, Revisar or
        /// Simular, since all of them pass it on.
        /// </summary>
        public int Tipo_Movimento_ID { get; set; } = Int32.MinValue;

        /// <summary>
        /// Returns the record from the last successful load, or null before one. Each reload
        /// replaces the instance, so hosts should read it again after Salvar or Carregar.
        /// </summary>
        public clsTipo_Movimento_Custo Custo
        {
            get
            {
                return myCusto;
            }
        }

        #endregion

        #region Eventos

        /// <summary>
        /// Raised from Revisar only. A plain Salvar does not raise it, even when it succeeds.
        /// </summary>
        public event EventHandler Revisado;

        #endregion

        #region Métodos publicos

        /// <summary>
        /// Inicializar_Componentes must come after InitializeComponent, because it styles, fills
        /// and wires controls that the designer code creates.
        /// </summary>
        public uscTipo_Movimento_Custo()
        {
            InitializeComponent();
            Inicializar_Componentes();
        }

        /// <summary>
        /// Runs once, from the constructor. A second call would add the combo items and every
        /// handler again.
        /// </summary>
        private void Inicializar_Componentes()
        {
            labelControl_Informativo.CALTARIX_Estilo_Informativo(Componentes.Extensoes.ExtLabelControl.eTipo_Informativo.Alerta,
                                                            Componentes.Extensoes.ExtLabelControl.eEstilo_Informativo.Fundo_Destacado);
            labelControl_Resultado.CALTARIX_Estilo_Informativo(Componentes.Extensoes.ExtLabelControl.eTipo_Informativo.Informacao,
                                                          Componentes.Extensoes.ExtLabelControl.eEstilo_Informativo.Fundo_Destacado);
            labelControl_Resultado_Importacao.CALTARIX_Estilo_Informativo(Componentes.Extensoes.ExtLabelControl.eTipo_Informativo.Informacao,
                                                                     Componentes.Extensoes.ExtLabelControl.eEstilo_Informativo.Fundo_Destacado);
            labelControl_Avisos_Filiais.CALTARIX_Estilo_Informativo(Componentes.Extensoes.ExtLabelControl.eTipo_Informativo.Alerta,
                                                               Componentes.Extensoes.ExtLabelControl.eEstilo_Informativo.Fundo_Destacado);
            // Stays hidden until a load returns at least one branch warning.
            layoutControlItem_Avisos_Filiais.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;

            // Both formula fields share the same length limit.
            memoEdit_Formula.Properties.MaxLength = 1000;
            memoEdit_Formula_Importacao.Properties.MaxLength = 1000;
            // Target for token insertion. It starts at the main formula and follows whichever
            // formula field was entered last.
            myMemo_Tokens = memoEdit_Formula;
            memoEdit_Observacoes.Properties.MaxLength = cntTamanho_Observacoes;

            // The hand-written option is added first, ahead of the models.
            comboBoxEdit_Modelo.CALTARIX_Adicionar_Item(cntModelo_Proprio, cntTexto_Modelo_Proprio);
            // The models follow the hand-written item in the order Modelos yields them. Each combo
            // key is the model's Codigo, the same value Identificar_Modelo results are positioned
            // by.
            foreach (var iModelo in BriveVan.Negocios.Fiscal.Tipo_Movimento.Custo_Formula.Modelos)
            {
                comboBoxEdit_Modelo.CALTARIX_Adicionar_Item(iModelo.Codigo, iModelo.Descricao);
            }

            // Both grids are read-only displays with no filter, grouping or search panel. The
            // tokens grid is used only for picking a token.
            var aConfiguracao_Grid = new BriveVan.Componentes.Extensoes.ExtGridView.GridView_Atributos()
            {
                Editavel = DevExpress.Utils.DefaultBoolean.False,
                Quebrar_Linha_Header = DevExpress.Utils.DefaultBoolean.False,
                Quebrar_Linha_Row = false,
                Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Horizontais = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Linhas_Verticais = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Rodape = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Checkbox_Selecao = false,
                Exibir_Foco_Na_Selecao = true,
                Exibir_Painel_Busca = false
            };
            // The credit grid is configured while Quebrar_Linha_Row is still false.
            gridView_Creditos.CALTARIX_Ajustar_UI(aConfiguracao_Grid);
            // The same settings object is reused. Row wrapping is switched on only after the
            // credit grid has been configured, so only the tokens grid wraps rows.
            aConfiguracao_Grid.Quebrar_Linha_Row = true;
            gridView_Tokens.CALTARIX_Ajustar_UI(aConfiguracao_Grid);
            // The token list is copied once here and is not rebound on reload.
            gridControl_Tokens.DataSource = BriveVan.Negocios.Fiscal.Tipo_Movimento.Custo_Formula.Tokens.ToList();

            // Handlers are wired only after the combo items are added, so filling the list cannot
            // trigger Aplicar_Modelo.
            comboBoxEdit_Modelo.SelectedIndexChanged += (s, e) => Aplicar_Modelo();
            // EditValueChanged also fires on text set in code. Each keystroke and each load or
            // model swap therefore runs a full validation of the main formula.
            memoEdit_Formula.EditValueChanged += (s, e) => Avaliar_Formula();
            memoEdit_Formula_Importacao.EditValueChanged += (s, e) => Avaliar_Formula_Importacao();
            memoEdit_Formula.Enter += (s, e) => myMemo_Tokens = memoEdit_Formula;
            memoEdit_Formula_Importacao.Enter += (s, e) => myMemo_Tokens = memoEdit_Formula_Importacao;
            // Not guarded by myCarregando, so setting the radio value in code, in Carregar or in
            // Ajustar_Habilitacao itself, also runs Ajustar_Habilitacao.
            radioGroup_Atualizar_Custo.SelectedIndexChanged += (s, e) => Ajustar_Habilitacao();
            // Inserts the double-clicked token into the last-entered formula field.
            gridView_Tokens.DoubleClick += GridView_Tokens_DoubleClick;
            simpleButton_Revisar.Click += (s, e) => Revisar();
            simpleButton_Simular.Click += (s, e) => Simular();
        }

        /// <summary>
        /// Returns true after the record and branch list load and the screen is refilled. It
        /// returns false after the error has been shown. Hosts call it after setting
        /// Tipo_Movimento_ID, Salvar ends with it, and Revisar calls it after a failed review.
        /// </summary>
        public bool Carregar()
        {
            Exception mExcecao = null;
            clsTipo_Movimento_Custo aCusto = null;
            // The out parameters of the branch load overwrite these; the empty list is kept only
            // if that load is never reached.
            var aFiliais = new List<BriveVan.Negocios.Fiscal.Tipo_Movimento.Custo_Credito_Filial.Filial>();
            var aAvisos_Filiais = new List<string>();

            // Paired with Descansar in the finally block, so it ends whether the loads succeed,
            // return an error or throw.
            Util.Trabalho.Iniciar(true);
            try
            {
                // The branch load runs only when this load returns no error, so a failed first
                // load leaves aFiliais empty and unused.
                mExcecao = BriveVan.Negocios.Fiscal.Tipo_Movimento.Tipo_Movimento_Custo.Carregar(Tipo_Movimento_ID,
                                                                                                  out aCusto);
                if (mExcecao == null)
                {
                    mExcecao = BriveVan.Negocios.Fiscal.Tipo_Movimento.Custo_Credito_Filial.Carregar(Tipo_Movimento_ID,
                                                                                                     out aFiliais,
                                                                                                     out aAvisos_Filiais);
                }
            }
            catch (Exception erro)
            {
                // A thrown exception and a returned error take the same path below.
                mExcecao = erro;
            }
            finally
            {
                Util.Trabalho.Descansar();
            }

            if (mExcecao != null)
            {
                Util.Erros.Processar_Erro(mExcecao, null);
                return false;
            }

            // Fields are replaced only after both loads succeed. On an error the previous record
            // and grid stay as they were.
            myCusto = aCusto;

            // The grid is bound to the same list instance that Avisos_Formula receives, so both
            // always show the same branches.
            myFiliais = aFiliais;
            gridControl_Creditos.DataSource = myFiliais;
            // An empty warning list gives an empty text, and the item is hidden just below.
            labelControl_Avisos_Filiais.Text = string.Join(Environment.NewLine, aAvisos_Filiais);
            // The warnings line is shown only when there is at least one branch warning.
            layoutControlItem_Avisos_Filiais.Visibility = aAvisos_Filiais.Count > 0 ? DevExpress.XtraLayout.Utils.LayoutVisibility.Always
                                                                                    : DevExpress.XtraLayout.Utils.LayoutVisibility.Never;

            // While this flag is set, the EditValueChanged and SelectedIndexChanged handlers skip
            // re-syncing the combo and applying models. The full evaluation is run once,
            // explicitly, after the snapshot.
            myCarregando = true;
            try
            {
                // Setting the text fires Avaliar_Formula under the flag. The result label is still
                // validated and filled here, while the combo re-sync and enablement are skipped.
                // Once myCusto is set, the next line also runs Avaliar_Formula_Importacao through
                // its handler.
                memoEdit_Formula.Text = myCusto.Formula;
                memoEdit_Formula_Importacao.Text = myCusto.Formula_Importacao;
                // The model is worked out by matching the stored formula, so the combo follows the
                // formula text rather than a saved model code.
                BriveVan.Negocios.Fiscal.Tipo_Movimento.Custo_Formula.Modelo aModelo = BriveVan.Negocios.Fiscal.Tipo_Movimento.Custo_Formula.Identificar_Modelo(myCusto.Formula);
                // Because the flag is set, the resulting SelectedIndexChanged returns early in
                // Aplicar_Modelo, so the stored formula is not overwritten by a model's text.
                comboBoxEdit_Modelo.CALTARIX_Posicionar_Item(aModelo == null ? cntModelo_Proprio : aModelo.Codigo);

                // The radio handler is not guarded by the flag. Ajustar_Habilitacao can therefore
                // run here, with the formula already filled in.
                radioGroup_Atualizar_Custo.EditValue = (int)myCusto.Atualizar_Custo;
                checkEdit_Custo_Marcado.Checked = myCusto.Custo_Marcado;
                checkEdit_Sugerir_Preco.Checked = myCusto.Sugerir_Preco;
                // The change reason starts empty on every load; it belongs to one save only.
                memoEdit_Observacoes.Text = string.Empty;
            }
            finally
            {
                // Cleared in finally, so an exception while filling cannot leave the handlers
                // muted.
                myCarregando = false;
            }

            // The snapshot is taken after the fields are filled but before Ajustar_Habilitacao
            // runs. If that method forces a value (Sugere reset to Nao_Atualiza, Sugerir_Preco
            // unchecked), the forced value shows up as a change in Alterado straight after
            // loading.
            myRetrato_Carregado = Retrato();

            Exibir_Situacao();
            // Runs again, now without the flag. This time it re-syncs the combo and calls
            // Ajustar_Habilitacao itself, so the final call below repeats that step.
            Avaliar_Formula();
            Avaliar_Formula_Importacao();
            Ajustar_Habilitacao();

            return true;
        }

        /// <summary>
        /// Always false until a record has been loaded.
        /// </summary>
        public bool Alterado
        {
            get
            {
                // The snapshot holds trimmed formulas and leaves out the change reason. Adding or
                // removing surrounding spaces, or typing only a reason, does not count as a
                // change.
                return myCusto != null && Retrato() != myRetrato_Carregado;
            }
        }

        #endregion

        #region Métodos internos

        /// <summary>
        /// Joins the two trimmed formulas, the radio value and both checkboxes with "|". For
        /// example, formula "A+B", an empty import formula, radio 2, Custo_Marcado checked and
        /// Sugerir_Preco unchecked give "A+B||2|True|False". A null radio value becomes an empty
        /// segment through Convert.ToString.
        /// </summary>
        private string Retrato()
        {
            return string.Join("|", (memoEdit_Formula.Text ?? string.Empty).Trim(),
                                    (memoEdit_Formula_Importacao.Text ?? string.Empty).Trim(),
                                    Convert.ToString(radioGroup_Atualizar_Custo.EditValue),
                                    checkEdit_Custo_Marcado.Checked,
                                    checkEdit_Sugerir_Preco.Checked);
        }

        /// <summary>
        /// With no radio value, the choice counts as Nao_Atualiza. Otherwise the radio values (0,
        /// 1, 2) are cast directly to the enum, so the two must stay aligned.
        /// </summary>
        private BriveVan.Objetos.clsTipo_Movimento_Custo.eAtualizar_Custo Atualizar_Custo_Escolhido()
        {
            if (radioGroup_Atualizar_Custo.EditValue == null)
            {
                return clsTipo_Movimento_Custo.eAtualizar_Custo.Nao;
            }
            return (clsTipo_Movimento_Custo.eAtualizar_Custo)Convert.ToInt32(radioGroup_Atualizar_Custo.EditValue);
        }

        /// <summary>
        /// Three states: no formula, configured but not reviewed, and reviewed. A formula of only
        /// whitespace counts as no formula.
        /// </summary>
        private void Exibir_Situacao()
        {
            // Existe is checked first. A record that does not exist yet therefore shows the
            // no-formula text whatever Formula holds, and Revisado is read only when a formula is
            // present.
            if (!myCusto.Existe
                || string.IsNullOrWhiteSpace(myCusto.Formula))
            {
                labelControl_Situacao.Text = "Situação: sem fórmula de custo. A entrada de documentos não grava nota com este tipo, e a pré-nota segue o cálculo anterior.";
                return;
            }
            if (!myCusto.Revisado)
            {
                labelControl_Situacao.Text = string.Format("Situação: configurado, ainda não revisado. Última alteração por {0} em {1:dd/MM/yyyy HH:mm}.",
                                                           myCusto.Alteracao_Usuario,
                                                           myCusto.Alteracao_Data);
                return;
            }
            labelControl_Situacao.Text = string.Format("Situação: revisado por {0} em {1:dd/MM/yyyy HH:mm}. Última alteração por {2} em {3:dd/MM/yyyy HH:mm}.",
                                                       myCusto.Revisao_Usuario,
                                                       myCusto.Revisao_Data,
                                                       myCusto.Alteracao_Usuario,
                                                       myCusto.Alteracao_Data);
        }

        /// <summary>
        /// Runs when the combo selection changes outside a load. It replaces the main formula with
        /// the chosen model's text. The import formula is never touched here.
        /// </summary>
        private void Aplicar_Modelo()
        {
            if (myCarregando)
            {
                return;
            }
            // A null item, when nothing is selected, is handled the same way as the hand-written
            // option.
            CALTARIX.Dicionario aItem = comboBoxEdit_Modelo.CALTARIX_Pegar_Item();
            // The hand-written option has no model, so choosing it leaves the formula text
            // untouched.
            BriveVan.Negocios.Fiscal.Tipo_Movimento.Custo_Formula.Modelo aModelo = aItem == null ? null : BriveVan.Negocios.Fiscal.Tipo_Movimento.Custo_Formula.Pegar_Modelo(aItem.Chave);
            if (aModelo == null)
            {
                return;
            }

            // An empty formula takes the model text without a question, because the check below
            // needs Length > 0.
            string sFormula_Atual = (memoEdit_Formula.Text ?? string.Empty).Trim();
            // Only a hand-written formula asks for confirmation. A formula that matches any model,
            // even a different one, is replaced without asking.
            if (sFormula_Atual.Length > 0
                && BriveVan.Negocios.Fiscal.Tipo_Movimento.Custo_Formula.Identificar_Modelo(sFormula_Atual) == null
                && Util.Mensagem.Exibir_Pergunta_Sim_Nao("A fórmula atual foi escrita à mão. Trocar pela do modelo \"" + aModelo.Descricao + "\"?") == DialogResult.No)
            {
                // Moving the combo back would re-enter Aplicar_Modelo, so the flag suppresses
                // that.
                myCarregando = true;
                // The combo goes to the hand-written item, not back to the previous entry. The
                // kept text matches no model, so that is its true state.
                comboBoxEdit_Modelo.CALTARIX_Posicionar_Item(cntModelo_Proprio);
                myCarregando = false;
                return;
            }

            myCarregando = true;
            try
            {
                // Setting the text fires Avaliar_Formula under the flag, which validates but does
                // not touch the combo. The call below runs it again without the flag so the combo
                // is re-synced.
                memoEdit_Formula.Text = aModelo.Formula;
            }
            finally
            {
                myCarregando = false;
            }
            Avaliar_Formula();
            Ajustar_Habilitacao();
        }

        /// <summary>
        /// Validates the main formula and writes the outcome to the result label. It runs on every
        /// text change, from Carregar and from Aplicar_Modelo. Outside a load it first re-syncs the
        /// model combo and the update options.
        /// </summary>
        private void Avaliar_Formula()
        {
            string sFormula = (memoEdit_Formula.Text ?? string.Empty).Trim();

            //Se digitou uma fórmula de modelo pronto, marca o modelo. Se mexeu e bagunçou, volta para "fórmula própria".
            if (!myCarregando)
            {
                // Matching uses the trimmed text, so leading or trailing spaces do not break
                // recognition of a model.
                BriveVan.Negocios.Fiscal.Tipo_Movimento.Custo_Formula.Modelo aModelo = BriveVan.Negocios.Fiscal.Tipo_Movimento.Custo_Formula.Identificar_Modelo(sFormula);
                myCarregando = true;
                comboBoxEdit_Modelo.CALTARIX_Posicionar_Item(aModelo == null ? cntModelo_Proprio : aModelo.Codigo);
                myCarregando = false;
                // The formula may have just become, or stopped being, @CUSTO_MEDIO or 0 on its
                // own, which changes whether the question option is allowed.
                Ajustar_Habilitacao();
            }

            // An empty formula is not validated; only the notice about missing configuration is
            // shown.
            if (sFormula.Length == 0)
            {
                Exibir_Resultado(Componentes.Extensoes.ExtLabelControl.eTipo_Informativo.Alerta, "Sem fórmula, o tipo de movimento fica sem configuração de custo. Escolha um modelo pronto ou escreva a fórmula.");
                return;
            }

            string aFormula_Normalizada;
            List<string> aAvisos;

            // On success, Validar gives the normalized text that the later checks and the example
            // use, plus a list of warnings. An error stops here with a Critico label, and the
            // example is not computed.
            Exception mErro = BriveVan.Negocios.Fiscal.Tipo_Movimento.Custo_Formula.Validar(sFormula, out aFormula_Normalizada, out aAvisos);
            if (mErro != null)
            {
                Exibir_Resultado(Componentes.Extensoes.ExtLabelControl.eTipo_Informativo.Critico, "A fórmula não pode ser gravada: " + mErro.Message);
                return;
            }

            // Branch warnings are added only after the formula validates, since they are computed
            // from the normalized text.
            aAvisos.AddRange(BriveVan.Negocios.Fiscal.Tipo_Movimento.Custo_Credito_Filial.Avisos_Formula(aFormula_Normalizada, myFiliais));

            decimal mCusto_Exemplo;
            // The example total comes from the normalized text, not the raw field, so spacing or
            // case the normalizer changes does not affect it.
            BriveVan.Negocios.Fiscal.Tipo_Movimento.Custo_Formula.Calcular_Exemplo(aFormula_Normalizada, out mCusto_Exemplo);
            // Unit cost is total divided by the 10 example units. For example, a total of 950
            // shows as 950,00 and 95,0000.
            string sResultado = string.Format("Exemplo com 10 unidades de 100,00 (valores de exemplo na legenda): custo total {0:N2}, unitário {1:N4}.", mCusto_Exemplo, mCusto_Exemplo / 10);
            // These two fixed texts replace the numeric example, but branch warnings are still
            // appended below.
            if (BriveVan.Negocios.Fiscal.Tipo_Movimento.Custo_Formula.Formula_Sozinha(aFormula_Normalizada, "@CUSTO_MEDIO"))
            {
                sResultado = "Entra pelo custo médio do almoxarifado na data, sem olhar o valor da nota.";
            }
            else if (BriveVan.Negocios.Fiscal.Tipo_Movimento.Custo_Formula.Formula_Sozinha(aFormula_Normalizada, "0"))
            {
                sResultado = "Entra com custo zero.";
            }

            // With any warning, from Validar or from the branches, the label switches from
            // Informacao to Alerta and lists each warning on its own line under the result.
            if (aAvisos.Count == 0)
            {
                Exibir_Resultado(Componentes.Extensoes.ExtLabelControl.eTipo_Informativo.Informacao, sResultado);
            }
            else
            {
                Exibir_Resultado(Componentes.Extensoes.ExtLabelControl.eTipo_Informativo.Alerta, sResultado + Environment.NewLine + string.Join(Environment.NewLine, aAvisos));
            }
        }

        /// <summary>
        /// Restyles the main result label and then sets its text. The import result label is styled
        /// inline in Avaliar_Formula_Importacao instead.
        /// </summary>
        private void Exibir_Resultado(Componentes.Extensoes.ExtLabelControl.eTipo_Informativo Tipo, string sTexto)
        {
            labelControl_Resultado.CALTARIX_Estilo_Informativo(Tipo, Componentes.Extensoes.ExtLabelControl.eEstilo_Informativo.Fundo_Destacado);
            labelControl_Resultado.Text = sTexto;
        }

        /// <summary>
        /// Sets the import field's lock and its result label. A block from the business layer takes
        /// priority over everything else, then the empty field, then validation of the text. Unlike
        /// the main formula, branch warnings are not added here.
        /// </summary>
        private void Avaliar_Formula_Importacao()
        {
            // The edit event can fire before the first load, when there is no record to read the
            // block from.
            if (myCusto == null)
            {
                return;
            }

            string sFormula = (memoEdit_Formula_Importacao.Text ?? string.Empty).Trim();
            // A non-empty text means the business layer blocks an import formula for this record.
            // The text itself opens the message. For example, blocked with an empty field gives a
            // locked field and an Informacao label, while blocked with a formula present gives an
            // editable field and a Critico label.
            string sBloqueio = BriveVan.Negocios.Fiscal.Tipo_Movimento.Tipo_Movimento_Custo.Bloqueio_Importacao(myCusto);
            // The field is locked only while it is empty. If a formula already exists despite the
            // block, the field stays editable so the user can delete it, as the message below
            // asks.
            bool bTravado = sBloqueio.Length > 0 && sFormula.Length == 0;

            memoEdit_Formula_Importacao.Properties.ReadOnly = bTravado;
            // A locked field is also taken out of the tab order, so keyboard navigation skips it.
            memoEdit_Formula_Importacao.TabStop = !bTravado;

            if (sBloqueio.Length > 0)
            {
                labelControl_Resultado_Importacao.CALTARIX_Estilo_Informativo(sFormula.Length == 0 ? Componentes.Extensoes.ExtLabelControl.eTipo_Informativo.Informacao
                                                                                              : Componentes.Extensoes.ExtLabelControl.eTipo_Informativo.Critico,
                                                                         Componentes.Extensoes.ExtLabelControl.eEstilo_Informativo.Fundo_Destacado);
                labelControl_Resultado_Importacao.Text = sFormula.Length == 0 ? sBloqueio + " A importação é configurada no cadastro do tipo, no CFOP de fora do país."
                                                                              : sBloqueio + " Apague a fórmula para importação para poder gravar.";
                return;
            }

            // Used only by the empty-field branch below. For example, a count of 5 prefixes "Este
            // tipo recebeu 5 itens..." and turns that label to Alerta. Once a formula is typed,
            // the count is no longer shown.
            string sAviso_Importacao = myCusto.Itens_Importacao_12_Meses > 0 ? string.Format("Este tipo recebeu {0} itens de importação nos últimos 12 meses. ", myCusto.Itens_Importacao_12_Meses) : string.Empty;

            if (sFormula.Length == 0)
            {
                labelControl_Resultado_Importacao.CALTARIX_Estilo_Informativo(sAviso_Importacao.Length > 0 ? Componentes.Extensoes.ExtLabelControl.eTipo_Informativo.Alerta
                                                                                                       : Componentes.Extensoes.ExtLabelControl.eTipo_Informativo.Informacao,
                                                                         Componentes.Extensoes.ExtLabelControl.eEstilo_Informativo.Fundo_Destacado);
                // An empty import formula means imports use the main formula.
                labelControl_Resultado_Importacao.Text = sAviso_Importacao + "Opcional. Vazia, a importação (CFOP 3xxx) usa a fórmula principal. Na importação, PIS e COFINS de crédito vêm do livro fiscal ou do crédito informado no item, nunca da alíquota da filial.";
                return;
            }

            string aFormula_Normalizada;
            List<string> aAvisos;
            // Uses the same Validar as the main formula. Only its own warnings are shown; the
            // branch list is not consulted.
            Exception mErro = BriveVan.Negocios.Fiscal.Tipo_Movimento.Custo_Formula.Validar(sFormula, out aFormula_Normalizada, out aAvisos);
            if (mErro != null)
            {
                labelControl_Resultado_Importacao.CALTARIX_Estilo_Informativo(Componentes.Extensoes.ExtLabelControl.eTipo_Informativo.Critico,
                                                                         Componentes.Extensoes.ExtLabelControl.eEstilo_Informativo.Fundo_Destacado);
                labelControl_Resultado_Importacao.Text = "A fórmula para importação não pode ser gravada: " + mErro.Message;
                return;
            }

            decimal mCusto_Exemplo;
            BriveVan.Negocios.Fiscal.Tipo_Movimento.Custo_Formula.Calcular_Exemplo(aFormula_Normalizada, out mCusto_Exemplo);
            labelControl_Resultado_Importacao.CALTARIX_Estilo_Informativo(aAvisos.Count > 0 ? Componentes.Extensoes.ExtLabelControl.eTipo_Informativo.Alerta
                                                                                      : Componentes.Extensoes.ExtLabelControl.eTipo_Informativo.Informacao,
                                                                     Componentes.Extensoes.ExtLabelControl.eEstilo_Informativo.Fundo_Destacado);
            // The total is divided by the same 10 example units as the main result, so the two
            // labels can be compared directly.
            labelControl_Resultado_Importacao.Text = string.Format("Importação, mesmo exemplo: custo total {0:N2}, unitário {1:N4}.", mCusto_Exemplo, mCusto_Exemplo / 10)
                                                     + (aAvisos.Count > 0 ? (Environment.NewLine + string.Join(Environment.NewLine, aAvisos)) : string.Empty);
        }

        /// <summary>
        /// Keeps the update options consistent with the main formula. It runs from radio changes,
        /// from Avaliar_Formula outside a load, from Aplicar_Modelo and at the end of Carregar. The
        /// import formula plays no part here.
        /// </summary>
        private void Ajustar_Habilitacao()
        {
            string sFormula = (memoEdit_Formula.Text ?? string.Empty).Trim();
            // A formula made of only @CUSTO_MEDIO or only 0 cannot offer the per-item question.
            bool bSemCredito = BriveVan.Negocios.Fiscal.Tipo_Movimento.Custo_Formula.Formula_Sozinha(sFormula, "@CUSTO_MEDIO")
                               || BriveVan.Negocios.Fiscal.Tipo_Movimento.Custo_Formula.Formula_Sozinha(sFormula, "0");

            int iItem_Sugestao = 2;
            // Item index 2 is assumed to be the Sugere option. The designer's item order must keep
            // it there.
            radioGroup_Atualizar_Custo.Properties.Items[iItem_Sugestao].Enabled = !bSemCredito;
            if (bSemCredito
                && Atualizar_Custo_Escolhido() == clsTipo_Movimento_Custo.eAtualizar_Custo.Perguntar)
            {
                // Setting EditValue raises SelectedIndexChanged, which calls this method again.
                // That nested call sees Nao_Atualiza and ends without further changes.
                radioGroup_Atualizar_Custo.EditValue = (int)clsTipo_Movimento_Custo.eAtualizar_Custo.Nao;
            }

            // Read again after the possible reset above, so both checkboxes follow the final
            // choice.
            bool bSugere = Atualizar_Custo_Escolhido() == clsTipo_Movimento_Custo.eAtualizar_Custo.Perguntar;
            checkEdit_Custo_Marcado.Enabled = bSugere;
            checkEdit_Sugerir_Preco.Enabled = bSugere;
            // Sugerir_Preco is cleared when the question option is off, while Custo_Marcado keeps
            // its value and is only disabled.
            if (!bSugere)
            {
                // For example, switching from the question option to "Não atualiza" clears
                // Sugerir_Preco and disables both boxes. Custo_Marcado keeps whatever it held.
                checkEdit_Sugerir_Preco.Checked = false;
            }
        }

        /// <summary>
        /// Inserts the name of the double-clicked token at the caret of the last-entered formula
        /// field, then moves the caret past the inserted name.
        /// </summary>
        private void GridView_Tokens_DoubleClick(object sender, EventArgs e)
        {
            // Null when no row is focused or the row is not a Token, and then nothing is inserted.
            BriveVan.Negocios.Fiscal.Tipo_Movimento.Custo_Formula.Token aToken = gridView_Tokens.GetFocusedRow() as BriveVan.Negocios.Fiscal.Tipo_Movimento.Custo_Formula.Token;
            if (aToken == null)
            {
                return;
            }

            //Insere o token no campo da fórmula em que o cursor está (ou estava por último), na posição do cursor.
            MemoEdit aAlvo = myMemo_Tokens ?? memoEdit_Formula;
            // A locked import field cannot receive text, so the token goes to the main formula
            // instead.
            if (aAlvo.Properties.ReadOnly)
            {
                aAlvo = memoEdit_Formula;
            }
            // SelectionStart and SelectionLength together decide whether a selection is replaced
            // or text is inserted at the caret.
            int iPosicao = aAlvo.SelectionStart;
            string sTexto = aAlvo.Text ?? string.Empty;
            // A caret at 0 with no selection in a non-empty field is treated as "never
            // positioned", so the token goes to the end. With "A+B" and the caret at 0, the token
            // lands after "B". Because of this, a double-click cannot insert at the very start of
            // a non-empty formula.
            if (iPosicao < 0 || iPosicao > sTexto.Length || (iPosicao == 0 && aAlvo.SelectionLength == 0 && sTexto.Length > 0))
            {
                iPosicao = sTexto.Length;
                aAlvo.Select(iPosicao, 0);
            }
            // Writing SelectedText changes Text, which raises EditValueChanged and runs that
            // field's evaluator at once.
            aAlvo.SelectedText = aToken.Nome;
            aAlvo.Focus();
            // The caret is placed just after the inserted name. For example, position 3 plus "@X"
            // (length 2) gives 5. If a selection existed, SelectedText replaced it starting at
            // iPosicao, so the sum still holds.
            aAlvo.Select(iPosicao + aToken.Nome.Length, 0);
        }

        /// <summary>
        /// Opens the simulator for the loaded movement type. It does nothing before the first load.
        /// </summary>
        private void Simular()
        {
            if (myCusto == null)
            {
                return;
            }
            // The using block disposes the form once the modal dialog closes, or when Carregar
            // fails.
            using (var frm = new frmTipo_Movimento_Custo_Simulador())
            {
                // The simulator receives the unsaved texts currently on screen, not the stored
                // formulas. If its load fails, no dialog opens.
                if (!frm.Carregar(Tipo_Movimento_ID,
                                  myCusto.Tipo_Movimento_Codigo,
                                  memoEdit_Formula.Text,
                                  memoEdit_Formula_Importacao.Text))
                {
                    return;
                }
                frm.ShowDialog(this.FindForm());
            }
        }

        #endregion

        #region Operações

        /// <summary>
        /// Saves the values on screen and returns true only when the business save and the reload
        /// that follows both succeed. Any failure is shown to the user before false is returned.
        /// Pass true only when the caller has already checked the same directive.
        /// </summary>
        public bool Salvar(bool bDiretiva_Conferida = false)
        {
            if (myCusto == null)
            {
                return false;
            }

            // Revisar passes true after checking the same directive itself, so the user is not
            // asked twice.
            if (!bDiretiva_Conferida)
            {
                var aRestricoes = new _Util.Seguranca.clsRestricoes();
                aRestricoes.Adicionar(_Util.Seguranca.clsRestricoes.eTipo_Informativo.Permissao_Para_Edicao, "DRTV_TIPOMOV_CUSTO_REVISAR");
                // A failed directive check returns false at once, before anything is sent.
                if (!aRestricoes.Validar(string.Empty, string.Empty, "uscTipo_Movimento_Custo.Salvar", string.Empty))
                {
                    return false;
                }
            }

            // Both formulas are trimmed before they are sent, but the change reason is sent as
            // typed.
            string sFormula = (memoEdit_Formula.Text ?? string.Empty).Trim();
            string sFormula_Importacao = (memoEdit_Formula_Importacao.Text ?? string.Empty).Trim();
            CALTARIX.Dicionario aModeloItem = comboBoxEdit_Modelo.CALTARIX_Pegar_Item();
            // An empty model key is sent when nothing is selected in the combo.
            string sModelo = aModeloItem == null ? string.Empty : aModeloItem.Chave;

            Exception mErro = null;
            List<string> aAvisos = null;

            //Primeira tentativa sem liberar avisos. Se a fórmula tiver aviso, pergunta e tenta de novo liberando.
            for (int iTentativa = 0; iTentativa < 2; iTentativa++)
            {
                bool bLiberar_Avisos = iTentativa == 1;

                Util.Trabalho.Iniciar(true);
                try
                {
                    mErro = BriveVan.Negocios.Fiscal.Tipo_Movimento.Tipo_Movimento_Custo.Salvar(Tipo_Movimento_ID,
                                                                                                 sFormula,
                                                                                                 sFormula_Importacao,
                                                                                                 sModelo,
                                                                                                 Atualizar_Custo_Escolhido(),
                                                                                                 checkEdit_Sugerir_Preco.Checked,
                                                                                                 checkEdit_Custo_Marcado.Checked,
                                                                                                 memoEdit_Observacoes.Text,
                                                                                                 bLiberar_Avisos,
                                                                                                 out aAvisos);
                }
                catch (Exception erro)
                {
                    mErro = erro;
                }
                finally
                {
                    Util.Trabalho.Descansar();
                }

                // An error on either pass ends the save with false and no reload, so the screen
                // keeps the user's edits.
                if (mErro != null)
                {
                    Util.Erros.Processar_Erro(mErro, null);
                    return false;
                }

                // On success, aAvisos is read without a null check, so the business Salvar must
                // always return a list.
                if (bLiberar_Avisos || aAvisos.Count == 0)
                {
                    break;
                }
                // Each warning is shown as its own "- " line between blank lines, and the user is
                // asked whether to save anyway.
                if (Util.Mensagem.Exibir_Pergunta_Sim_Nao_Longa("A fórmula tem pontos que costumam ser engano:"
                                                                + Environment.NewLine + Environment.NewLine + string.Join(Environment.NewLine, aAvisos.Select(s => "- " + s))
                                                                + Environment.NewLine + Environment.NewLine + "Gravar mesmo assim?") == DialogResult.No)
                {
                    // Answering No returns false without a second call and without a reload.
                    return false;
                }
            }

            // The reload refreshes the status, the snapshot and the credit grid. It also clears
            // the change reason. Its result becomes the result of the save.
            return Carregar();
        }

        /// <summary>
        /// Confirms that the configuration was reviewed. It checks the directive, asks for
        /// confirmation, saves first when needed, stores the review with the change reason, and
        /// raises Revisado only if every step succeeds.
        /// </summary>
        private void Revisar()
        {
            if (myCusto == null)
            {
                return;
            }

            var aRestricoes = new _Util.Seguranca.clsRestricoes();
            aRestricoes.Adicionar(_Util.Seguranca.clsRestricoes.eTipo_Informativo.Permissao_Para_Edicao, "DRTV_TIPOMOV_CUSTO_REVISAR");
            // The same directive that Salvar checks. Passing true to Salvar below therefore keeps
            // the user from being asked twice.
            if (!aRestricoes.Validar(string.Empty, string.Empty, "uscTipo_Movimento_Custo.Revisar", string.Empty))
            {
                return;
            }

            //Se há alteração pendente, ela é gravada antes de confirmar a revisão.
            bool bGravar_Primeiro = Alterado || !myCusto.Existe;
            // The question text changes depending on whether a save will run before the review.
            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao(bGravar_Primeiro
                                                      ? "Gravar a configuração de custo do tipo de movimento " + myCusto.Tipo_Movimento_Codigo + " e confirmar que ela foi revisada?"
                                                      : "Confirmar que a configuração de custo do tipo de movimento " + myCusto.Tipo_Movimento_Codigo + " foi revisada?") == DialogResult.No)
            {
                return;
            }

            // Captured before the save because Salvar ends with Carregar, and Carregar clears
            // memoEdit_Observacoes. This way the same reason text reaches both the save history
            // and the review.
            string sObservacoes_Revisao = memoEdit_Observacoes.Text;
            // A failed save, or a No to its warnings question, stops the review here without
            // storing it.
            if (bGravar_Primeiro && !Salvar(true))
            {
                return;
            }

            Exception mErro = null;
            Util.Trabalho.Iniciar(true);
            try
            {
                // The reason captured before the save is sent with the review even when no save
                // ran.
                mErro = BriveVan.Negocios.Fiscal.Tipo_Movimento.Tipo_Movimento_Custo.Revisar(Tipo_Movimento_ID,
                                                                                              sObservacoes_Revisao);
            }
            catch (Exception erro)
            {
                mErro = erro;
            }
            finally
            {
                Util.Trabalho.Descansar();
            }

            if (mErro != null)
            {
                Util.Erros.Processar_Erro(mErro, null);
                // The reload happens because the save before the review may already have gone
                // through, and the screen should show what was stored.
                Carregar();
                return;
            }

            // Raised only after the review was stored without error.
            Revisado?.Invoke(this, EventArgs.Empty);
        }

        #endregion

        #region Código do designer

        /// <summary>
        /// Disposed in Dispose only when it is non-null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.PanelControl panelControl_Comandos;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Revisar;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Simular;
        private DevExpress.XtraLayout.LayoutControl layoutControl_Custo;
        private DevExpress.XtraEditors.LabelControl labelControl_Informativo;
        private DevExpress.XtraEditors.LabelControl labelControl_Situacao;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Modelo;
        private DevExpress.XtraEditors.MemoEdit memoEdit_Formula;
        private DevExpress.XtraEditors.LabelControl labelControl_Resultado;
        private DevExpress.XtraEditors.MemoEdit memoEdit_Formula_Importacao;
        private DevExpress.XtraEditors.LabelControl labelControl_Resultado_Importacao;
        private DevExpress.XtraGrid.GridControl gridControl_Creditos;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Creditos;
        /// <summary>
        /// The credit columns bind to the GridCol_* properties of the branch objects from
        /// Custo_Credito_Filial.Carregar. Renaming those properties empties the columns.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Credito_Filial;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Credito_Regime;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Credito_ICMS;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Credito_IPI;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Credito_PIS;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Credito_COFINS;
        private DevExpress.XtraEditors.LabelControl labelControl_Avisos_Filiais;
        private DevExpress.XtraGrid.GridControl gridControl_Tokens;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Tokens;
        /// <summary>
        /// The token columns bind to the Nome, Grupo and Descricao properties of the Token objects
        /// listed by Custo_Formula.Tokens.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Token_Nome;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Token_Grupo;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Token_Descricao;
        /// <summary>
        /// The item values 0, 1 and 2 are cast directly to the enum in Atualizar_Custo_Escolhido.
        /// Ajustar_Habilitacao reaches the third item by index, so both the values and the order
        /// must stay.
        /// </summary>
        private DevExpress.XtraEditors.RadioGroup radioGroup_Atualizar_Custo;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Custo_Marcado;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Sugerir_Preco;
        private DevExpress.XtraEditors.MemoEdit memoEdit_Observacoes;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Informativo;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Situacao;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Modelo;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Formula;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Resultado;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Formula_Importacao;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Resultado_Importacao;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Creditos;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Avisos_Filiais;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Tokens;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Atualizar_Custo;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Custo_Marcado;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Sugerir_Preco;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem_Atualizacao;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Observacoes;

        /// <summary>
        /// Disposes the designer container when disposing is true, then lets the base class dispose
        /// the child controls.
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
        /// Builds the controls and layout. The radio item values, the grid column FieldNames and
        /// the control names that the code above uses are all set here, so designer changes must
        /// keep them.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uscTipo_Movimento_Custo));
            this.panelControl_Comandos = new DevExpress.XtraEditors.PanelControl();
            this.simpleButton_Revisar = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Simular = new DevExpress.XtraEditors.SimpleButton();
            this.layoutControl_Custo = new DevExpress.XtraLayout.LayoutControl();
            this.labelControl_Informativo = new DevExpress.XtraEditors.LabelControl();
            this.labelControl_Situacao = new DevExpress.XtraEditors.LabelControl();
            this.comboBoxEdit_Modelo = new DevExpress.XtraEditors.ComboBoxEdit();
            this.memoEdit_Formula = new DevExpress.XtraEditors.MemoEdit();
            this.labelControl_Resultado = new DevExpress.XtraEditors.LabelControl();
            this.memoEdit_Formula_Importacao = new DevExpress.XtraEditors.MemoEdit();
            this.labelControl_Resultado_Importacao = new DevExpress.XtraEditors.LabelControl();
            this.gridControl_Creditos = new DevExpress.XtraGrid.GridControl();
            this.gridView_Creditos = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn_Credito_Filial = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Credito_Regime = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Credito_ICMS = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Credito_IPI = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Credito_PIS = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Credito_COFINS = new DevExpress.XtraGrid.Columns.GridColumn();
            this.labelControl_Avisos_Filiais = new DevExpress.XtraEditors.LabelControl();
            this.gridControl_Tokens = new DevExpress.XtraGrid.GridControl();
            this.gridView_Tokens = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn_Token_Nome = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Token_Grupo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Token_Descricao = new DevExpress.XtraGrid.Columns.GridColumn();
            this.radioGroup_Atualizar_Custo = new DevExpress.XtraEditors.RadioGroup();
            this.checkEdit_Custo_Marcado = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit_Sugerir_Preco = new DevExpress.XtraEditors.CheckEdit();
            this.memoEdit_Observacoes = new DevExpress.XtraEditors.MemoEdit();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_Informativo = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Situacao = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Modelo = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Formula = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Resultado = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Formula_Importacao = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Resultado_Importacao = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Creditos = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Avisos_Filiais = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Tokens = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Atualizar_Custo = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Custo_Marcado = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Sugerir_Preco = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem_Atualizacao = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem_Observacoes = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Comandos)).BeginInit();
            this.panelControl_Comandos.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Custo)).BeginInit();
            this.layoutControl_Custo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Modelo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Formula.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Formula_Importacao.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Creditos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Creditos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Tokens)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Tokens)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup_Atualizar_Custo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Custo_Marcado.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Sugerir_Preco.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Observacoes.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Informativo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Situacao)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Modelo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Formula)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Resultado)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Formula_Importacao)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Resultado_Importacao)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Creditos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Avisos_Filiais)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Tokens)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Atualizar_Custo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Custo_Marcado)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Sugerir_Preco)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Atualizacao)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Observacoes)).BeginInit();
            this.SuspendLayout();
            // 
            // panelControl_Comandos
            // 
            this.panelControl_Comandos.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl_Comandos.Controls.Add(this.simpleButton_Simular);
            this.panelControl_Comandos.Controls.Add(this.simpleButton_Revisar);
            this.panelControl_Comandos.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl_Comandos.Location = new System.Drawing.Point(0, 0);
            this.panelControl_Comandos.Name = "panelControl_Comandos";
            this.panelControl_Comandos.Padding = new System.Windows.Forms.Padding(2);
            this.panelControl_Comandos.Size = new System.Drawing.Size(780, 30);
            this.panelControl_Comandos.TabIndex = 0;
            // 
            // simpleButton_Revisar
            // 
            this.simpleButton_Revisar.Dock = System.Windows.Forms.DockStyle.Left;
            this.simpleButton_Revisar.Location = new System.Drawing.Point(2, 2);
            this.simpleButton_Revisar.Name = "simpleButton_Revisar";
            this.simpleButton_Revisar.Size = new System.Drawing.Size(130, 26);
            this.simpleButton_Revisar.TabIndex = 0;
            this.simpleButton_Revisar.Text = "Confirmar Revisão";
            // 
            // simpleButton_Simular
            // 
            this.simpleButton_Simular.Dock = System.Windows.Forms.DockStyle.Left;
            this.simpleButton_Simular.Location = new System.Drawing.Point(132, 2);
            this.simpleButton_Simular.Name = "simpleButton_Simular";
            this.simpleButton_Simular.Size = new System.Drawing.Size(130, 26);
            this.simpleButton_Simular.TabIndex = 1;
            this.simpleButton_Simular.Text = "Simular";
            // 
            // layoutControl_Custo
            // 
            this.layoutControl_Custo.Controls.Add(this.labelControl_Informativo);
            this.layoutControl_Custo.Controls.Add(this.labelControl_Situacao);
            this.layoutControl_Custo.Controls.Add(this.comboBoxEdit_Modelo);
            this.layoutControl_Custo.Controls.Add(this.memoEdit_Formula);
            this.layoutControl_Custo.Controls.Add(this.labelControl_Resultado);
            this.layoutControl_Custo.Controls.Add(this.memoEdit_Formula_Importacao);
            this.layoutControl_Custo.Controls.Add(this.labelControl_Resultado_Importacao);
            this.layoutControl_Custo.Controls.Add(this.gridControl_Creditos);
            this.layoutControl_Custo.Controls.Add(this.labelControl_Avisos_Filiais);
            this.layoutControl_Custo.Controls.Add(this.gridControl_Tokens);
            this.layoutControl_Custo.Controls.Add(this.radioGroup_Atualizar_Custo);
            this.layoutControl_Custo.Controls.Add(this.checkEdit_Custo_Marcado);
            this.layoutControl_Custo.Controls.Add(this.checkEdit_Sugerir_Preco);
            this.layoutControl_Custo.Controls.Add(this.memoEdit_Observacoes);
            this.layoutControl_Custo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl_Custo.Location = new System.Drawing.Point(0, 30);
            this.layoutControl_Custo.Name = "layoutControl_Custo";
            this.layoutControl_Custo.Root = this.Root;
            this.layoutControl_Custo.Size = new System.Drawing.Size(780, 530);
            this.layoutControl_Custo.TabIndex = 1;
            this.layoutControl_Custo.Text = "layoutControl1";
            // 
            // labelControl_Informativo
            // 
            this.labelControl_Informativo.Location = new System.Drawing.Point(4, 4);
            this.labelControl_Informativo.Name = "labelControl_Informativo";
            this.labelControl_Informativo.Size = new System.Drawing.Size(1784, 13);
            this.labelControl_Informativo.StyleController = this.layoutControl_Custo;
            this.labelControl_Informativo.TabIndex = 10;
            this.labelControl_Informativo.Text = resources.GetString("labelControl_Informativo.Text");
            // 
            // labelControl_Situacao
            // 
            this.labelControl_Situacao.Location = new System.Drawing.Point(4, 21);
            this.labelControl_Situacao.Name = "labelControl_Situacao";
            this.labelControl_Situacao.Size = new System.Drawing.Size(41, 13);
            this.labelControl_Situacao.StyleController = this.layoutControl_Custo;
            this.labelControl_Situacao.TabIndex = 11;
            this.labelControl_Situacao.Text = "Situação";
            // 
            // comboBoxEdit_Modelo
            // 
            this.comboBoxEdit_Modelo.Location = new System.Drawing.Point(102, 38);
            this.comboBoxEdit_Modelo.Name = "comboBoxEdit_Modelo";
            this.comboBoxEdit_Modelo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.comboBoxEdit_Modelo.Size = new System.Drawing.Size(1686, 20);
            this.comboBoxEdit_Modelo.StyleController = this.layoutControl_Custo;
            this.comboBoxEdit_Modelo.TabIndex = 0;
            // 
            // memoEdit_Formula
            // 
            this.memoEdit_Formula.Location = new System.Drawing.Point(102, 62);
            this.memoEdit_Formula.Name = "memoEdit_Formula";
            this.memoEdit_Formula.Size = new System.Drawing.Size(1686, 57);
            this.memoEdit_Formula.StyleController = this.layoutControl_Custo;
            this.memoEdit_Formula.TabIndex = 1;
            // 
            // labelControl_Resultado
            // 
            this.labelControl_Resultado.Location = new System.Drawing.Point(4, 123);
            this.labelControl_Resultado.Name = "labelControl_Resultado";
            this.labelControl_Resultado.Size = new System.Drawing.Size(48, 13);
            this.labelControl_Resultado.StyleController = this.layoutControl_Custo;
            this.labelControl_Resultado.TabIndex = 12;
            this.labelControl_Resultado.Text = "Resultado";
            // 
            // memoEdit_Formula_Importacao
            // 
            this.memoEdit_Formula_Importacao.Location = new System.Drawing.Point(102, 140);
            this.memoEdit_Formula_Importacao.Name = "memoEdit_Formula_Importacao";
            this.memoEdit_Formula_Importacao.Size = new System.Drawing.Size(1686, 37);
            this.memoEdit_Formula_Importacao.StyleController = this.layoutControl_Custo;
            this.memoEdit_Formula_Importacao.TabIndex = 15;
            // 
            // labelControl_Resultado_Importacao
            // 
            this.labelControl_Resultado_Importacao.Location = new System.Drawing.Point(4, 181);
            this.labelControl_Resultado_Importacao.Name = "labelControl_Resultado_Importacao";
            this.labelControl_Resultado_Importacao.Size = new System.Drawing.Size(120, 13);
            this.labelControl_Resultado_Importacao.StyleController = this.layoutControl_Custo;
            this.labelControl_Resultado_Importacao.TabIndex = 16;
            this.labelControl_Resultado_Importacao.Text = "Resultado da importação";
            // 
            // gridControl_Creditos
            // 
            this.gridControl_Creditos.Location = new System.Drawing.Point(4, 220);
            this.gridControl_Creditos.MainView = this.gridView_Creditos;
            this.gridControl_Creditos.Name = "gridControl_Creditos";
            this.gridControl_Creditos.Size = new System.Drawing.Size(1784, 94);
            this.gridControl_Creditos.TabIndex = 13;
            this.gridControl_Creditos.TabStop = false;
            this.gridControl_Creditos.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Creditos});
            // 
            // gridView_Creditos
            // 
            this.gridView_Creditos.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn_Credito_Filial,
            this.gridColumn_Credito_Regime,
            this.gridColumn_Credito_ICMS,
            this.gridColumn_Credito_IPI,
            this.gridColumn_Credito_PIS,
            this.gridColumn_Credito_COFINS});
            this.gridView_Creditos.GridControl = this.gridControl_Creditos;
            this.gridView_Creditos.Name = "gridView_Creditos";
            // 
            // gridColumn_Credito_Filial
            // 
            this.gridColumn_Credito_Filial.Caption = "Filial";
            this.gridColumn_Credito_Filial.FieldName = "GridCol_Filial";
            this.gridColumn_Credito_Filial.Name = "gridColumn_Credito_Filial";
            this.gridColumn_Credito_Filial.Visible = true;
            this.gridColumn_Credito_Filial.VisibleIndex = 0;
            this.gridColumn_Credito_Filial.Width = 220;
            // 
            // gridColumn_Credito_Regime
            // 
            this.gridColumn_Credito_Regime.Caption = "Regime";
            this.gridColumn_Credito_Regime.FieldName = "GridCol_Regime";
            this.gridColumn_Credito_Regime.Name = "gridColumn_Credito_Regime";
            this.gridColumn_Credito_Regime.Visible = true;
            this.gridColumn_Credito_Regime.VisibleIndex = 1;
            this.gridColumn_Credito_Regime.Width = 140;
            // 
            // gridColumn_Credito_ICMS
            // 
            this.gridColumn_Credito_ICMS.Caption = "@ICMS_CREDITO";
            this.gridColumn_Credito_ICMS.FieldName = "GridCol_ICMS";
            this.gridColumn_Credito_ICMS.Name = "gridColumn_Credito_ICMS";
            this.gridColumn_Credito_ICMS.Visible = true;
            this.gridColumn_Credito_ICMS.VisibleIndex = 2;
            this.gridColumn_Credito_ICMS.Width = 140;
            // 
            // gridColumn_Credito_IPI
            // 
            this.gridColumn_Credito_IPI.Caption = "@IPI_CREDITO";
            this.gridColumn_Credito_IPI.FieldName = "GridCol_IPI";
            this.gridColumn_Credito_IPI.Name = "gridColumn_Credito_IPI";
            this.gridColumn_Credito_IPI.Visible = true;
            this.gridColumn_Credito_IPI.VisibleIndex = 3;
            this.gridColumn_Credito_IPI.Width = 140;
            // 
            // gridColumn_Credito_PIS
            // 
            this.gridColumn_Credito_PIS.Caption = "@PIS_CREDITO";
            this.gridColumn_Credito_PIS.FieldName = "GridCol_PIS";
            this.gridColumn_Credito_PIS.Name = "gridColumn_Credito_PIS";
            this.gridColumn_Credito_PIS.Visible = true;
            this.gridColumn_Credito_PIS.VisibleIndex = 4;
            this.gridColumn_Credito_PIS.Width = 140;
            // 
            // gridColumn_Credito_COFINS
            // 
            this.gridColumn_Credito_COFINS.Caption = "@COFINS_CREDITO";
            this.gridColumn_Credito_COFINS.FieldName = "GridCol_COFINS";
            this.gridColumn_Credito_COFINS.Name = "gridColumn_Credito_COFINS";
            this.gridColumn_Credito_COFINS.Visible = true;
            this.gridColumn_Credito_COFINS.VisibleIndex = 5;
            this.gridColumn_Credito_COFINS.Width = 140;
            // 
            // labelControl_Avisos_Filiais
            // 
            this.labelControl_Avisos_Filiais.Location = new System.Drawing.Point(4, 318);
            this.labelControl_Avisos_Filiais.Name = "labelControl_Avisos_Filiais";
            this.labelControl_Avisos_Filiais.Size = new System.Drawing.Size(1784, 13);
            this.labelControl_Avisos_Filiais.StyleController = this.layoutControl_Custo;
            this.labelControl_Avisos_Filiais.TabIndex = 14;
            this.labelControl_Avisos_Filiais.Text = "Avisos das filiais";
            // 
            // gridControl_Tokens
            // 
            this.gridControl_Tokens.Location = new System.Drawing.Point(4, 357);
            this.gridControl_Tokens.MainView = this.gridView_Tokens;
            this.gridControl_Tokens.Name = "gridControl_Tokens";
            this.gridControl_Tokens.Size = new System.Drawing.Size(1084, 280);
            this.gridControl_Tokens.TabIndex = 2;
            this.gridControl_Tokens.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Tokens});
            // 
            // gridView_Tokens
            // 
            this.gridView_Tokens.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn_Token_Nome,
            this.gridColumn_Token_Grupo,
            this.gridColumn_Token_Descricao});
            this.gridView_Tokens.GridControl = this.gridControl_Tokens;
            this.gridView_Tokens.Name = "gridView_Tokens";
            // 
            // gridColumn_Token_Nome
            // 
            this.gridColumn_Token_Nome.Caption = "Token";
            this.gridColumn_Token_Nome.FieldName = "Nome";
            this.gridColumn_Token_Nome.Name = "gridColumn_Token_Nome";
            this.gridColumn_Token_Nome.Visible = true;
            this.gridColumn_Token_Nome.VisibleIndex = 0;
            this.gridColumn_Token_Nome.Width = 120;
            // 
            // gridColumn_Token_Grupo
            // 
            this.gridColumn_Token_Grupo.Caption = "Grupo";
            this.gridColumn_Token_Grupo.FieldName = "Grupo";
            this.gridColumn_Token_Grupo.Name = "gridColumn_Token_Grupo";
            this.gridColumn_Token_Grupo.Visible = true;
            this.gridColumn_Token_Grupo.VisibleIndex = 1;
            this.gridColumn_Token_Grupo.Width = 100;
            // 
            // gridColumn_Token_Descricao
            // 
            this.gridColumn_Token_Descricao.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Token_Descricao.AppearanceCell.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.gridColumn_Token_Descricao.Caption = "De onde sai e quando vale zero";
            this.gridColumn_Token_Descricao.FieldName = "Descricao";
            this.gridColumn_Token_Descricao.Name = "gridColumn_Token_Descricao";
            this.gridColumn_Token_Descricao.Visible = true;
            this.gridColumn_Token_Descricao.VisibleIndex = 2;
            this.gridColumn_Token_Descricao.Width = 240;
            // 
            // radioGroup_Atualizar_Custo
            // 
            this.radioGroup_Atualizar_Custo.Location = new System.Drawing.Point(1092, 357);
            this.radioGroup_Atualizar_Custo.Name = "radioGroup_Atualizar_Custo";
            this.radioGroup_Atualizar_Custo.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(0, "Não atualiza"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(1, "Atualiza automaticamente, sem perguntar"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(2, "Pergunta item a item antes de gravar a nota")});
            this.radioGroup_Atualizar_Custo.Size = new System.Drawing.Size(696, 102);
            this.radioGroup_Atualizar_Custo.StyleController = this.layoutControl_Custo;
            this.radioGroup_Atualizar_Custo.TabIndex = 3;
            // 
            // checkEdit_Custo_Marcado
            // 
            this.checkEdit_Custo_Marcado.Location = new System.Drawing.Point(1092, 463);
            this.checkEdit_Custo_Marcado.Name = "checkEdit_Custo_Marcado";
            this.checkEdit_Custo_Marcado.Properties.Caption = "Na pergunta, \"atualizar custo\" já vem marcado";
            this.checkEdit_Custo_Marcado.Size = new System.Drawing.Size(696, 20);
            this.checkEdit_Custo_Marcado.StyleController = this.layoutControl_Custo;
            this.checkEdit_Custo_Marcado.TabIndex = 4;
            // 
            // checkEdit_Sugerir_Preco
            // 
            this.checkEdit_Sugerir_Preco.Location = new System.Drawing.Point(1092, 487);
            this.checkEdit_Sugerir_Preco.Name = "checkEdit_Sugerir_Preco";
            this.checkEdit_Sugerir_Preco.Properties.Caption = "Na pergunta, sugere o preço de venda pelo custo novo";
            this.checkEdit_Sugerir_Preco.Size = new System.Drawing.Size(696, 20);
            this.checkEdit_Sugerir_Preco.StyleController = this.layoutControl_Custo;
            this.checkEdit_Sugerir_Preco.TabIndex = 5;
            // 
            // memoEdit_Observacoes
            // 
            this.memoEdit_Observacoes.Location = new System.Drawing.Point(4, 659);
            this.memoEdit_Observacoes.Name = "memoEdit_Observacoes";
            this.memoEdit_Observacoes.Size = new System.Drawing.Size(1784, 49);
            this.memoEdit_Observacoes.StyleController = this.layoutControl_Custo;
            this.memoEdit_Observacoes.TabIndex = 6;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Informativo,
            this.layoutControlItem_Situacao,
            this.layoutControlItem_Modelo,
            this.layoutControlItem_Formula,
            this.layoutControlItem_Resultado,
            this.layoutControlItem_Formula_Importacao,
            this.layoutControlItem_Resultado_Importacao,
            this.layoutControlItem_Creditos,
            this.layoutControlItem_Avisos_Filiais,
            this.layoutControlItem_Tokens,
            this.layoutControlItem_Atualizar_Custo,
            this.layoutControlItem_Custo_Marcado,
            this.layoutControlItem_Sugerir_Preco,
            this.emptySpaceItem_Atualizacao,
            this.layoutControlItem_Observacoes});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.Root.Size = new System.Drawing.Size(1792, 712);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem_Informativo
            // 
            this.layoutControlItem_Informativo.Control = this.labelControl_Informativo;
            this.layoutControlItem_Informativo.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Informativo.Name = "layoutControlItem_Informativo";
            this.layoutControlItem_Informativo.Size = new System.Drawing.Size(1788, 17);
            this.layoutControlItem_Informativo.TextVisible = false;
            // 
            // layoutControlItem_Situacao
            // 
            this.layoutControlItem_Situacao.Control = this.labelControl_Situacao;
            this.layoutControlItem_Situacao.Location = new System.Drawing.Point(0, 17);
            this.layoutControlItem_Situacao.Name = "layoutControlItem_Situacao";
            this.layoutControlItem_Situacao.Size = new System.Drawing.Size(1788, 17);
            this.layoutControlItem_Situacao.TextVisible = false;
            // 
            // layoutControlItem_Modelo
            // 
            this.layoutControlItem_Modelo.Control = this.comboBoxEdit_Modelo;
            this.layoutControlItem_Modelo.Location = new System.Drawing.Point(0, 34);
            this.layoutControlItem_Modelo.Name = "layoutControlItem_Modelo";
            this.layoutControlItem_Modelo.Size = new System.Drawing.Size(1788, 24);
            this.layoutControlItem_Modelo.Text = "Modelo pronto:";
            this.layoutControlItem_Modelo.TextSize = new System.Drawing.Size(86, 13);
            // 
            // layoutControlItem_Formula
            // 
            this.layoutControlItem_Formula.Control = this.memoEdit_Formula;
            this.layoutControlItem_Formula.Location = new System.Drawing.Point(0, 58);
            this.layoutControlItem_Formula.Name = "layoutControlItem_Formula";
            this.layoutControlItem_Formula.Size = new System.Drawing.Size(1788, 61);
            this.layoutControlItem_Formula.Text = "Fórmula do custo:";
            this.layoutControlItem_Formula.TextSize = new System.Drawing.Size(86, 13);
            // 
            // layoutControlItem_Resultado
            // 
            this.layoutControlItem_Resultado.Control = this.labelControl_Resultado;
            this.layoutControlItem_Resultado.Location = new System.Drawing.Point(0, 119);
            this.layoutControlItem_Resultado.Name = "layoutControlItem_Resultado";
            this.layoutControlItem_Resultado.Size = new System.Drawing.Size(1788, 17);
            this.layoutControlItem_Resultado.TextVisible = false;
            // 
            // layoutControlItem_Formula_Importacao
            // 
            this.layoutControlItem_Formula_Importacao.Control = this.memoEdit_Formula_Importacao;
            this.layoutControlItem_Formula_Importacao.Location = new System.Drawing.Point(0, 136);
            this.layoutControlItem_Formula_Importacao.Name = "layoutControlItem_Formula_Importacao";
            this.layoutControlItem_Formula_Importacao.Size = new System.Drawing.Size(1788, 45);
            this.layoutControlItem_Formula_Importacao.Text = "Para importação:";
            this.layoutControlItem_Formula_Importacao.TextSize = new System.Drawing.Size(86, 13);
            // 
            // layoutControlItem_Resultado_Importacao
            // 
            this.layoutControlItem_Resultado_Importacao.Control = this.labelControl_Resultado_Importacao;
            this.layoutControlItem_Resultado_Importacao.Location = new System.Drawing.Point(0, 181);
            this.layoutControlItem_Resultado_Importacao.Name = "layoutControlItem_Resultado_Importacao";
            this.layoutControlItem_Resultado_Importacao.Size = new System.Drawing.Size(1788, 17);
            this.layoutControlItem_Resultado_Importacao.TextVisible = false;
            // 
            // layoutControlItem_Creditos
            // 
            this.layoutControlItem_Creditos.Control = this.gridControl_Creditos;
            this.layoutControlItem_Creditos.Location = new System.Drawing.Point(0, 198);
            this.layoutControlItem_Creditos.Name = "layoutControlItem_Creditos";
            this.layoutControlItem_Creditos.Size = new System.Drawing.Size(1788, 120);
            this.layoutControlItem_Creditos.Text = "Créditos por filial (quanto vale cada token de crédito nas filiais em que este tipo vale):";
            this.layoutControlItem_Creditos.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem_Creditos.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem_Creditos.TextSize = new System.Drawing.Size(420, 13);
            this.layoutControlItem_Creditos.TextToControlDistance = 5;
            // 
            // layoutControlItem_Avisos_Filiais
            // 
            this.layoutControlItem_Avisos_Filiais.Control = this.labelControl_Avisos_Filiais;
            this.layoutControlItem_Avisos_Filiais.Location = new System.Drawing.Point(0, 318);
            this.layoutControlItem_Avisos_Filiais.Name = "layoutControlItem_Avisos_Filiais";
            this.layoutControlItem_Avisos_Filiais.Size = new System.Drawing.Size(1788, 17);
            this.layoutControlItem_Avisos_Filiais.TextVisible = false;
            // 
            // layoutControlItem_Tokens
            // 
            this.layoutControlItem_Tokens.Control = this.gridControl_Tokens;
            this.layoutControlItem_Tokens.Location = new System.Drawing.Point(0, 335);
            this.layoutControlItem_Tokens.Name = "layoutControlItem_Tokens";
            this.layoutControlItem_Tokens.Size = new System.Drawing.Size(1088, 302);
            this.layoutControlItem_Tokens.Text = "Tokens (duplo clique insere na fórmula, na posição do cursor):";
            this.layoutControlItem_Tokens.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem_Tokens.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem_Tokens.TextSize = new System.Drawing.Size(297, 13);
            this.layoutControlItem_Tokens.TextToControlDistance = 5;
            // 
            // layoutControlItem_Atualizar_Custo
            // 
            this.layoutControlItem_Atualizar_Custo.Control = this.radioGroup_Atualizar_Custo;
            this.layoutControlItem_Atualizar_Custo.Location = new System.Drawing.Point(1088, 335);
            this.layoutControlItem_Atualizar_Custo.Name = "layoutControlItem_Atualizar_Custo";
            this.layoutControlItem_Atualizar_Custo.Size = new System.Drawing.Size(700, 124);
            this.layoutControlItem_Atualizar_Custo.Text = "Custo de reposição do produto na entrada:";
            this.layoutControlItem_Atualizar_Custo.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem_Atualizar_Custo.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem_Atualizar_Custo.TextSize = new System.Drawing.Size(208, 13);
            this.layoutControlItem_Atualizar_Custo.TextToControlDistance = 5;
            // 
            // layoutControlItem_Custo_Marcado
            // 
            this.layoutControlItem_Custo_Marcado.Control = this.checkEdit_Custo_Marcado;
            this.layoutControlItem_Custo_Marcado.Location = new System.Drawing.Point(1088, 459);
            this.layoutControlItem_Custo_Marcado.Name = "layoutControlItem_Custo_Marcado";
            this.layoutControlItem_Custo_Marcado.Size = new System.Drawing.Size(700, 24);
            this.layoutControlItem_Custo_Marcado.TextVisible = false;
            // 
            // layoutControlItem_Sugerir_Preco
            // 
            this.layoutControlItem_Sugerir_Preco.Control = this.checkEdit_Sugerir_Preco;
            this.layoutControlItem_Sugerir_Preco.Location = new System.Drawing.Point(1088, 483);
            this.layoutControlItem_Sugerir_Preco.Name = "layoutControlItem_Sugerir_Preco";
            this.layoutControlItem_Sugerir_Preco.Size = new System.Drawing.Size(700, 24);
            this.layoutControlItem_Sugerir_Preco.TextVisible = false;
            // 
            // emptySpaceItem_Atualizacao
            // 
            this.emptySpaceItem_Atualizacao.Location = new System.Drawing.Point(1088, 507);
            this.emptySpaceItem_Atualizacao.Name = "emptySpaceItem_Atualizacao";
            this.emptySpaceItem_Atualizacao.Size = new System.Drawing.Size(700, 130);
            // 
            // layoutControlItem_Observacoes
            // 
            this.layoutControlItem_Observacoes.Control = this.memoEdit_Observacoes;
            this.layoutControlItem_Observacoes.Location = new System.Drawing.Point(0, 637);
            this.layoutControlItem_Observacoes.Name = "layoutControlItem_Observacoes";
            this.layoutControlItem_Observacoes.Size = new System.Drawing.Size(1788, 71);
            this.layoutControlItem_Observacoes.Text = "Motivo da alteração (vai para o histórico):";
            this.layoutControlItem_Observacoes.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem_Observacoes.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem_Observacoes.TextSize = new System.Drawing.Size(201, 13);
            this.layoutControlItem_Observacoes.TextToControlDistance = 5;
            // 
            // uscTipo_Movimento_Custo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl_Custo);
            this.Controls.Add(this.panelControl_Comandos);
            this.Name = "uscTipo_Movimento_Custo";
            this.Size = new System.Drawing.Size(780, 560);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Comandos)).EndInit();
            this.panelControl_Comandos.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Custo)).EndInit();
            this.layoutControl_Custo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Modelo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Formula.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Formula_Importacao.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Creditos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Creditos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Tokens)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Tokens)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup_Atualizar_Custo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Custo_Marcado.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Sugerir_Preco.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Observacoes.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Informativo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Situacao)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Modelo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Formula)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Resultado)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Formula_Importacao)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Resultado_Importacao)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Creditos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Avisos_Filiais)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Tokens)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Atualizar_Custo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Custo_Marcado)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Sugerir_Preco)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Atualizacao)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Observacoes)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
