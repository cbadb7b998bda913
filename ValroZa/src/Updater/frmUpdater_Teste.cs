/*
 * Carregar must run first: it stores the package number and fills the combo with local-server
 * connections. The Testar button then connects, stops unless the base is classified as a station
 * copy, and asks about version gaps through Confirmar_Versao. It then reads the package signature
 * and items and runs them through clsUpdater.Testar_Pacote inside a session Operacao scope. The
 * result list is bound to the grid, Detalhar and Resumir turn it into footer text, and Resumir's
 * text is recorded on the package with the signature. Double-clicking a result row opens that
 * item's script in frmUpdater_Script.
 */
using BriveVan.Componentes.Extensoes;
using BriveVan.Global;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace ValroZa.Updater
{
    /// <summary>
    /// Dialog that runs one package against a local copy of a database in a rolled-back
    /// transaction, then records the outcome on the package. Call Carregar before showing it.
    /// </summary>
    public class frmUpdater_Teste : DevExpress.XtraEditors.XtraForm
    {
        #region Variaveis

        /// <summary>
        /// One instance serves every package query here: Listar_Itens, Pacotes_Entre,
        /// Registrar_Teste and Pegar_SQL.
        /// </summary>
        private readonly clsUpdater_Pacotes myPacotes = new clsUpdater_Pacotes();
        /// <summary>
        /// Package number set by Carregar; it stays 0 until then, and Testar, Confirmar_Versao and
        /// the recorded result all use it.
        /// </summary>
        private Int32 myPacote;

        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.PanelControl panelControl_Base;
        private DevExpress.XtraEditors.LabelControl labelControl_Base;
        /// <summary>
        /// Items are clsDatabase objects, and Testar casts SelectedItem back to that type.
        /// </summary>
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Base;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Testar;
        private DevExpress.XtraGrid.GridControl gridControl_Resultado;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Resultado;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Ordem;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_ID;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Resultado;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Duracao;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Erro;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Linha;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Mensagem;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Aviso;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Trecho;
        private DevExpress.XtraEditors.PanelControl panelControl_Rodape;
        /// <summary>
        /// Shows the initial hint, the explanation when no local base exists, or the last run's
        /// summary.
        /// </summary>
        private DevExpress.XtraEditors.LabelControl labelControl_Resumo;
        /// <summary>
        /// Designer sets DialogResult.Cancel and makes this the form's CancelButton, so a click or
        /// Esc closes the dialog with no handler.
        /// </summary>
        private DevExpress.XtraEditors.SimpleButton simpleButton_Fechar;

        #endregion

        #region Propriedades

        /// <summary>
        /// Set only when the result was recorded on the package. A test that ran but failed to
        /// record leaves it false.
        /// </summary>
        internal Boolean Testou { get; private set; }

        #endregion

        #region Construtor e destrutor

        /// <summary>
        /// CALTARIX_Ajustar_UI needs the designer controls, so it runs after InitializeComponent;
        /// the combo stays empty until Carregar.
        /// </summary>
        public frmUpdater_Teste()
        {
            InitializeComponent();

            CALTARIX_Ajustar_UI();
        }

        protected override void Dispose(Boolean disposing)
        {
            // Managed components are released only on an explicit Dispose, not from a finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Metodos publicos

        /// <summary>
        /// Lists only connections whose server is this machine. With none, Testar stays disabled
        /// and the footer explains why.
        /// </summary>
        internal void Carregar(Int32 iPacote)
        {
            myPacote = iPacote;
            Text = $"Pacotes do Updater - Testar o Pacote {iPacote}";

            // BeginUpdate and EndUpdate batch the additions so the list is rebuilt once.
            comboBoxEdit_Base.Properties.Items.BeginUpdate();

            foreach (clsDatabase objDatabase in clsUpdater.Ler_Bases())
            {
                // The server value goes through Ler_Valor_Xml before the local-server check.
                if (clsUpdater.Servidor_Local(clsUpdater.Ler_Valor_Xml(objDatabase.Servidor)))
                {
                    // The clsDatabase itself is added, so its ToString is what the combo and the
                    // connection-failure message show.
                    comboBoxEdit_Base.Properties.Items.Add(objDatabase);
                }
            }

            comboBoxEdit_Base.Properties.Items.EndUpdate();

            if (comboBoxEdit_Base.Properties.Items.Count > 0)
            {
                // Preselects the first local base so Testar can run without a choice.
                comboBoxEdit_Base.SelectedIndex = 0;
            }
            else
            {
                // With no local base there is nothing to test, so the button is disabled instead
                // of failing on click.
                simpleButton_Testar.Enabled = false;
                labelControl_Resumo.Text = "Nenhuma conexão do databases.xml desta estação aponta para um SQL Server na própria máquina. Cadastre a cópia de teste em Editar Conexões, no RalviVo.";
            }
        }

        #endregion

        #region Metodos de acao

        private void Testar()
        {
            clsDatabase objDatabase = comboBoxEdit_Base.SelectedItem as clsDatabase;
            // Nothing selected, e.g. an empty combo, ends the click silently.
            if (objDatabase == null) return;

            // A new clsUpdater per run, so the log handler below sees only this run's messages and
            // is dropped with it.
            clsUpdater objUpdater = new clsUpdater();
            List<String> listErros_Conexao = new List<String>();

            // Collects error log entries raised while connecting, so a failed connection can show
            // why.
            objUpdater.CALTARIX_Log += (s, e) =>
            {
                if (e.Tipo == eUpdater_Log_Tipo.Erro) listErros_Conexao.Add(e.Mensagem);
            };

            clsUpdater_Contexto objContexto;

            // The finally ends the busy state even if Conectar throws; that exception still leaves
            // the click handler.
            this.CALTARIX_Trabalho_Iniciar();
            try
            {
                objContexto = objUpdater.Conectar(objDatabase, false);
            }
            finally
            {
                this.CALTARIX_Trabalho_Descansar();
            }

            // Conectado is checked before Ambiente, because the environment of a failed connection
            // is not meaningful.
            if (!objContexto.Conectado)
            {
                Util.Mensagem.Exibir_Aviso($"Não foi possível conectar na base {objDatabase}.\n\n{String.Join("\n", listErros_Conexao)}", this);
                return;
            }

            if (objContexto.Ambiente != eUpdater_Ambiente.Copia_Estacao)
            {
                // O teste so roda em copia na estacao, para nunca ser apontado numa base de cliente
                Util.Mensagem.Exibir_Aviso($"A base {objContexto.Banco} está classificada como \"{objContexto.Ambiente_Descricao}\". O teste só roda em cópia na estação, para nunca mexer em base de cliente.", this);
                return;
            }

            // Returns when the user answers No to the version warning.
            if (!Confirmar_Versao(objContexto)) return;

            List<clsUpdater_Teste_Item> listResultado;
            String sAssinatura;

            // Each exit from this block calls Descansar exactly once: in the catch or after it. A
            // new return inside the try would skip both.
            this.CALTARIX_Trabalho_Iniciar();
            try
            {
                // The signature is taken together with the item list, before the run, so the
                // recorded result is paired with the package as it was tested.
                sAssinatura = clsUpdater_Pacotes.Assinatura(myPacote);
                // Items are read as a DataTable and passed unchanged to Testar_Pacote.
                DataTable dtItens = myPacotes.Listar_Itens(myPacote);

                // The Operacao scope is disposed even when Testar_Pacote throws.
                using (Sessao.clsBloqueio_Sessao.Operacao())
                {
                    listResultado = objUpdater.Testar_Pacote(objContexto, dtItens);
                }
            }
            catch (Exception ex)
            {
                // The busy state ends before the error box, so the modal message is not shown in a
                // busy state.
                this.CALTARIX_Trabalho_Descansar();
                Util.Mensagem.Exibir_Erro("O teste não terminou. " + ex.Message, this);
                return;
            }

            this.CALTARIX_Trabalho_Descansar();

            // The grid is bound only after a completed run. A failed run keeps the previous
            // results on screen.
            gridControl_Resultado.DataSource = listResultado;

            // This same text is what Registrar_Teste stores, so changing its format changes the
            // recorded result.
            String sResumo_Base = Resumir(objContexto, listResultado);

            // Detalhar's verdict goes on the first line and the summary on the second, e.g. "O
            // updater aplicaria o pacote sem erro." then "base X em Y, 3 ok. Tudo foi
            // desfeito...".
            labelControl_Resumo.Text = Detalhar(listResultado) + "\n" + sResumo_Base + ". Tudo foi desfeito: a base está como antes do teste.";

            try
            {
                // The signature taken before the run is stored, not one read now, so the record
                // matches the items that were tested.
                myPacotes.Registrar_Teste(myPacote, sResumo_Base, sAssinatura);
                // Reached only when Registrar_Teste returns without throwing.
                Testou = true;
            }
            catch (Exception ex)
            {
                // O teste em si rodou; so faltou anotar o resultado no pacote
                if (ex is clsUpdater_Pacote_Recusa)
                {
                    // A clsUpdater_Pacote_Recusa is shown as a warning and any other exception as
                    // an error; in both cases the grid keeps the results and Testou stays false.
                    Util.Mensagem.Exibir_Aviso("O teste rodou, mas o resultado não foi gravado no pacote. " + ex.Message, this);
                }
                else
                {
                    Util.Mensagem.Exibir_Erro("O teste rodou, mas o resultado não foi gravado no pacote. " + ex.Message, this);
                }
            }
        }

        /// <summary>
        /// Returns true without asking when no message was built; otherwise it returns whether the
        /// user answered Yes.
        /// </summary>
        private Boolean Confirmar_Versao(clsUpdater_Contexto objContexto)
        {
            // Se falta pacote antes ou a CALTARIX_Updates esta vazia, o teste pode acusar erro que nao existiria numa
            // base em dia: avisa antes de rodar, mas deixa seguir
            String sMensagem = String.Empty;

            if (!objContexto.Versao_Atual.HasValue)
            {
                sMensagem = $"A base {objContexto.Banco} não tem histórico de atualização (CALTARIX_Updates vazia): não dá para saber se os pacotes anteriores estão nela. O teste pode acusar erro que não existiria numa base em dia.";
            }
            else if (objContexto.Versao_Atual.Value >= myPacote)
            {
                // Equal versions land here too: a base at package 12 testing package 12 gets the
                // re-run message.
                sMensagem = $"A base {objContexto.Banco} já está no pacote {objContexto.Versao_Atual.Value}, que inclui este. O teste roda os mesmos scripts de novo: serve para conferir se eles podem rodar duas vezes sem erro.";
            }
            else
            {
                // A count of zero means the base is right before this package, and no prompt is
                // shown.
                Int32 iPendentes = myPacotes.Pacotes_Entre(objContexto.Versao_Atual.Value, myPacote);
                // E.g. a base at 10 testing 12 prompts only when Pacotes_Entre(10, 12) returns
                // more than 0.
                if (iPendentes > 0)
                {
                    sMensagem = $"A base {objContexto.Banco} está no pacote {objContexto.Versao_Atual.Value}, e faltam {iPendentes} pacote(s) antes deste. O teste pode acusar erro que não existiria numa base em dia. Para acertar a base, atualize-a pelo RalviVo.";
                }
            }

            if (String.IsNullOrEmpty(sMensagem)) return true;

            return Util.Mensagem.Exibir_Pergunta_Sim_Nao(sMensagem + "\n\nTestar assim mesmo?", this) == DialogResult.Yes;
        }

        /// <summary>
        /// Builds the text shown in the footer and stored by Registrar_Teste. If no item has one of
        /// the listed values, the text ends in ", " with nothing after it.
        /// </summary>
        private static String Resumir(clsUpdater_Contexto objContexto, List<clsUpdater_Teste_Item> listResultado)
        {
            List<String> listPartes = new List<String>();
            // These strings must match the Resultado values exactly, as the grid format rules do.
            // The array order sets the summary order. Other values are not counted, and zero
            // counts are left out, e.g. "3 ok, 1 erro".
            String[] sTipos = new String[] { "OK", "ERRO", "ERRO IGNORADO", "PULADO", "NÃO TESTADO" };

            foreach (String sTipo in sTipos)
            {
                // Each type scans the whole list once, so five passes in all.
                Int32 iQuantidade = listResultado.FindAll(x => x.Resultado == sTipo).Count;

                if (iQuantidade > 0)
                {
                    listPartes.Add($"{iQuantidade} {sTipo.ToLowerInvariant()}");
                }
            }

            return $"base {objContexto.Banco} em {objContexto.SQL_Servername}, {String.Join(", ", listPartes)}";
        }

        /// <summary>
        /// Returns where a real update would stop: the first ERRO or the last item actually
        /// attempted, whichever comes first.
        /// </summary>
        private static String Detalhar(List<clsUpdater_Teste_Item> listResultado)
        {
            // Exact match, so "ERRO IGNORADO" does not count as a stop.
            Int32 iErro = listResultado.FindIndex(x => x.Resultado == "ERRO");
            // The FindLastIndex below runs only when this is above 0, so a NÃO TESTADO at index 0
            // yields no stop from it. E.g. [OK, PULADO, PULADO, NÃO TESTADO] gives iNaoTestado 3,
            // and the search back from index 2 for a non-PULADO item finds 0. [PULADO, NÃO
            // TESTADO] finds nothing and gives -1.
            Int32 iNaoTestado = listResultado.FindIndex(x => x.Resultado == "NÃO TESTADO");
            // O item que o updater tentou rodar: o ultimo que nao ficou pulado
            Int32 iOndePararia = iNaoTestado > 0 ? listResultado.FindLastIndex(iNaoTestado - 1, x => x.Resultado != "PULADO") : -1;
            // The smallest non-negative index, or -1 when neither exists. E.g. iErro = 5 and
            // iOndePararia = 1 gives 1.
            Int32 iParada = System.Linq.Enumerable.Min(System.Linq.Enumerable.DefaultIfEmpty(new Int32[] { iErro, iOndePararia }.Where(x => x >= 0), -1));

            // No stop point: any ERRO IGNORADO turns the message into "with reservations".
            if (iParada < 0)
            {
                return listResultado.Exists(x => x.Resultado == "ERRO IGNORADO")
                    ? "O updater aplicaria o pacote com ressalvas (erros marcados para ignorar)."
                    : "O updater aplicaria o pacote sem erro.";
            }

            // iParada is one of the indexes found above, so it is within the list.
            clsUpdater_Teste_Item objItem = listResultado[iParada];
            // Reports the item's Ordem and ID, not the list index, matching the grid columns.
            return $"O updater pararia no item {objItem.Ordem} (ID {objItem.ID}) e desfaria o pacote inteiro.";
        }

        private void Ver_Item()
        {
            // Null before any run or on an empty grid, which makes the double-click do nothing.
            clsUpdater_Teste_Item objItem = gridView_Resultado.GetFocusedRow() as clsUpdater_Teste_Item;
            if (objItem == null) return;

            // O script do item vem da propria grid quando o teste ja rodou; do contrario, busca no pacote
            String sSQL = String.IsNullOrEmpty(objItem.SQL) ? myPacotes.Pegar_SQL(objItem.ID) : objItem.SQL;

            // The line part is added only when the item reports one.
            String sTitulo = $"Item {objItem.Ordem} (ID {objItem.ID}) - {objItem.Resultado}" + (objItem.Linha.HasValue ? $", erro na linha {objItem.Linha}" : String.Empty);

            // The using disposes the script window once its modal dialog closes.
            using (frmUpdater_Script objView = new frmUpdater_Script())
            {
                objView.Carregar_Texto(sTitulo, sSQL);
                objView.ShowDialog(this);
            }
        }

        #endregion

        #region Metodos visuais

        /// <summary>
        /// Called once from the constructor, so each handler below is attached only once.
        /// </summary>
        private void CALTARIX_Ajustar_UI()
        {
            // Icons come from the 16-pixel resource set, matching the buttons' small size.
            simpleButton_Testar.CALTARIX_Ajustar_Icone(CALTARIX.Resources.Icones_16.Ok);
            simpleButton_Fechar.CALTARIX_Ajustar_Icone(CALTARIX.Resources.Icones_16.Fechar);

            // The result grid is read-only, with no filter row, search, grouping, footer or check
            // boxes: a plain list of items in run order.
            ExtGridView.GridView_Atributos objAtributos = new ExtGridView.GridView_Atributos
            {
                Editavel = DevExpress.Utils.DefaultBoolean.False,
                Quebrar_Linha_Header = DevExpress.Utils.DefaultBoolean.True,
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

            gridView_Resultado.CALTARIX_Ajustar_UI(objAtributos);

            // Every click runs a full test; earlier results stay on screen until a new run
            // completes.
            simpleButton_Testar.Click += (s, e) => Testar();
            // Double-click opens the focused row, which the click has just moved to.
            gridView_Resultado.DoubleClick += (s, e) => Ver_Item();
        }

        #endregion

        #region Codigo do designer

        /// <summary>
        /// The four format rules colour the Resultado cell for OK, ERRO and ERRO IGNORADO and
        /// highlight any non-empty Aviso; they compare the same strings as Resumir and Detalhar.
        /// AllowSort is off, so rows stay in the order Testar_Pacote returned.
        /// </summary>
        private void InitializeComponent()
        {
            DevExpress.XtraGrid.GridFormatRule gridFormatRule_OK = new DevExpress.XtraGrid.GridFormatRule();
            DevExpress.XtraEditors.FormatConditionRuleExpression formatConditionRuleExpression_OK = new DevExpress.XtraEditors.FormatConditionRuleExpression();
            DevExpress.XtraGrid.GridFormatRule gridFormatRule_Erro = new DevExpress.XtraGrid.GridFormatRule();
            DevExpress.XtraEditors.FormatConditionRuleExpression formatConditionRuleExpression_Erro = new DevExpress.XtraEditors.FormatConditionRuleExpression();
            DevExpress.XtraGrid.GridFormatRule gridFormatRule_Erro_Ignorado = new DevExpress.XtraGrid.GridFormatRule();
            DevExpress.XtraEditors.FormatConditionRuleExpression formatConditionRuleExpression_Erro_Ignorado = new DevExpress.XtraEditors.FormatConditionRuleExpression();
            DevExpress.XtraGrid.GridFormatRule gridFormatRule_Aviso = new DevExpress.XtraGrid.GridFormatRule();
            DevExpress.XtraEditors.FormatConditionRuleExpression formatConditionRuleExpression_Aviso = new DevExpress.XtraEditors.FormatConditionRuleExpression();
            this.panelControl_Base = new DevExpress.XtraEditors.PanelControl();
            this.labelControl_Base = new DevExpress.XtraEditors.LabelControl();
            this.comboBoxEdit_Base = new DevExpress.XtraEditors.ComboBoxEdit();
            this.simpleButton_Testar = new DevExpress.XtraEditors.SimpleButton();
            this.gridControl_Resultado = new DevExpress.XtraGrid.GridControl();
            this.gridView_Resultado = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn_Ordem = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_ID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Resultado = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Duracao = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Erro = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Linha = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Mensagem = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Aviso = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Trecho = new DevExpress.XtraGrid.Columns.GridColumn();
            this.panelControl_Rodape = new DevExpress.XtraEditors.PanelControl();
            this.labelControl_Resumo = new DevExpress.XtraEditors.LabelControl();
            this.simpleButton_Fechar = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Base)).BeginInit();
            this.panelControl_Base.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Base.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Resultado)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Resultado)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Rodape)).BeginInit();
            this.panelControl_Rodape.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelControl_Base
            // 
            this.panelControl_Base.Controls.Add(this.labelControl_Base);
            this.panelControl_Base.Controls.Add(this.comboBoxEdit_Base);
            this.panelControl_Base.Controls.Add(this.simpleButton_Testar);
            this.panelControl_Base.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl_Base.Location = new System.Drawing.Point(0, 0);
            this.panelControl_Base.Name = "panelControl_Base";
            this.panelControl_Base.Size = new System.Drawing.Size(1000, 50);
            this.panelControl_Base.TabIndex = 0;
            // 
            // labelControl_Base
            // 
            this.labelControl_Base.Location = new System.Drawing.Point(12, 18);
            this.labelControl_Base.Name = "labelControl_Base";
            this.labelControl_Base.Size = new System.Drawing.Size(70, 13);
            this.labelControl_Base.TabIndex = 0;
            this.labelControl_Base.Text = "Base de teste:";
            // 
            // comboBoxEdit_Base
            // 
            this.comboBoxEdit_Base.Location = new System.Drawing.Point(95, 15);
            this.comboBoxEdit_Base.Name = "comboBoxEdit_Base";
            this.comboBoxEdit_Base.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_Base.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.comboBoxEdit_Base.Size = new System.Drawing.Size(400, 20);
            this.comboBoxEdit_Base.TabIndex = 1;
            this.comboBoxEdit_Base.ToolTip = "Só as conexões desta estação cujo servidor é a própria máquina. O teste confere que a base é cópia na estação";
            // 
            // simpleButton_Testar
            // 
            this.simpleButton_Testar.Location = new System.Drawing.Point(505, 11);
            this.simpleButton_Testar.Name = "simpleButton_Testar";
            this.simpleButton_Testar.Size = new System.Drawing.Size(110, 28);
            this.simpleButton_Testar.TabIndex = 2;
            this.simpleButton_Testar.Text = "Testar";
            this.simpleButton_Testar.ToolTip = "Roda os itens na base escolhida, numa transação desfeita no fim: nada fica gravado";
            // 
            // gridControl_Resultado
            // 
            this.gridControl_Resultado.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl_Resultado.Location = new System.Drawing.Point(0, 50);
            this.gridControl_Resultado.MainView = this.gridView_Resultado;
            this.gridControl_Resultado.Name = "gridControl_Resultado";
            this.gridControl_Resultado.Size = new System.Drawing.Size(1000, 500);
            this.gridControl_Resultado.TabIndex = 0;
            this.gridControl_Resultado.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Resultado});
            // 
            // gridView_Resultado
            // 
            this.gridView_Resultado.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn_Ordem,
            this.gridColumn_ID,
            this.gridColumn_Resultado,
            this.gridColumn_Duracao,
            this.gridColumn_Erro,
            this.gridColumn_Linha,
            this.gridColumn_Mensagem,
            this.gridColumn_Aviso,
            this.gridColumn_Trecho});
            gridFormatRule_OK.Column = this.gridColumn_Resultado;
            gridFormatRule_OK.ColumnApplyTo = this.gridColumn_Resultado;
            gridFormatRule_OK.Name = "Format_OK";
            formatConditionRuleExpression_OK.Expression = "[Resultado] = 'OK'";
            formatConditionRuleExpression_OK.PredefinedName = "Green Fill, Green Text";
            gridFormatRule_OK.Rule = formatConditionRuleExpression_OK;
            gridFormatRule_Erro.Column = this.gridColumn_Resultado;
            gridFormatRule_Erro.ColumnApplyTo = this.gridColumn_Resultado;
            gridFormatRule_Erro.Name = "Format_Erro";
            formatConditionRuleExpression_Erro.Expression = "[Resultado] = 'ERRO'";
            formatConditionRuleExpression_Erro.PredefinedName = "Red Fill, Red Text";
            gridFormatRule_Erro.Rule = formatConditionRuleExpression_Erro;
            gridFormatRule_Erro_Ignorado.Column = this.gridColumn_Resultado;
            gridFormatRule_Erro_Ignorado.ColumnApplyTo = this.gridColumn_Resultado;
            gridFormatRule_Erro_Ignorado.Name = "Format_Erro_Ignorado";
            formatConditionRuleExpression_Erro_Ignorado.Expression = "[Resultado] = 'ERRO IGNORADO'";
            formatConditionRuleExpression_Erro_Ignorado.PredefinedName = "Yellow Fill, Yellow Text";
            gridFormatRule_Erro_Ignorado.Rule = formatConditionRuleExpression_Erro_Ignorado;
            gridFormatRule_Aviso.Column = this.gridColumn_Aviso;
            gridFormatRule_Aviso.ColumnApplyTo = this.gridColumn_Aviso;
            gridFormatRule_Aviso.Name = "Format_Aviso";
            formatConditionRuleExpression_Aviso.Expression = "[Aviso] <> ''";
            formatConditionRuleExpression_Aviso.PredefinedName = "Yellow Fill, Yellow Text";
            gridFormatRule_Aviso.Rule = formatConditionRuleExpression_Aviso;
            this.gridView_Resultado.FormatRules.Add(gridFormatRule_OK);
            this.gridView_Resultado.FormatRules.Add(gridFormatRule_Erro);
            this.gridView_Resultado.FormatRules.Add(gridFormatRule_Erro_Ignorado);
            this.gridView_Resultado.FormatRules.Add(gridFormatRule_Aviso);
            this.gridView_Resultado.GridControl = this.gridControl_Resultado;
            this.gridView_Resultado.Name = "gridView_Resultado";
            this.gridView_Resultado.OptionsCustomization.AllowSort = false;
            this.gridView_Resultado.OptionsView.ShowGroupPanel = false;
            // 
            // gridColumn_Ordem
            // 
            this.gridColumn_Ordem.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Ordem.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Ordem.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Ordem.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Ordem.Caption = "Ordem";
            this.gridColumn_Ordem.FieldName = "Ordem";
            this.gridColumn_Ordem.Name = "gridColumn_Ordem";
            this.gridColumn_Ordem.OptionsColumn.FixedWidth = true;
            this.gridColumn_Ordem.Visible = true;
            this.gridColumn_Ordem.VisibleIndex = 0;
            this.gridColumn_Ordem.Width = 50;
            // 
            // gridColumn_ID
            // 
            this.gridColumn_ID.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_ID.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_ID.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_ID.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_ID.Caption = "ID";
            this.gridColumn_ID.FieldName = "ID";
            this.gridColumn_ID.Name = "gridColumn_ID";
            this.gridColumn_ID.OptionsColumn.FixedWidth = true;
            this.gridColumn_ID.Visible = true;
            this.gridColumn_ID.VisibleIndex = 1;
            this.gridColumn_ID.Width = 60;
            // 
            // gridColumn_Resultado
            // 
            this.gridColumn_Resultado.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Resultado.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Resultado.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Resultado.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Resultado.Caption = "Resultado";
            this.gridColumn_Resultado.FieldName = "Resultado";
            this.gridColumn_Resultado.Name = "gridColumn_Resultado";
            this.gridColumn_Resultado.OptionsColumn.FixedWidth = true;
            this.gridColumn_Resultado.Visible = true;
            this.gridColumn_Resultado.VisibleIndex = 2;
            this.gridColumn_Resultado.Width = 100;
            // 
            // gridColumn_Duracao
            // 
            this.gridColumn_Duracao.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Duracao.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Duracao.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Duracao.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Duracao.Caption = "Duração";
            this.gridColumn_Duracao.FieldName = "Duracao";
            this.gridColumn_Duracao.Name = "gridColumn_Duracao";
            this.gridColumn_Duracao.OptionsColumn.FixedWidth = true;
            this.gridColumn_Duracao.Visible = true;
            this.gridColumn_Duracao.VisibleIndex = 3;
            this.gridColumn_Duracao.Width = 65;
            // 
            // gridColumn_Erro
            // 
            this.gridColumn_Erro.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Erro.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Erro.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Erro.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Erro.Caption = "Erro";
            this.gridColumn_Erro.FieldName = "Erro";
            this.gridColumn_Erro.Name = "gridColumn_Erro";
            this.gridColumn_Erro.OptionsColumn.FixedWidth = true;
            this.gridColumn_Erro.Visible = true;
            this.gridColumn_Erro.VisibleIndex = 4;
            this.gridColumn_Erro.Width = 55;
            // 
            // gridColumn_Linha
            // 
            this.gridColumn_Linha.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Linha.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Linha.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Linha.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Linha.Caption = "Linha";
            this.gridColumn_Linha.FieldName = "Linha";
            this.gridColumn_Linha.Name = "gridColumn_Linha";
            this.gridColumn_Linha.OptionsColumn.FixedWidth = true;
            this.gridColumn_Linha.Visible = true;
            this.gridColumn_Linha.VisibleIndex = 5;
            this.gridColumn_Linha.Width = 50;
            // 
            // gridColumn_Mensagem
            // 
            this.gridColumn_Mensagem.Caption = "Mensagem";
            this.gridColumn_Mensagem.FieldName = "Mensagem";
            this.gridColumn_Mensagem.Name = "gridColumn_Mensagem";
            this.gridColumn_Mensagem.Visible = true;
            this.gridColumn_Mensagem.VisibleIndex = 6;
            this.gridColumn_Mensagem.Width = 330;
            // 
            // gridColumn_Aviso
            // 
            this.gridColumn_Aviso.Caption = "Aviso";
            this.gridColumn_Aviso.FieldName = "Aviso";
            this.gridColumn_Aviso.Name = "gridColumn_Aviso";
            this.gridColumn_Aviso.Visible = true;
            this.gridColumn_Aviso.VisibleIndex = 7;
            this.gridColumn_Aviso.Width = 200;
            // 
            // gridColumn_Trecho
            // 
            this.gridColumn_Trecho.Caption = "Trecho do SQL";
            this.gridColumn_Trecho.FieldName = "Trecho";
            this.gridColumn_Trecho.Name = "gridColumn_Trecho";
            this.gridColumn_Trecho.Visible = true;
            this.gridColumn_Trecho.VisibleIndex = 8;
            this.gridColumn_Trecho.Width = 250;
            // 
            // panelControl_Rodape
            // 
            this.panelControl_Rodape.Controls.Add(this.labelControl_Resumo);
            this.panelControl_Rodape.Controls.Add(this.simpleButton_Fechar);
            this.panelControl_Rodape.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl_Rodape.Location = new System.Drawing.Point(0, 550);
            this.panelControl_Rodape.Name = "panelControl_Rodape";
            this.panelControl_Rodape.Size = new System.Drawing.Size(1000, 50);
            this.panelControl_Rodape.TabIndex = 2;
            // 
            // labelControl_Resumo
            // 
            this.labelControl_Resumo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelControl_Resumo.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl_Resumo.Location = new System.Drawing.Point(12, 8);
            this.labelControl_Resumo.Name = "labelControl_Resumo";
            this.labelControl_Resumo.Size = new System.Drawing.Size(860, 34);
            this.labelControl_Resumo.TabIndex = 0;
            this.labelControl_Resumo.Text = "Escolha a base de teste e clique em Testar.";
            // 
            // simpleButton_Fechar
            // 
            this.simpleButton_Fechar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.simpleButton_Fechar.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.simpleButton_Fechar.Location = new System.Drawing.Point(892, 11);
            this.simpleButton_Fechar.Name = "simpleButton_Fechar";
            this.simpleButton_Fechar.Size = new System.Drawing.Size(96, 28);
            this.simpleButton_Fechar.TabIndex = 1;
            this.simpleButton_Fechar.Text = "Fechar";
            // 
            // frmUpdater_Teste
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.simpleButton_Fechar;
            this.ClientSize = new System.Drawing.Size(1000, 600);
            this.Controls.Add(this.gridControl_Resultado);
            this.Controls.Add(this.panelControl_Rodape);
            this.Controls.Add(this.panelControl_Base);
            this.MinimizeBox = false;
            this.Name = "frmUpdater_Teste";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Pacotes do Updater - Testar Pacote";
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Base)).EndInit();
            this.panelControl_Base.ResumeLayout(false);
            this.panelControl_Base.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Base.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Resultado)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Resultado)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Rodape)).EndInit();
            this.panelControl_Rodape.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
