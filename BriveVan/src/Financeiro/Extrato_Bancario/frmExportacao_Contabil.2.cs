/*
 * Drives a wizard-like form that exports cleared bank movements to an accounting file, keeping all
 * data and rules in the business object myExportacao and leaving only screen logic here. The
 * constructor stores the account and period, and OnLoad calls Carregar, which loads accounts,
 * parameters and saved configuration and then binds the grids. Conferir commits grid edits, offers
 * to save changed parameters, runs the check and fills the preview and the HTML panel.
 * Gerar_Arquivo first applies the open options group, then either goes to Gerar_Extrato for the
 * statement layout or re-runs Conferir, validates and writes the file. Every database call goes
 * through Executar, which attaches a new connection to myExportacao only for the length of that
 * call and detaches it afterwards.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using AtmosExportacaoContabil = BriveVan.Negocios.Financeiro.Extrato_Bancario.Exportacao_Contabil;

namespace BriveVan.Financeiro.Extrato_Bancario
{
    using Extensoes = BriveVan.Componentes.Extensoes;

    /// <summary>
    /// Exportação contábil das movimentações compensadas de uma conta bancária.
    /// Fluxo: o usuário marca as contas, confere o período, vê a conferência e a prévia
    /// dos lançamentos (com as pendências) e gera o arquivo no leiaute escolhido.
    /// </summary>
    public partial class frmExportacao_Contabil : XtraForm
    {
        // Layout salvo da prévia da exportação contábil
        private const string myLayout_Previa_ID = "5B1D7C2E-3A94-4F0B-9E61-8C2D4A7F1B53";

        // Cores menos carregadas para o texto HTML do painel
        private const string myHtml_Apoio = "#898781";
        /// <summary>
        /// Colour for the items that block generation in the panel built by Montar_Painel;
        /// myHtml_Apoio is used for the secondary, non-blocking text.
        /// </summary>
        private const string myHtml_Ruim = "#d03b3b";

        /// <summary>
        /// Fixed culture, so currency and number formats do not depend on the machine: with "C2",
        /// 1234.5 prints as "R$ 1.234,50".
        /// </summary>
        private static readonly System.Globalization.CultureInfo myCultura = new System.Globalization.CultureInfo("pt-BR");

        /// <summary>
        /// Business object shared by every action; its Conexao is set only while an operation runs
        /// inside Executar.
        /// </summary>
        private AtmosExportacaoContabil myExportacao;
        private int myConta_ID;
        /// <summary>
        /// Set to true after the first successful Conferir and never set back; it only decides
        /// whether Salvar_Parametros suggests checking again.
        /// </summary>
        private bool myConferido = false;
        /// <summary>
        /// One instance serves both Dominio layouts, so changing between them keeps the same
        /// control and only reloads it.
        /// </summary>
        private uscExportacao_Contabil_Opcoes_Dominio myOpcoes_Dominio = new uscExportacao_Contabil_Opcoes_Dominio();
        /// <summary>
        /// Options control that is in the panel now, or null while the information label is shown;
        /// its Aplicar writes the user's choices into myExportacao.
        /// </summary>
        private IExportacao_Contabil_Opcoes myOpcoes_Atual = null;

        // Texto mostrado no lugar das opções nos leiautes que não têm opções
        private LabelControl myInfo_Leiaute = new LabelControl
        {
            AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None,
            Dock = DockStyle.Fill,
            Padding = new Padding(4),
        };

        /// <summary>Informe a conta bancária e o período que apareceram em tela.</summary>
        public frmExportacao_Contabil(int iConta_ID, DateTime dData_Inicial, DateTime dData_Final)
        {
            myConta_ID = iConta_ID;
            // The business object is created before InitializeComponent, so it exists before any
            // control event can run.
            myExportacao = new AtmosExportacaoContabil(Util.Sessao.Sessao_Atual);

            // Must come before the date assignments below, because the date editors are created
            // here.
            InitializeComponent();

            // Keeps only the day part, so a time of day passed by the caller does not shift the
            // period.
            dateEdit_Data_Inicial.DateTime = dData_Inicial.Date;
            dateEdit_Data_Final.DateTime = dData_Final.Date;

            // Wires the grids and events before OnLoad, so Carregar finds the views already set
            // up.
            Inicializar_Componentes();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Evita abrir conexão/carregar dados em modo design
            if (Program.IsInDesignMode(this)) return;

            // Loads only at run time; the constructor does no database work.
            Carregar();
        }

        // ---------------------------------------------------------------
        #region Tela

        private void Inicializar_Componentes()
        {
            // Binds the form's process button to Gerar_Arquivo, so generating the file always
            // starts there.
            Extensoes.ExtXtraForm.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(this,
                Extensoes.ExtXtraForm.eTP_Des.Cancelar, Extensoes.ExtXtraForm.eTP_Conf.Processar, Gerar_Arquivo, true);
            Extensoes.ExtXtraForm.CALTARIX_Pegar_Botao_Confirmacao(this).Text = "Gerar Arquivo";

            // Contas e parâmetros: só as colunas de marcar e de códigos são editáveis
            Extensoes.ExtGridView.CALTARIX_Ajustar_UI(gridView_Contas, Atributos(true, false));
            // In the accounts grid only the check column can be edited; account names and
            // accounting codes are read-only.
            Extensoes.ExtGridView.CALTARIX_Definir_Campos_Editaveis(gridView_Contas, gridColumn_Contas_Exportar.FieldName);

            Extensoes.ExtGridView.CALTARIX_Ajustar_UI(gridView_Parametros, Atributos(true, false));
            Extensoes.ExtGridView.CALTARIX_Definir_Campos_Editaveis(gridView_Parametros,
                gridColumn_Parametros_Conta.FieldName, gridColumn_Parametros_Historico.FieldName);
            // Sorting is turned off so the parameter rows stay in the order supplied by
            // myExportacao.Parametros.
            gridView_Parametros.OptionsCustomization.AllowSort = false;
            // Linha sem chave de conta não deixa digitar a conta contábil
            gridView_Parametros.ShowingEditor += (s, e) =>
            {
                // Reads the Chave_Conta field of the focused row; an empty value, including a
                // DBNull, which ToString turns into an empty string, blocks editing the
                // accounting-account cell.
                if (gridView_Parametros.FocusedColumn == gridColumn_Parametros_Conta
                    && gridView_Parametros.GetFocusedRowCellValue("Chave_Conta")?.ToString() == string.Empty)
                {
                    e.Cancel = true;
                }
            };

            // Prévia dos lançamentos
            Extensoes.ExtGridView.CALTARIX_Ajustar_UI(gridView_Partidas, Atributos(false, true));
            gridView_Partidas.RowStyle += (s, e) =>
            {
                // Negative handles are not data rows, so they have no Pendência value to read.
                if (e.RowHandle < 0) return;
                if (!string.IsNullOrEmpty(gridView_Partidas.GetRowCellValue(e.RowHandle,
                    gridColumn_Partidas_Pendencia.FieldName)?.ToString()))
                {
                    // Tints any row with a non-empty pending reason using the skin's danger colour
                    // at alpha 70; HighPriority lets this win over the zebra striping set by
                    // Atributos.
                    e.Appearance.BackColor = System.Drawing.Color.FromArgb(70,
                        DevExpress.LookAndFeel.DXSkinColors.FillColors.Danger);
                    e.HighPriority = true;
                }
            };

            // Links the toolbar to the preview grid and shows only the columns, export and print
            // buttons.
            caltarixOpcoesGridView_Previa.CALTARIX_GridView_Controlado = gridView_Partidas;
            caltarixOpcoesGridView_Previa.CALTARIX_Exibir_Botao_Colunas = true;
            caltarixOpcoesGridView_Previa.CALTARIX_Exibir_Botao_Desmarcar = false;
            caltarixOpcoesGridView_Previa.CALTARIX_Exibir_Botao_Editar = false;
            caltarixOpcoesGridView_Previa.CALTARIX_Exibir_Botao_Expandir = false;
            caltarixOpcoesGridView_Previa.CALTARIX_Exibir_Botao_Exportar = true;
            caltarixOpcoesGridView_Previa.CALTARIX_Exibir_Botao_Imprimir = true;
            caltarixOpcoesGridView_Previa.CALTARIX_Exibir_Botao_Marcar = false;
            caltarixOpcoesGridView_Previa.CALTARIX_Exibir_Botao_Processar = false;
            caltarixOpcoesGridView_Previa.CALTARIX_Exibir_Botao_Recolher = false;
            // Saved preview layouts are loaded per logged-in user under the fixed layout ID.
            caltarixOpcoesGridView_Previa.CALTARIX_Carregar_Layouts(new Guid(myLayout_Previa_ID), Util.Logon.Usuario_Logado);

            // The true/false result of Conferir is not needed when the button is clicked directly.
            simpleButton_Conferir.Click += (s, e) => Conferir();

            // Texto dos leiautes sem opções
            myInfo_Leiaute.Appearance.Options.UseTextOptions = true;
            myInfo_Leiaute.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            myInfo_Leiaute.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;

            // These two controls are not in the designer's components container and may be out of
            // the panel, so they are disposed here by hand.
            Disposed += (s, e) =>
            {
                myOpcoes_Dominio.Dispose();
                myInfo_Leiaute.Dispose();
            };

            // Leiaute
            imageComboBoxEdit_Leiaute.Properties.TextEditStyle = TextEditStyles.HideTextEditor;
            // Each item shows the pair's Value as its text and stores the Key as its edit value,
            // which Leiaute_Escolhido then expects to be an eLeiaute.
            foreach (var leiaute in AtmosExportacaoContabil.Leiautes())
                imageComboBoxEdit_Leiaute.Properties.Items.Add(
                    new ImageComboBoxItem(leiaute.Value, leiaute.Key, -1));

            simpleButton_Salvar_Parametros.Click += (s, e) => Salvar_Parametros();

            // Starting hint; Conferir replaces it with the text built by Montar_Painel.
            labelControl_Painel.Text = "<color=" + myHtml_Apoio + ">"
                + "Marque as contas, confira o período e clique em Conferir.</color>";

            FormClosing += (s, e) =>
            {
                // Commits the cell being edited first, so Parametros_Alterados also sees an edit
                // that has not left the cell yet.
                gridView_Parametros.CloseEditor();
                gridView_Parametros.UpdateCurrentRow();
                if (!myExportacao.Parametros_Alterados()) return;

                // Any answer other than Yes cancels the close, which keeps unsaved codes on
                // screen.
                if (Util.Mensagem.Exibir_Pergunta_Sim_Nao(
                    "Há alterações nas contas e históricos contábeis que não foram gravadas. Sair sem gravar?",
                    this) != DialogResult.Yes)
                    e.Cancel = true;
            };
        }

        /// <summary>Leiaute escolhido no combo (o valor guardado no item).</summary>
        private AtmosExportacaoContabil.eLeiaute Leiaute_Escolhido()
        {
            // Falls back to Dominio_Fixo when the combo is empty or holds anything that is not an
            // eLeiaute, for example before Carregar sets it.
            return imageComboBoxEdit_Leiaute.EditValue is AtmosExportacaoContabil.eLeiaute leiaute
                ? leiaute : AtmosExportacaoContabil.eLeiaute.Dominio_Fixo;
        }

        /// <summary>Mostra o grupo de opções do leiaute escolhido (ou um aviso nos que não têm opções).</summary>
        private void Mostrar_Opcoes()
        {
            // Aplica as opções do grupo que estava aberto antes de trocar
            if (myOpcoes_Atual != null) myOpcoes_Atual.Aplicar(myExportacao);

            var Leiaute = Leiaute_Escolhido();
            IExportacao_Contabil_Opcoes opcoes = null;
            // Only the two Dominio layouts have an options control; every other layout falls
            // through with opcoes null and shows the information label.
            switch (Leiaute)
            {
                case AtmosExportacaoContabil.eLeiaute.Dominio_Fixo:
                case AtmosExportacaoContabil.eLeiaute.Dominio_Separador:
                    opcoes = myOpcoes_Dominio;
                    break;
            }

            Control conteudo = opcoes != null ? (Control)opcoes : myInfo_Leiaute;
            // The panel is cleared and refilled only when the content really changes; clearing it
            // removes the old control without disposing it, which is why both are disposed in the
            // Disposed handler.
            if (!panelControl_Opcoes.Controls.Contains(conteudo))
            {
                panelControl_Opcoes.Controls.Clear();
                panelControl_Opcoes.Controls.Add(conteudo);
            }

            // The shared options control receives the chosen layout on every call, so it reloads
            // even when the control itself did not change.
            if (opcoes != null) opcoes.Carregar(myExportacao, Leiaute);
            else myInfo_Leiaute.Text = Texto_Leiaute_Sem_Opcoes(Leiaute);

            myOpcoes_Atual = opcoes;
        }

        private static string Texto_Leiaute_Sem_Opcoes(AtmosExportacaoContabil.eLeiaute Leiaute)
        {
            // Reached only for layouts with no options control; the statement layout has its own
            // text and every other one gets the generic text below.
            if (Leiaute == AtmosExportacaoContabil.eLeiaute.OFX)
                return "Um arquivo OFX por conta marcada, com os movimentos compensados do período "
                    + "como o banco mostra, inclusive tarifas e lançamentos avulsos, e o saldo no fim do "
                    + "período. Não leva conta contábil: o contador classifica os lançamentos no sistema dele. "
                    + "As pendências de conta contábil não impedem este arquivo.";

            return "Uma linha por lançamento, no padrão público da Alterdata (Importação "
                + "Personalizada – Texto). Serve também aos leiautes configuráveis de outros "
                + "sistemas, como Contmatic e Questor, onde o contador indica a coluna de "
                + "cada campo. Data do lançamento: a do movimento no banco.";
        }

        /// <summary>Atributos comuns do grid da conferência e da prévia.</summary>
        private static Extensoes.ExtGridView.GridView_Atributos Atributos(bool bEditavel, bool bRodape)
        {
            // One attribute set for all three grids: the accounts and parameters grids pass
            // editable and no footer, while the preview grid passes read-only with a footer for
            // the count and sum summaries set in the designer.
            return new Extensoes.ExtGridView.GridView_Atributos()
            {
                Editavel = bEditavel ? DevExpress.Utils.DefaultBoolean.True : DevExpress.Utils.DefaultBoolean.False,
                Quebrar_Linha_Header = DevExpress.Utils.DefaultBoolean.True,
                Quebrar_Linha_Row = false,
                Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Horizontais = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Verticais = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Rodape = bRodape ? DevExpress.Utils.DefaultBoolean.True : DevExpress.Utils.DefaultBoolean.False,
                Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Checkbox_Selecao = false,
                Exibir_Foco_Na_Selecao = true,
                Exibir_Painel_Busca = false,
                Permitir_Filtrar_Coluna = true,
            };
        }
        #endregion

        // ---------------------------------------------------------------
        #region Ações

        private void Carregar()
        {
            // The three loads are chained with ??, so each one runs only while the one before
            // returned null, and the first error stops the chain and is reported.
            var blnOk = Executar(() =>
            {
                Exception objErro = myExportacao.Carregar_Contas(myConta_ID);
                objErro = objErro ?? myExportacao.Carregar_Parametros();
                return objErro ?? myExportacao.Carregar_Configuracao();
            }, false);
            // On failure the grids stay unbound and the layout-change handler is never attached.
            if (!blnOk) return;

            gridControl_Contas.DataSource = myExportacao.Contas;
            gridControl_Parametros.DataSource = myExportacao.Parametros;
            // The saved layout is set before the EditValueChanged handler is attached, so
            // Mostrar_Opcoes runs once, on the next line, and not twice.
            imageComboBoxEdit_Leiaute.EditValue = myExportacao.Leiaute;
            Mostrar_Opcoes();
            imageComboBoxEdit_Leiaute.EditValueChanged += (s, e) => Mostrar_Opcoes();

            // Foca a conta que apareceu em tela
            int iLinha = gridView_Contas.LocateByValue(
                gridColumn_Contas_Conta.FieldName, myConta_ID);
            // LocateByValue gives a negative handle when the account is not in the list; in that
            // case the focus is left as it is.
            if (iLinha >= 0) gridView_Contas.FocusedRowHandle = iLinha;
        }

        /// <summary>
        /// Returns true only when the check ran and the preview was refreshed; Gerar_Arquivo stops
        /// on false.
        /// </summary>
        private bool Conferir()
        {
            // Commits pending edits in both grids so export marks and parameter codes reach their
            // DataTables before they are read.
            gridView_Contas.CloseEditor();
            gridView_Contas.UpdateCurrentRow();
            gridView_Parametros.CloseEditor();
            gridView_Parametros.UpdateCurrentRow();

            // A conferência lê o que está gravado, então oferece salvar antes
            if (myExportacao.Parametros_Alterados())
            {
                if (Util.Mensagem.Exibir_Pergunta_Sim_Nao("Há alterações nas contas e históricos contábeis "
                    + "que ainda não foram gravadas, e a conferência usa o que está gravado. Gravar agora e conferir?",
                    this) != DialogResult.Yes) return false;
                // The form's Name is passed on when saving; if saving fails, the check does not
                // run.
                if (!Executar(() => myExportacao.Gravar_Parametros(Name), true)) return false;
            }

            DateTime? dInicial = dateEdit_Data_Inicial.EditValue == null ? (DateTime?)null : dateEdit_Data_Inicial.DateTime;
            DateTime? dFinal = dateEdit_Data_Final.EditValue == null ? (DateTime?)null : dateEdit_Data_Final.DateTime;

            // An empty date editor reaches myExportacao.Conferir as DateTime.MinValue.
            if (!Executar(() => myExportacao.Conferir(dInicial ?? DateTime.MinValue, dFinal ?? DateTime.MinValue), true))
                return false;

            myConferido = true;
            gridControl_Partidas.DataSource = myExportacao.Partidas;
            labelControl_Painel.Text = Montar_Painel();
            // Brings the preview tab forward so the refreshed entries are visible.
            tabbedControlGroup_Detalhe.SelectedTabPage = layoutControlGroup_Previa;
            return true;
        }

        private void Gerar_Arquivo()
        {
            // Options are applied here as well because Mostrar_Opcoes applies them only when the
            // layout changes, so edits made under the current layout would otherwise be missed.
            if (myOpcoes_Atual != null) myOpcoes_Atual.Aplicar(myExportacao);

            var Leiaute = Leiaute_Escolhido();

            // OFX é por conta: um arquivo por conta na pasta escolhida, sem passar pela conferência.
            if (AtmosExportacaoContabil.Eh_Extrato(Leiaute))
            {
                // The statement path skips Conferir and the preview; it validates and asks for a
                // folder by itself.
                Gerar_Extrato();
                return;
            }

            // The check runs again on every generation, so the file uses fresh entries; declining
            // to save changed parameters stops the generation here.
            if (!Conferir()) return;

            // Pendências impedem a geração: mostra o aviso, sem erros técnicos.
            var listaPendencias = myExportacao.Validar_Geracao(Leiaute);
            // Validar_Geracao returns readable messages; any message at all blocks the file.
            if (listaPendencias.Count > 0)
            {
                Util.Mensagem.Exibir_Aviso("O arquivo não pode ser gerado:\r\n\r\n" + string.Join("\r\n", listaPendencias), this);
                return;
            }

            string sArquivo;
            using (var saveFileDialog = new SaveFileDialog())
            {
                saveFileDialog.Title = "Onde gravar o arquivo para a contabilidade";
                saveFileDialog.Filter = "Arquivo texto (*.txt)|*.txt|Todos os arquivos (*.*)|*.*";
                // The business object suggests the file name, and OverwritePrompt asks before
                // replacing an existing file.
                saveFileDialog.FileName = myExportacao.Nome_Arquivo_Sugerido(Leiaute);
                saveFileDialog.OverwritePrompt = true;

                // Cancelling the dialog leaves without writing anything.
                if (saveFileDialog.ShowDialog(this) != DialogResult.OK) return;

                sArquivo = saveFileDialog.FileName;
            }

            if (!Executar(() => myExportacao.Gerar(Leiaute, sArquivo, Name), true)) return;

            decimal dTotal = 0;
            // The total is added up again from the preview rows: values of 100.00 and 250.50 give
            // R$ 350,50 in the message.
            foreach (DataRow objLinha in myExportacao.Partidas.Rows) dTotal += Convert.ToDecimal(objLinha["GridCol_Valor"]);

            Util.Mensagem.Exibir_Aviso($"Arquivo gerado: {sArquivo}\r\n\r\n"
                + $"{myExportacao.Partidas.Rows.Count} lançamento(s) de {myExportacao.Movimentos} movimento(s), somando {dTotal.ToString("C2", myCultura)}.",
                this);
        }

        /// <summary>OFX do extrato: um arquivo por conta marcada na pasta escolhida.</summary>
        private void Gerar_Extrato()
        {
            // Grava no DataTable a edição em curso antes de gerar os arquivos.
            gridView_Contas.CloseEditor();
            gridView_Contas.UpdateCurrentRow();

            // The statement layout is validated here, as Gerar_Arquivo does not run Conferir on
            // this path.
            var listaPendencias = myExportacao.Validar_Geracao(AtmosExportacaoContabil.eLeiaute.OFX);
            if (listaPendencias.Count > 0)
            {
                Util.Mensagem.Exibir_Aviso("O arquivo não pode ser gerado:\r\n\r\n"
                    + string.Join("\r\n", listaPendencias), this);
                return;
            }
            // Unlike Conferir, this path requires both dates before it opens the folder dialog.
            if (dateEdit_Data_Inicial.EditValue == null || dateEdit_Data_Final.EditValue == null)
            {
                Util.Mensagem.Exibir_Aviso("Informe o período da exportação.", this);
                return;
            }

            string sPasta;
            using (var folderBrowserDialog = new FolderBrowserDialog())
            {
                folderBrowserDialog.Description = "Pasta onde gravar os arquivos OFX (um por conta)";
                folderBrowserDialog.ShowNewFolderButton = true;
                if (folderBrowserDialog.ShowDialog(this) != DialogResult.OK) return;
                sPasta = folderBrowserDialog.SelectedPath;
            }

            // Only the day part is passed to the statement export.
            DateTime dInicial = dateEdit_Data_Inicial.DateTime.Date;
            DateTime dFinal = dateEdit_Data_Final.DateTime.Date;

            // Arquivos_Gerados holds full paths; the message below shows only the file names,
            // through Path.GetFileName.
            if (!Executar(() => myExportacao.Gerar_Extrato(sPasta, dInicial, dFinal, Name), true)) return;

            Util.Mensagem.Exibir_Aviso(
                $"{myExportacao.Arquivos_Gerados.Count} arquivo(s) OFX gerado(s) em {sPasta}:\r\n\r\n"
                + string.Join("\r\n", myExportacao.Arquivos_Gerados.ConvertAll(a => System.IO.Path.GetFileName(a))),
                this);
        }

        /// <summary>O que o usuário precisa saber antes de gerar o arquivo.</summary>
        private string Montar_Painel()
        {
            // Builds markup for labelControl_Painel, whose AllowHtmlString is set in the designer,
            // so the b, i, color and br tags are drawn as formatting.
            var objTexto = new System.Text.StringBuilder();

            objTexto.Append($"<b>{myExportacao.Data_Inicial:dd/MM/yyyy} a {myExportacao.Data_Final:dd/MM/yyyy}</b> – ");
            objTexto.Append($"{myExportacao.Movimentos} movimento(s) compensado(s), "
                + $"{myExportacao.Partidas.Rows.Count} lançamento(s)<br>");
            // Each summary tuple is label, count and amount; an amount of 1234.5 prints as
            // "1.234,50".
            foreach (var objResumo in myExportacao.Resumo_Por_Tipo())
                objTexto.Append($"{objResumo.Item1}: {objResumo.Item2} – {objResumo.Item3.ToString("N2", myCultura)}<br>");

            // The blocking section appears only when accounts without an accounting account or
            // pending items exist.
            if (myExportacao.Contas_Sem_Conta_Contabil.Count > 0 || myExportacao.Pendencias.Count > 0)
            {
                objTexto.Append("<br><color=" + myHtml_Ruim + "><b>O arquivo não pode ser gerado enquanto houver:</b></color><br>");

                foreach (string sConta in myExportacao.Contas_Sem_Conta_Contabil)
                    objTexto.Append("<color=" + myHtml_Ruim + ">• Conta sem conta contábil no cadastro: " + Html(sConta) + "</color><br>");

                // Pendências de parâmetro de conta bancária já aparecem aqui acima.
                foreach (var objPendencia in myExportacao.Pendencias)
                {
                    if (objPendencia.Key.StartsWith("Conta bancária")) continue;
                    // Value is the number of entries that share this pending reason.
                    objTexto.Append($"<color={myHtml_Ruim}>• {Html(objPendencia.Key)}: {objPendencia.Value} lançamento(s)</color><br>");
                }

                // O caso por caso fica na prévia; não montar a lista aqui mantém o painel curto.
                objTexto.Append("<color=" + myHtml_Apoio + ">A coluna Pendência da prévia mostra cada lançamento. "
                    + "Conta de parâmetro se corrige na aba Contas e históricos contábeis.</color><br>");
            }

            // Entries sent to the default account do not block generation; they are only reported.
            if (myExportacao.Partidas_Conta_Padrao > 0)
                objTexto.Append($"<br>{myExportacao.Partidas_Conta_Padrao} lançamento(s) foram para a conta padrão dos "
                    + "parâmetros, porque o título não tem conta contábil pelo plano de contas nem pelo fornecedor "
                    + "ou cliente.<br>");

            if (myExportacao.Partidas_Sem_Historico > 0)
                objTexto.Append($"<color={myHtml_Apoio}>{myExportacao.Partidas_Sem_Historico} lançamento(s) "
                    + "sem código de histórico.</color><br>");

            // Loose entries are listed as left out of the file, with their count and total.
            if (myExportacao.Avulsos_Quantidade > 0)
            {
                objTexto.Append("<br><b>Lançamentos avulsos não entram no arquivo.</b> ");
                objTexto.Append("Tarifas bancárias, lançamentos manuais e outros movimentos que não vieram do pagamento "
                    + "ou recebimento de um título ficam de fora. É o plano de contas do título que diz em qual conta "
                    + "da contabilidade o valor deve ser lançado; sem título, não há como saber. "
                    + "Esses lançamentos precisam ser feitos direto no sistema da contabilidade.<br>");
                objTexto.Append($"<i>Neste período: {myExportacao.Avulsos_Quantidade} lançamento(s) avulso(s), "
                    + $"somando {myExportacao.Avulsos_Valor.ToString("C2", myCultura)}, ficaram de fora.</i>");
            }

            return objTexto.ToString();
        }

        private static string Html(string sTexto)
        {
            // Escapes only angle brackets, so a name is not read as a formatting tag: "A<B>"
            // becomes "A&lt;B&gt;"; null gives an empty string.
            return (sTexto ?? string.Empty).Replace("<", "&lt;").Replace(">", "&gt;");
        }

        private void Salvar_Parametros()
        {
            gridView_Parametros.CloseEditor();
            gridView_Parametros.UpdateCurrentRow();

            // With nothing changed it only shows a notice and opens no connection.
            if (!myExportacao.Parametros_Alterados())
            {
                Util.Mensagem.Exibir_Aviso("Nenhuma alteração para gravar nas contas e históricos contábeis.", this);
                return;
            }

            if (!Executar(() => myExportacao.Gravar_Parametros(this.Name), true)) return;

            // Redraws the parameter grid after saving, so it shows the data as it is now held in
            // the table.
            gridControl_Parametros.RefreshDataSource();

            // The hint to check again appears only if a preview already exists.
            string sComplemento = myConferido ? " Clique em Conferir para refazer a prévia com os valores novos." : string.Empty;
            Util.Mensagem.Exibir_Aviso("Contas e históricos contábeis gravados." + sComplemento, this);
        }
        #endregion

        // ------------------------------------------------------------------------
        // Executa a operação de banco: mostra o trabalho, abre uma conexão nova para a
        // exportação, fecha tudo ao final e mostra o erro, se houver.
        // Retorna false quando não deu certo.
        private bool Executar(Func<Exception> fOperacao, bool bFlyout)
        {
            Exception objErro = null;
            CALTARIX.ConexaoSqlClient objConexao = null;
            try
            {
                // The busy indicator starts before the connection is created and is stopped in
                // finally, whatever the outcome.
                Util.Trabalho.Iniciar(true);
                objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
                // The connection is handed to myExportacao only for this call, because the
                // business methods read it from the Conexao property.
                myExportacao.Conexao = objConexao;

                // The operation can report a failure by returning an Exception or by throwing one;
                // both end up in objErro.
                objErro = fOperacao();
            }
            catch (Exception exErro)
            {
                objErro = exErro;
            }
            finally
            {
                Util.Trabalho.Descansar();
                // Closes the connection only if it is still open, then detaches it, so
                // myExportacao holds no connection between actions.
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open) objConexao.Fechar();
                myExportacao.Conexao = null;
            }

            if (objErro != null)
            {
                // With bFlyout the error is shown by Processar_Erro_Flyout against this form;
                // otherwise Processar_Erro is called with no owner.
                if (bFlyout) Util.Erros.Processar_Erro_Flyout(objErro, this);
                else Util.Erros.Processar_Erro(objErro, null);
                return false;
            }
            return true;
        }
    }
}
