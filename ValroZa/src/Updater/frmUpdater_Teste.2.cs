/*
 * Runs one updater package as a trial against a local copy of a database and shows what a real
 * update would do. Carregar must be called first: it stores the package number in myPacote and
 * fills the base combo, and Testar, Confirmar_Versao and Ver_Item all read that number. Testar
 * connects, then checks the environment and the version. It reads the signature and the items
 * through myPacotes and runs them under the session lock. It fills the grid and the summary label,
 * then saves the summary on the package, which sets Testou. Ver_Item opens the script of the
 * focused result row.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

using BriveVan.Componentes.Extensoes;
using BriveVan.Global;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using Util;

namespace ValroZa.Updater
{
    public class frmUpdater_Teste : XtraForm
    {
        /// <summary>
        /// Set only by Carregar. Until then it is zero, and that zero would reach Confirmar_Versao,
        /// Assinatura, Listar_Itens and Registrar_Teste.
        /// </summary>
        int myPacote;
        /// <summary>
        /// One instance serves every package call this form makes: listing items, counting packages
        /// between versions, recording the test and fetching an item's SQL.
        /// </summary>
        readonly clsUpdater_Pacotes myPacotes = new();

        /// <summary>
        /// True only after a test whose outcome was saved on the package.
        /// </summary>
        internal bool Testou { get; private set; } = false;

        private System.ComponentModel.IContainer components = null;

        #region Construtor

        /// <summary>
        /// Builds the designer controls first, because the icon and grid adjustments below act on
        /// them. Then wires the two events, once per form instance.
        /// </summary>
        public frmUpdater_Teste()
        {
            InitializeComponent();

            simpleButton_Testar.CALTARIX_Ajustar_Icone(CALTARIX.Resources.Icones_16.Ok);
            simpleButton_Fechar.CALTARIX_Ajustar_Icone(CALTARIX.Resources.Icones_16.Fechar);

            // These attributes are applied after InitializeComponent, so they come after the
            // designer's own grid options, such as ShowGroupPanel = false and AllowSort = false.
            var objExtGridView_Atributos = new ExtGridView.GridView_Atributos
            {
                Editavel = DevExpress.Utils.DefaultBoolean.True,
                Quebrar_Linha_Header = DevExpress.Utils.DefaultBoolean.False,
                Quebrar_Linha_Row = false,
                Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Linhas_Horizontais = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Verticais = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Rodape = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Checkbox_Selecao = false,
                Exibir_Foco_Na_Selecao = true,
                Exibir_Painel_Busca = false
            };

            gridView_Resultado.CALTARIX_Ajustar_UI(objExtGridView_Atributos);

            simpleButton_Testar.Click += (s, e) => Testar();
            // A double-click anywhere in the view triggers Ver_Item. It acts only when the focused
            // row is a result item.
            gridView_Resultado.DoubleClick += (s, e) => Ver_Item();
        }

        #endregion

        #region Metodos

        /// <summary>
        /// Call once before showing the form. The combo is never cleared, so each call appends the
        /// matching connections again.
        /// </summary>
        internal void Carregar(int iPacote)
        {
            myPacote = iPacote;
            Text = $"Pacotes do Updater - Testar o Pacote {iPacote}";

            // The BeginUpdate/EndUpdate pair batches the additions, so the list is refreshed once
            // after the loop.
            comboBoxEdit_Base.Properties.Items.BeginUpdate();
            // Only connections whose server is this machine are offered. The environment check in
            // Testar still applies.
            foreach (var objBase in clsUpdater.Ler_Bases())
            {
                // The server value is passed through Ler_Valor_Xml before the local check. The
                // whole clsDatabase is stored as the item, and Testar reads it back by type.
                if (clsUpdater.Servidor_Local(clsUpdater.Ler_Valor_Xml(objBase.Servidor)))
                    comboBoxEdit_Base.Properties.Items.Add(objBase);
            }
            comboBoxEdit_Base.Properties.Items.EndUpdate();

            // With no local connection the Testar button stays disabled, and the summary explains
            // how to register a copy.
            if (comboBoxEdit_Base.Properties.Items.Count > 0)
            {
                // Preselecting the first entry lets Testar run without a choice. Testar returns
                // silently whenever SelectedItem is not a clsDatabase.
                comboBoxEdit_Base.SelectedIndex = 0;
            }
            else
            {
                simpleButton_Testar.Enabled = false;
                labelControl_Resumo.Text = "Nenhuma conexão do databases.xml desta estação aponta para um SQL Server na própria máquina. Cadastre a cópia de teste em Editar Conexões, no RalviVo.";
            }
        }

        void Testar()
        {
            if (comboBoxEdit_Base.SelectedItem is not clsDatabase objDatabase) return;

            // A new clsUpdater is created on every click. The log handler below therefore starts
            // with an empty error list, and errors from earlier attempts never show up.
            var objUpdater = new clsUpdater();
            var listErros_Conexao = new List<string>();
            // Conectar reports failure through Conectado, and its reasons only arrive as log
            // events. They are collected here so the warning can show them.
            objUpdater.CALTARIX_Log += (s, e) =>
            {
                if (e.Tipo == eUpdater_Log_Tipo.Erro) listErros_Conexao.Add(e.Mensagem);
            };

            clsUpdater_Contexto objContexto;
            // The busy state is released in finally, so a throw from Conectar does not leave the
            // form stuck in it.
            this.CALTARIX_Trabalho_Iniciar();
            try
            {
                objContexto = objUpdater.Conectar(objDatabase, false);
            }
            finally
            {
                this.CALTARIX_Trabalho_Descansar();
            }

            // If no Erro log event arrived, the warning shows only the first line after the base
            // name.
            if (!objContexto.Conectado)
            {
                Mensagem.Exibir_Aviso($"Não foi possível conectar na base {objDatabase}.\n\n{string.Join("\n", listErros_Conexao)}", this);
                return;
            }
            // This is the guard that keeps the test off anything except a copy on this
            // workstation. The local-server filter in Carregar is not enough by itself.
            if (objContexto.Ambiente != eUpdater_Ambiente.Copia_Estacao)
            {
                Mensagem.Exibir_Aviso($"A base {objContexto.Banco} está classificada como \"{objContexto.Ambiente_Descricao}\". O teste só roda em cópia na estação, para nunca mexer em base de cliente.", this);
                return;
            }
            // A No answer, or closing the question, ends the click before anything is read from
            // the package.
            if (!Confirmar_Versao(objContexto)) return;

            List<clsUpdater_Teste_Item> listResultado;
            string sAssinatura;
            this.CALTARIX_Trabalho_Iniciar();
            try
            {
                // The signature is read before the items are listed and run, so the signature
                // recorded describes the package as it was tested.
                sAssinatura = clsUpdater_Pacotes.Assinatura(myPacote);
                var dtbItens = myPacotes.Listar_Itens(myPacote);
                // The session lock is held only while the scripts run, not while the items are
                // read.
                using (Sessao.clsBloqueio_Sessao.Operacao())
                {
                    // The order of the returned list is what Detalhar's indexes and the grid rows
                    // follow.
                    listResultado = objUpdater.Testar_Pacote(objContexto, dtbItens);
                }
            }
            catch (Exception ex)
            {
                // The busy state is released before the error dialog, because that dialog blocks.
                this.CALTARIX_Trabalho_Descansar();
                Mensagem.Exibir_Erro($"O teste não terminou. {ex.Message}", this);
                return;
            }
            // Together with the catch branch, the busy state is released exactly once on every
            // path after the second start.
            this.CALTARIX_Trabalho_Descansar();

            // The grid shows the results even if saving them on the package fails below.
            gridControl_Resultado.DataSource = listResultado;
            // The same summary string is shown in the label and passed to Registrar_Teste. The
            // saved text matches the label minus the Detalhar line.
            string sResumo = Resumir(objContexto, listResultado);
            labelControl_Resumo.Text = $"{Detalhar(listResultado)}\n{sResumo}. Tudo foi desfeito: a base está como antes do teste.";

            //Gravar não pode derrubar a tela: o resultado não fica guardado, mas ela continua aberta
            try
            {
                // Testou is only ever set to true, never back to false. One saved test keeps it
                // true even if a later click fails to save.
                myPacotes.Registrar_Teste(myPacote, sResumo, sAssinatura);
                // Testou becomes true only when the outcome was saved on the package. A test that
                // ran but was not saved leaves it false.
                Testou = true;
            }
            catch (clsUpdater_Pacote_Recusa ex)
            {
                Mensagem.Exibir_Aviso($"O teste rodou, mas o resultado não foi gravado no pacote. {ex.Message}", this);
            }
            catch (Exception ex)
            {
                Mensagem.Exibir_Erro($"O teste rodou, mas o resultado não foi gravado no pacote. {ex.Message}", this);
            }
        }

        /// <summary>
        /// Returns whether the test may run, asking only in one of three warning cases. With no
        /// version the test warns. With Versao_Atual 42 and myPacote 42 it warns that the scripts
        /// are rerunning. Below that, it warns only when Pacotes_Entre reports more than zero.
        /// </summary>
        bool Confirmar_Versao(clsUpdater_Contexto objContexto)
        {
            //Testar sobre base fora do ponto gera erro que a base do cliente não tem
            string sAviso = string.Empty;

            // With no update history the base's position is unknown, so the user must confirm.
            if (!objContexto.Versao_Atual.HasValue)
            {
                sAviso = $"A base {objContexto.Banco} não tem histórico de atualização (CALTARIX_Updates vazia): não dá para saber se os pacotes anteriores estão nela. O teste pode acusar erro que não existiria numa base em dia.";
            }
            else if (objContexto.Versao_Atual.Value >= myPacote)
            {
                sAviso = $"A base {objContexto.Banco} já está no pacote {objContexto.Versao_Atual.Value}, que inclui este. O teste roda os mesmos scripts de novo: serve para conferir se eles podem rodar duas vezes sem erro.";
            }
            else
            {
                // Only a gap of packages between the base's version and this one triggers a
                // warning. A base exactly one behind passes silently.
                int iPulados = myPacotes.Pacotes_Entre(objContexto.Versao_Atual.Value, myPacote);
                if (iPulados > 0)
                    sAviso = $"A base {objContexto.Banco} está no pacote {objContexto.Versao_Atual.Value}, e faltam {iPulados} pacote(s) antes deste. O teste pode acusar erro que não existiria numa base em dia. Para acertar a base, atualize-a pelo RalviVo.";
            }

            // Returns true without asking when there is nothing to warn about. Otherwise only an
            // explicit Yes continues.
            if (string.IsNullOrEmpty(sAviso)) return true;
            // Only DialogResult.Yes continues. Any other result returns false.
            return Mensagem.Exibir_Pergunta_Sim_Nao($"{sAviso}\n\nTestar assim mesmo?", this) == System.Windows.Forms.DialogResult.Yes;
        }

        /// <summary>
        /// Builds the summary that is shown and also saved on the package.
        /// </summary>
        static string Resumir(clsUpdater_Contexto objContexto, List<clsUpdater_Teste_Item> listResultado)
        {
            var listPartes = new List<string>();
            // This fixed order sets the order of the summary. A result text not in this list is
            // never counted.
            string[] arrTipos = ["OK", "ERRO", "ERRO IGNORADO", "PULADO", "NÃO TESTADO"];

            foreach (string sTipo in arrTipos)
            {
                // The comparison is exact and case-sensitive, so "ok" or "Erro" would not be
                // counted.
                int iTotal = listResultado.Count(x => x.Resultado == sTipo);
                // Types with zero items are left out. For example, 3 OK and 1 ERRO gives "3 ok, 1
                // erro".
                if (iTotal > 0) listPartes.Add($"{iTotal} {sTipo.ToLowerInvariant()}");
            }

            // If no type matched, the text ends right after the comma with nothing listed.
            return $"base {objContexto.Banco} em {objContexto.SQL_Servername}, {string.Join(", ", listPartes)}";
        }

        /// <summary>
        /// Says where a real update would stop, or that it would apply.
        /// </summary>
        static string Detalhar(List<clsUpdater_Teste_Item> listResultado)
        {
            // Only an unignored ERRO counts as a rollback point.
            int iRollback = listResultado.FindIndex(x => x.Resultado == "ERRO");
            // FindIndex returns -1 when the text is absent. With no "NÃO TESTADO", iAborto is -1,
            // and so is every search that finds only PULADO before it.
            int iNaoTestado = listResultado.FindIndex(x => x.Resultado == "NÃO TESTADO");
            // A real run aborts at the last item before the first "NÃO TESTADO" that was not
            // skipped. For example, [OK, ERRO IGNORADO, PULADO, NÃO TESTADO] gives iNaoTestado =
            // 3, and the backward search from index 2 lands on 1. When "NÃO TESTADO" is at index
            // 0, nothing ran before it, so there is no abort point.
            int iAborto = iNaoTestado > 0 ? listResultado.FindLastIndex(iNaoTestado - 1, x => x.Resultado != "PULADO") : -1;

            // The update stops at whichever comes first, the first ERRO or the abort point. -1
            // means neither happened.
            int iPara = new[] { iRollback, iAborto }.Where(x => x >= 0).DefaultIfEmpty(-1).Min();
            // An ERRO IGNORADO does not stop the run, so it only changes the wording.
            if (iPara < 0) return listResultado.Any(x => x.Resultado == "ERRO IGNORADO") ? "O updater aplicaria o pacote com ressalvas (erros marcados para ignorar)." : "O updater aplicaria o pacote sem erro.";

            // iPara is only ever an index found in listResultado, so this access stays in range.
            var objItem = listResultado[iPara];
            return $"O updater pararia no item {objItem.Ordem} (ID {objItem.ID}) e desfaria o pacote inteiro.";
        }

        void Ver_Item()
        {
            if (gridView_Resultado.GetFocusedRow() is not clsUpdater_Teste_Item objItem) return;

            // If the result item has no SQL text, the script is fetched by the item ID.
            string sScript = string.IsNullOrEmpty(objItem.SQL) ? myPacotes.Pegar_SQL(objItem.ID) : objItem.SQL;
            // The line number is added only when the result item carries one.
            string sTitulo = $"Item {objItem.Ordem} (ID {objItem.ID}) - {objItem.Resultado}" + (objItem.Linha.HasValue ? $", erro na linha {objItem.Linha}" : string.Empty);

            // The using disposes the script form after its modal ShowDialog returns. This form is
            // its owner.
            using var objForm = new frmUpdater_Script();
            objForm.Carregar_Texto(sTitulo, sScript);
            objForm.ShowDialog(this);
        }

        #endregion

        #region Designer

        /// <summary>
        /// Disposes the designer container when one exists, then lets the base form release its
        /// controls.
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
        /// Builds the layout: a top panel with the base choice and the Testar button, the result
        /// grid, and a footer with the summary and Fechar. The grid is added before the two docked
        /// panels. The panels then take the top and bottom edges, and the Fill grid takes what
        /// remains.
        /// </summary>
        private void InitializeComponent()
        {
            DevExpress.XtraGrid.GridFormatRule gridFormatRule_OK = new DevExpress.XtraGrid.GridFormatRule();
            DevExpress.XtraEditors.FormatConditionRuleExpression formatConditionRuleExpression_OK = new DevExpress.XtraEditors.FormatConditionRuleExpression();
            DevExpress.XtraGrid.GridFormatRule gridFormatRule_Erro = new DevExpress.XtraGrid.GridFormatRule();
            DevExpress.XtraEditors.FormatConditionRuleExpression formatConditionRuleExpression_Erro = new DevExpress.XtraEditors.FormatConditionRuleExpression();
            DevExpress.XtraGrid.GridFormatRule gridFormatRule_Ignorado = new DevExpress.XtraGrid.GridFormatRule();
            DevExpress.XtraEditors.FormatConditionRuleExpression formatConditionRuleExpression_Ignorado = new DevExpress.XtraEditors.FormatConditionRuleExpression();
            DevExpress.XtraGrid.GridFormatRule gridFormatRule_Aviso = new DevExpress.XtraGrid.GridFormatRule();
            DevExpress.XtraEditors.FormatConditionRuleExpression formatConditionRuleExpression_Aviso = new DevExpress.XtraEditors.FormatConditionRuleExpression();
            panelControl_Base = new DevExpress.XtraEditors.PanelControl();
            labelControl_Base = new DevExpress.XtraEditors.LabelControl();
            comboBoxEdit_Base = new DevExpress.XtraEditors.ComboBoxEdit();
            simpleButton_Testar = new DevExpress.XtraEditors.SimpleButton();
            gridControl_Resultado = new DevExpress.XtraGrid.GridControl();
            gridView_Resultado = new DevExpress.XtraGrid.Views.Grid.GridView();
            gridColumn_Ordem = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_ID = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Resultado = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Duracao = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Erro = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Linha = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Mensagem = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Aviso = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Trecho = new DevExpress.XtraGrid.Columns.GridColumn();
            panelControl_Rodape = new DevExpress.XtraEditors.PanelControl();
            labelControl_Resumo = new DevExpress.XtraEditors.LabelControl();
            simpleButton_Fechar = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(panelControl_Base)).BeginInit();
            panelControl_Base.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(comboBoxEdit_Base.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(gridControl_Resultado)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(gridView_Resultado)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(panelControl_Rodape)).BeginInit();
            panelControl_Rodape.SuspendLayout();
            SuspendLayout();
            // 
            // panelControl_Base
            // 
            panelControl_Base.Controls.Add(labelControl_Base);
            panelControl_Base.Controls.Add(comboBoxEdit_Base);
            panelControl_Base.Controls.Add(simpleButton_Testar);
            panelControl_Base.Dock = System.Windows.Forms.DockStyle.Top;
            panelControl_Base.Location = new System.Drawing.Point(0, 0);
            panelControl_Base.Name = "panelControl_Base";
            panelControl_Base.Size = new System.Drawing.Size(1000, 50);
            panelControl_Base.TabIndex = 0;
            // 
            // labelControl_Base
            // 
            labelControl_Base.Location = new System.Drawing.Point(12, 18);
            labelControl_Base.Name = "labelControl_Base";
            labelControl_Base.Size = new System.Drawing.Size(70, 13);
            labelControl_Base.TabIndex = 0;
            labelControl_Base.Text = "Base de teste:";
            // 
            // comboBoxEdit_Base
            // 
            comboBoxEdit_Base.Location = new System.Drawing.Point(95, 15);
            comboBoxEdit_Base.Name = "comboBoxEdit_Base";
            comboBoxEdit_Base.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            comboBoxEdit_Base.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            comboBoxEdit_Base.Size = new System.Drawing.Size(400, 20);
            comboBoxEdit_Base.TabIndex = 1;
            comboBoxEdit_Base.ToolTip = "Só as conexões desta estação cujo servidor é a própria máquina. O teste confere que a base é cópia na estação";
            // 
            // simpleButton_Testar
            // 
            simpleButton_Testar.Location = new System.Drawing.Point(505, 11);
            simpleButton_Testar.Name = "simpleButton_Testar";
            simpleButton_Testar.Size = new System.Drawing.Size(110, 28);
            simpleButton_Testar.TabIndex = 2;
            simpleButton_Testar.Text = "Testar";
            simpleButton_Testar.ToolTip = "Roda os itens na base escolhida, numa transação desfeita no fim: nada fica gravado";
            // 
            // gridControl_Resultado
            // 
            gridControl_Resultado.Dock = System.Windows.Forms.DockStyle.Fill;
            gridControl_Resultado.Location = new System.Drawing.Point(0, 50);
            gridControl_Resultado.MainView = gridView_Resultado;
            gridControl_Resultado.Name = "gridControl_Resultado";
            gridControl_Resultado.Size = new System.Drawing.Size(1000, 500);
            gridControl_Resultado.TabIndex = 0;
            gridControl_Resultado.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gridView_Resultado });
            // 
            // gridView_Resultado
            // 
            gridView_Resultado.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { gridColumn_Ordem, gridColumn_ID, gridColumn_Resultado, gridColumn_Duracao, gridColumn_Erro, gridColumn_Linha, gridColumn_Mensagem, gridColumn_Aviso, gridColumn_Trecho });
            gridFormatRule_OK.Column = gridColumn_Resultado;
            gridFormatRule_OK.ColumnApplyTo = gridColumn_Resultado;
            gridFormatRule_OK.Name = "Format_OK";
            formatConditionRuleExpression_OK.Expression = "[Resultado] = 'OK'";
            formatConditionRuleExpression_OK.PredefinedName = "Green Fill, Green Text";
            gridFormatRule_OK.Rule = formatConditionRuleExpression_OK;
            gridFormatRule_Erro.Column = gridColumn_Resultado;
            gridFormatRule_Erro.ColumnApplyTo = gridColumn_Resultado;
            gridFormatRule_Erro.Name = "Format_Erro";
            formatConditionRuleExpression_Erro.Expression = "[Resultado] = 'ERRO'";
            formatConditionRuleExpression_Erro.PredefinedName = "Red Fill, Red Text";
            gridFormatRule_Erro.Rule = formatConditionRuleExpression_Erro;
            gridFormatRule_Ignorado.Column = gridColumn_Resultado;
            gridFormatRule_Ignorado.ColumnApplyTo = gridColumn_Resultado;
            gridFormatRule_Ignorado.Name = "Format_Erro_Ignorado";
            formatConditionRuleExpression_Ignorado.Expression = "[Resultado] = 'ERRO IGNORADO'";
            formatConditionRuleExpression_Ignorado.PredefinedName = "Yellow Fill, Yellow Text";
            gridFormatRule_Ignorado.Rule = formatConditionRuleExpression_Ignorado;
            gridFormatRule_Aviso.Column = gridColumn_Aviso;
            gridFormatRule_Aviso.ColumnApplyTo = gridColumn_Aviso;
            gridFormatRule_Aviso.Name = "Format_Aviso";
            formatConditionRuleExpression_Aviso.Expression = "[Aviso] <> ''";
            formatConditionRuleExpression_Aviso.PredefinedName = "Yellow Fill, Yellow Text";
            gridFormatRule_Aviso.Rule = formatConditionRuleExpression_Aviso;
            gridView_Resultado.FormatRules.Add(gridFormatRule_OK);
            gridView_Resultado.FormatRules.Add(gridFormatRule_Erro);
            gridView_Resultado.FormatRules.Add(gridFormatRule_Ignorado);
            gridView_Resultado.FormatRules.Add(gridFormatRule_Aviso);
            gridView_Resultado.GridControl = gridControl_Resultado;
            gridView_Resultado.Name = "gridView_Resultado";
            gridView_Resultado.OptionsCustomization.AllowSort = false;
            gridView_Resultado.OptionsView.ShowGroupPanel = false;
            // 
            // gridColumn_Ordem
            // 
            gridColumn_Ordem.AppearanceCell.Options.UseTextOptions = true;
            gridColumn_Ordem.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn_Ordem.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn_Ordem.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn_Ordem.Caption = "Ordem";
            gridColumn_Ordem.FieldName = "Ordem";
            gridColumn_Ordem.Name = "gridColumn_Ordem";
            gridColumn_Ordem.OptionsColumn.FixedWidth = true;
            gridColumn_Ordem.Visible = true;
            gridColumn_Ordem.VisibleIndex = 0;
            gridColumn_Ordem.Width = 50;
            // 
            // gridColumn_ID
            // 
            gridColumn_ID.AppearanceCell.Options.UseTextOptions = true;
            gridColumn_ID.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn_ID.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn_ID.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn_ID.Caption = "ID";
            gridColumn_ID.FieldName = "ID";
            gridColumn_ID.Name = "gridColumn_ID";
            gridColumn_ID.OptionsColumn.FixedWidth = true;
            gridColumn_ID.Visible = true;
            gridColumn_ID.VisibleIndex = 1;
            gridColumn_ID.Width = 60;
            // 
            // gridColumn_Resultado
            // 
            gridColumn_Resultado.AppearanceCell.Options.UseTextOptions = true;
            gridColumn_Resultado.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn_Resultado.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn_Resultado.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn_Resultado.Caption = "Resultado";
            gridColumn_Resultado.FieldName = "Resultado";
            gridColumn_Resultado.Name = "gridColumn_Resultado";
            gridColumn_Resultado.OptionsColumn.FixedWidth = true;
            gridColumn_Resultado.Visible = true;
            gridColumn_Resultado.VisibleIndex = 2;
            gridColumn_Resultado.Width = 100;
            // 
            // gridColumn_Duracao
            // 
            gridColumn_Duracao.AppearanceCell.Options.UseTextOptions = true;
            gridColumn_Duracao.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn_Duracao.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn_Duracao.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn_Duracao.Caption = "Duração";
            gridColumn_Duracao.FieldName = "Duracao";
            gridColumn_Duracao.Name = "gridColumn_Duracao";
            gridColumn_Duracao.OptionsColumn.FixedWidth = true;
            gridColumn_Duracao.Visible = true;
            gridColumn_Duracao.VisibleIndex = 3;
            gridColumn_Duracao.Width = 65;
            // 
            // gridColumn_Erro
            // 
            gridColumn_Erro.AppearanceCell.Options.UseTextOptions = true;
            gridColumn_Erro.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn_Erro.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn_Erro.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn_Erro.Caption = "Erro";
            gridColumn_Erro.FieldName = "Erro";
            gridColumn_Erro.Name = "gridColumn_Erro";
            gridColumn_Erro.OptionsColumn.FixedWidth = true;
            gridColumn_Erro.Visible = true;
            gridColumn_Erro.VisibleIndex = 4;
            gridColumn_Erro.Width = 55;
            // 
            // gridColumn_Linha
            // 
            gridColumn_Linha.AppearanceCell.Options.UseTextOptions = true;
            gridColumn_Linha.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn_Linha.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn_Linha.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn_Linha.Caption = "Linha";
            gridColumn_Linha.FieldName = "Linha";
            gridColumn_Linha.Name = "gridColumn_Linha";
            gridColumn_Linha.OptionsColumn.FixedWidth = true;
            gridColumn_Linha.Visible = true;
            gridColumn_Linha.VisibleIndex = 5;
            gridColumn_Linha.Width = 50;
            // 
            // gridColumn_Mensagem
            // 
            gridColumn_Mensagem.Caption = "Mensagem";
            gridColumn_Mensagem.FieldName = "Mensagem";
            gridColumn_Mensagem.Name = "gridColumn_Mensagem";
            gridColumn_Mensagem.Visible = true;
            gridColumn_Mensagem.VisibleIndex = 6;
            gridColumn_Mensagem.Width = 330;
            // 
            // gridColumn_Aviso
            // 
            gridColumn_Aviso.Caption = "Aviso";
            gridColumn_Aviso.FieldName = "Aviso";
            gridColumn_Aviso.Name = "gridColumn_Aviso";
            gridColumn_Aviso.Visible = true;
            gridColumn_Aviso.VisibleIndex = 7;
            gridColumn_Aviso.Width = 200;
            // 
            // gridColumn_Trecho
            // 
            gridColumn_Trecho.Caption = "Trecho do SQL";
            gridColumn_Trecho.FieldName = "Trecho";
            gridColumn_Trecho.Name = "gridColumn_Trecho";
            gridColumn_Trecho.Visible = true;
            gridColumn_Trecho.VisibleIndex = 8;
            gridColumn_Trecho.Width = 250;
            // 
            // panelControl_Rodape
            // 
            panelControl_Rodape.Controls.Add(labelControl_Resumo);
            panelControl_Rodape.Controls.Add(simpleButton_Fechar);
            panelControl_Rodape.Dock = System.Windows.Forms.DockStyle.Bottom;
            panelControl_Rodape.Location = new System.Drawing.Point(0, 550);
            panelControl_Rodape.Name = "panelControl_Rodape";
            panelControl_Rodape.Size = new System.Drawing.Size(1000, 50);
            panelControl_Rodape.TabIndex = 2;
            // 
            // labelControl_Resumo
            // 
            labelControl_Resumo.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            labelControl_Resumo.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            labelControl_Resumo.Location = new System.Drawing.Point(12, 8);
            labelControl_Resumo.Name = "labelControl_Resumo";
            labelControl_Resumo.Size = new System.Drawing.Size(860, 34);
            labelControl_Resumo.TabIndex = 0;
            labelControl_Resumo.Text = "Escolha a base de teste e clique em Testar.";
            // 
            // simpleButton_Fechar
            // 
            simpleButton_Fechar.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            simpleButton_Fechar.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            simpleButton_Fechar.Location = new System.Drawing.Point(892, 11);
            simpleButton_Fechar.Name = "simpleButton_Fechar";
            simpleButton_Fechar.Size = new System.Drawing.Size(96, 28);
            simpleButton_Fechar.TabIndex = 1;
            simpleButton_Fechar.Text = "Fechar";
            // 
            // frmUpdater_Teste
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            CancelButton = simpleButton_Fechar;
            ClientSize = new System.Drawing.Size(1000, 600);
            Controls.Add(gridControl_Resultado);
            Controls.Add(panelControl_Rodape);
            Controls.Add(panelControl_Base);
            MinimizeBox = false;
            Name = "frmUpdater_Teste";
            ShowInTaskbar = false;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            Text = "Pacotes do Updater - Testar Pacote";
            ((System.ComponentModel.ISupportInitialize)(panelControl_Base)).EndInit();
            panelControl_Base.ResumeLayout(false);
            panelControl_Base.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(comboBoxEdit_Base.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(gridControl_Resultado)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(gridView_Resultado)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(panelControl_Rodape)).EndInit();
            panelControl_Rodape.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraEditors.PanelControl panelControl_Base;
        private DevExpress.XtraEditors.LabelControl labelControl_Base;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Base;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Testar;
        private DevExpress.XtraGrid.GridControl gridControl_Resultado;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Resultado;
        /// <summary>
        /// Each column's FieldName must match a property of clsUpdater_Teste_Item, because the grid
        /// is bound to a List of those items.
        /// </summary>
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
        private DevExpress.XtraEditors.LabelControl labelControl_Resumo;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Fechar;
    }
}
