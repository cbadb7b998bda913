/*
 * Lets the user tick bank accounts and a period, builds accounting entries for them through one
 * Exportacao_Contabil object, and writes either a text file in the chosen layout or one OFX file
 * per ticked account. Carregar fills that object with accounts, parameters and configuration and
 * binds the grids to its data. Conferir saves any pending parameter edits, rebuilds the entries,
 * and shows them in the preview and in the HTML summary panel. Gerar_Arquivo runs from the confirm
 * button and splits into the OFX path or the text path. Every database call goes through
 * _Executar, which lends myExportacao a fresh connection for that call only. The options area
 * swaps between a shared options control and a help label as the layout changes.
 */
using BriveVan.Componentes;
using BriveVan.Componentes.Extensoes;
using BriveVan.Negocios.Financeiro.Extrato_Bancario;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraLayout;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace BriveVan.Financeiro.Extrato_Bancario
{
    /// <summary>
    /// Exportação Contábil: monta os lançamentos dos movimentos das contas bancárias marcadas no período,
    /// mostra a conferência e a prévia e gera o arquivo para a contabilidade ou os extratos OFX por conta
    /// </summary>
    public class frmExportacao_Contabil : XtraForm
    {
        /// <summary>
        /// Colour for secondary notes, put inside &lt;color=&gt; tags in the summary panel's HTML
        /// text.
        /// </summary>
        private const string myHtml_Apoio = "#898781";
        /// <summary>
        /// Colour for the panel lines that list what blocks generation.
        /// </summary>
        private const string myHtml_Ruim = "#d03b3b";

        /// <summary>
        /// Holds the accounts, parameters, built entries and summary counts. Each grid binds to its
        /// data, and each load, check, save or generate step is a call on it.
        /// </summary>
        private Exportacao_Contabil myExportacao;
        /// <summary>
        /// The account the form was opened from; Carregar_Contas receives it, and Carregar focuses
        /// its row.
        /// </summary>
        private int myConta_ID;
        /// <summary>
        /// Becomes true after the first successful check. It is never reset.
        /// </summary>
        private bool myConferido;
        /// <summary>
        /// The options control now on screen, or null. Aplicar on it copies the user's choices into
        /// myExportacao.
        /// </summary>
        private IExportacao_Contabil_Opcoes myOpcoes_Atual;

        /// <summary>
        /// Takes the starting account and period. No database access happens here; loading waits
        /// for OnLoad.
        /// </summary>
        public frmExportacao_Contabil(int iConta_ID, DateTime dData_Inicial, DateTime dData_Final)
        {
            myConta_ID = iConta_ID;
            // Built from the current session with no connection. _Executar sets one only for the
            // length of each operation.
            myExportacao = new Exportacao_Contabil(Util.Sessao.Sessao_Atual);
            // InitializeComponent must run before the date editors are set and before
            // Inicializar_Componentes touches the grids.
            InitializeComponent();
            // .Date drops any time of day the caller passed.
            dateEdit_Data_Inicial.DateTime = dData_Inicial.Date;
            dateEdit_Data_Final.DateTime = dData_Final.Date;
            // Wires grids, buttons and handlers. The layout box gets its change handler later, in
            // Carregar.
            Inicializar_Componentes();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Skips database access when the form is opened in the designer.
            if (Program.IsInDesignMode(this))
                return;
            // Loads accounts, parameters and configuration, then binds the grids.
            Carregar();
        }

        #region " Inicialização "

        /// <summary>
        /// Ajusta os grids, o leiaute e o Gerar Arquivo
        /// </summary>
        private void Inicializar_Componentes()
        {
            // Hands Gerar_Arquivo to the shared form setup as the confirmation action, so the
            // form's confirm button generates the file.
            ExtXtraForm.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(this, ExtXtraForm.eTP_Des.Chamada, ExtXtraForm.eTP_Conf.Processar, Gerar_Arquivo, true);
            ExtXtraForm.CALTARIX_Pegar_Botao_Confirmacao(this).Text = "Gerar Arquivo";

            // The whole view is editable, but only the Exportar tick may change. Account names and
            // ledger codes stay read-only.
            ExtGridView.CALTARIX_Ajustar_UI(gridView_Contas, Atributos(true, false));
            ExtGridView.CALTARIX_Definir_Campos_Editaveis(gridView_Contas, "GridCol_Exportar");

            // In the parameters grid only the ledger account and history code columns accept
            // input. Caso and Explicacao stay read-only.
            ExtGridView.CALTARIX_Ajustar_UI(gridView_Parametros, Atributos(true, false));
            ExtGridView.CALTARIX_Definir_Campos_Editaveis(gridView_Parametros, "GridCol_Conta", "GridCol_Historico");
            // Sorting is off so the parameter rows stay in their data order.
            gridView_Parametros.OptionsCustomization.AllowSort = false;
            // a linha sem chave de conta não deixa digitar a conta contábil
            gridView_Parametros.ShowingEditor += (s, e) =>
            {
                // DBNull.ToString() is also empty, so a null key in the data blocks editing too. A
                // null from GetFocusedRowCellValue does not match, and the editor opens.
                if (gridView_Parametros.FocusedColumn == gridColumn_Parametros_Conta && gridView_Parametros.GetFocusedRowCellValue("Chave_Conta")?.ToString() == string.Empty)
                    e.Cancel = true;
            };

            // The preview is read-only and shows its footer, where the designer puts a count on
            // Lote and a sum on Valor.
            ExtGridView.CALTARIX_Ajustar_UI(gridView_Partidas, Atributos(false, true));
            // Painting reads the Pendencia cell of each data row, so a row whose pendency text is
            // empty keeps the normal zebra look.
            gridView_Partidas.RowStyle += (s, e) =>
            {
                // Negative handles are not data rows, so there is no pendency value to read.
                if (e.RowHandle < 0)
                    return;
                // Any non-empty pendency paints the row in the skin's danger colour at alpha 70.
                // HighPriority lets it win over the zebra and focus appearances.
                if (!string.IsNullOrEmpty(gridView_Partidas.GetRowCellValue(e.RowHandle, "GridCol_Pendencia")?.ToString()))
                {
                    e.Appearance.BackColor = Color.FromArgb(70, DevExpress.LookAndFeel.DXSkinColors.FillColors.Danger);
                    e.HighPriority = true;
                }
            };

            // Set here, after InitializeComponent, because the designer code assigns null to the
            // controlled view.
            caltarixOpcoesGridView_Previa.CALTARIX_GridView_Controlado = gridView_Partidas;
            // The preview toolbar keeps only the column chooser, export and print. Marking,
            // editing, expanding, collapsing and processing are hidden because the grid is
            // read-only.
            caltarixOpcoesGridView_Previa.CALTARIX_Exibir_Botao_Colunas = true;
            caltarixOpcoesGridView_Previa.CALTARIX_Exibir_Botao_Desmarcar = false;
            caltarixOpcoesGridView_Previa.CALTARIX_Exibir_Botao_Editar = false;
            caltarixOpcoesGridView_Previa.CALTARIX_Exibir_Botao_Expandir = false;
            caltarixOpcoesGridView_Previa.CALTARIX_Exibir_Botao_Exportar = true;
            caltarixOpcoesGridView_Previa.CALTARIX_Exibir_Botao_Imprimir = true;
            caltarixOpcoesGridView_Previa.CALTARIX_Exibir_Botao_Marcar = false;
            caltarixOpcoesGridView_Previa.CALTARIX_Exibir_Botao_Processar = false;
            caltarixOpcoesGridView_Previa.CALTARIX_Exibir_Botao_Recolher = false;
            // Loads the saved preview layouts for the logged-in user under a fixed id. That id is
            // parsed with new Guid here.
            caltarixOpcoesGridView_Previa.CALTARIX_Carregar_Layouts(new Guid(myLayout_Previa_ID), Util.Logon.Usuario_Logado);

            // Conferir's bool result is dropped on this path. Only Gerar_Arquivo uses it.
            simpleButton_Conferir.Click += (s, e) => Conferir();

            // The help label wraps its text and keeps it at the top of the options area. Layouts
            // without an options control show it there.
            myInfo_Leiaute.Appearance.Options.UseTextOptions = true;
            myInfo_Leiaute.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            myInfo_Leiaute.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            // Only one of these two sits in panelControl_Opcoes at a time and neither is in
            // components, so the detached one would not be disposed with the form.
            Disposed += (s, e) =>
            {
                myOpcoes_Dominio.Dispose();
                myInfo_Leiaute.Dispose();
            };

            #region " Leiaute "

            // The text cannot be typed, so EditValue is one of the listed enum values or null.
            imageComboBoxEdit_Leiaute.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            // Each item's value is the enum itself, which is what Leiaute_Escolhido tests
            // EditValue against.
            foreach (KeyValuePair<Exportacao_Contabil.eLeiaute, string> oItem in Exportacao_Contabil.Leiautes())
                imageComboBoxEdit_Leiaute.Properties.Items.Add(new ImageComboBoxItem(oItem.Value, oItem.Key));
            // Saves the parameter grid on demand, without running a check.
            simpleButton_Salvar_Parametros.Click += (s, e) => Salvar_Parametros();

            #endregion " Leiaute "

            #region " Texto de ajuda "

            // Starting hint, shown until the first successful check replaces the panel text with
            // Montar_Painel's summary.
            labelControl_Painel.Text = "<color=" + myHtml_Apoio + ">Marque as contas, confira o período e clique em Conferir.</color>";

            #endregion " Texto de ajuda "

            // ao fechar, avisa das alterações não gravadas nas contas e históricos contábeis
            FormClosing += (s, e) =>
            {
                // The open cell edit is committed first. Otherwise a value still in the editor
                // would not count as an alteration and would be lost without the warning.
                gridView_Parametros.CloseEditor();
                gridView_Parametros.UpdateCurrentRow();
                // When nothing changed, the form closes without asking. Otherwise it closes only
                // on a Yes answer.
                if (myExportacao.Parametros_Alterados() && Util.Mensagem.Exibir_Pergunta_Sim_Nao("Há alterações nas contas e históricos contábeis que não foram gravadas. Sair sem gravar?", this) != DialogResult.Yes)
                    e.Cancel = true;
            };
        }

        private Exportacao_Contabil.eLeiaute Leiaute_Escolhido()
        {
            // With nothing chosen, or a value of another type, the enum's default value is
            // returned.
            if (imageComboBoxEdit_Leiaute.EditValue is Exportacao_Contabil.eLeiaute)
                return (Exportacao_Contabil.eLeiaute)imageComboBoxEdit_Leiaute.EditValue;
            return default(Exportacao_Contabil.eLeiaute);
        }

        /// <summary>
        /// A área de Opções do Arquivo segue o leiaute escolhido; os leiautes sem opções
        /// mostram só a explicação
        /// </summary>
        private void Mostrar_Opcoes()
        {
            // as escolhas do leiaute anterior são aplicadas antes de trocar
            if (myOpcoes_Atual != null)
                myOpcoes_Atual.Aplicar(myExportacao);

            Exportacao_Contabil.eLeiaute oLeiaute = Leiaute_Escolhido();
            IExportacao_Contabil_Opcoes oOpcoes = null;
            // Only Dominio and Legado map to an options control. Every other layout leaves oOpcoes
            // null and falls to the help label.
            switch (oLeiaute)
            {
                case Exportacao_Contabil.eLeiaute.Dominio:
                case Exportacao_Contabil.eLeiaute.Legado:
                    oOpcoes = myOpcoes_Dominio;
                    break;
            }

            // Picks the options control when there is one, else the help label.
            Control oAtual = oOpcoes != null ? (Control)oOpcoes : myInfo_Leiaute;
            // Dominio and Legado share one control, so switching between them leaves it in place
            // instead of clearing and re-adding it.
            if (!panelControl_Opcoes.Controls.Contains(oAtual))
            {
                // Controls.Clear detaches the old control without disposing it, which lets it be
                // added back later. That is why the Disposed handler frees both controls itself.
                panelControl_Opcoes.Controls.Clear();
                panelControl_Opcoes.Controls.Add(oAtual);
            }

            // Carregar runs after the Aplicar above, so choices shared by Dominio and Legado are
            // saved into myExportacao before being reloaded for the new layout.
            if (oOpcoes != null)
                oOpcoes.Carregar(myExportacao, oLeiaute);
            else
                myInfo_Leiaute.Text = _Texto_Leiaute_Sem_Opcoes(oLeiaute);
            // Null for layouts without options, so later Aplicar calls are skipped.
            myOpcoes_Atual = oOpcoes;
        }

        /// <summary>
        /// Any layout other than OFX gets the text file explanation.
        /// </summary>
        private static string _Texto_Leiaute_Sem_Opcoes(Exportacao_Contabil.eLeiaute Leiaute)
        {
            // Only OFX has its own text. Every other layout without an options control gets the
            // text-file explanation.
            switch (Leiaute)
            {
                case Exportacao_Contabil.eLeiaute.OFX:
                    return "Um arquivo OFX por conta marcada, com os movimentos compensados do período como o banco mostra, inclusive tarifas e lançamentos avulsos, e o saldo no fim do período. Não leva conta contábil: o contador classifica os lançamentos no sistema dele. As pendências de conta contábil não impedem este arquivo.";
                default:
                    return "Uma linha por lançamento, no padrão público da Alterdata (Importação Personalizada – Texto). Serve também aos leiautes configuráveis de outros sistemas, como Contmatic e Questor, onde o contador indica a coluna de cada campo. Data do lançamento: a do movimento no banco.";
            }
        }

        /// <summary>
        /// Atributos comuns dos grids da tela
        /// </summary>
        private static ExtGridView.GridView_Atributos Atributos(bool bEditavel, bool bRodape)
        {
            // bEditavel turns editing on or off for the whole view;
            // CALTARIX_Definir_Campos_Editaveis then narrows it to the listed columns. bRodape is
            // true only for the preview, which needs the footer totals.
            return new ExtGridView.GridView_Atributos
            {
                Editavel = bEditavel ? DefaultBoolean.True : DefaultBoolean.False,
                Quebrar_Linha_Header = DefaultBoolean.True,
                Quebrar_Linha_Row = false,
                Exibir_Auto_Filtro = DefaultBoolean.False,
                Exibir_Indicador_Registro = DefaultBoolean.False,
                Exibir_Linhas_Horizontais = DefaultBoolean.False,
                Exibir_Linhas_Verticais = DefaultBoolean.False,
                Exibir_Linhas_Zebradas = DefaultBoolean.True,
                Exibir_Rodape = bRodape ? DefaultBoolean.True : DefaultBoolean.False,
                Exibir_Painel_Agrupamento = DefaultBoolean.False,
                Exibir_Checkbox_Selecao = false,
                Exibir_Foco_Na_Selecao = true,
                Exibir_Painel_Busca = false,
                Permitir_Filtrar_Coluna = true
            };
        }

        #endregion " Inicialização "

        #region " Operações "

        /// <summary>
        /// Runs once, from OnLoad. If a loader fails, the error shows without an owner window and
        /// the grids stay unbound.
        /// </summary>
        private void Carregar()
        {
            if (!_Executar(() =>
            {
                // Each loader returns an Exception or null, so ?? stops at the first failure and
                // returns it. Parameters load only after the accounts succeed, and the
                // configuration only after both.
                return myExportacao.Carregar_Contas(myConta_ID) ?? myExportacao.Carregar_Parametros() ?? myExportacao.Carregar_Configuracao();
            }, false))
                return;

            // The grids bind directly to myExportacao's data. Edits made in them are what
            // Parametros_Alterados and the later calls read.
            gridControl_Contas.DataSource = myExportacao.Contas;
            gridControl_Parametros.DataSource = myExportacao.Parametros;

            // Preselects the layout from the loaded configuration. The change handler is not
            // attached yet, so this fires no extra Mostrar_Opcoes.
            imageComboBoxEdit_Leiaute.EditValue = myExportacao.Leiaute;
            Mostrar_Opcoes();
            // The handler is attached only after the first EditValue assignment and the explicit
            // Mostrar_Opcoes, so loading does not build the options panel twice. If a loader fails
            // above, the layout box never gets this handler.
            imageComboBoxEdit_Leiaute.EditValueChanged += (s, e) => Mostrar_Opcoes();

            // a conta de onde se veio fica focada
            int iLinha = gridView_Contas.LocateByValue("GridCol_Conta_ID", myConta_ID);
            // LocateByValue returns a negative handle when the account passed in is not in the
            // list. Focus then stays where the grid put it.
            if (iLinha >= 0)
                gridView_Contas.FocusedRowHandle = iLinha;
        }

        /// <summary>
        /// Monta os lançamentos e mostra o que será gerado
        /// </summary>
        private bool Conferir()
        {
            // Committing the open cell editors puts a just-ticked Exportar box or a just-typed
            // code into the data before Parametros_Alterados and Conferir read it.
            gridView_Contas.CloseEditor();
            gridView_Contas.UpdateCurrentRow();
            gridView_Parametros.CloseEditor();
            gridView_Parametros.UpdateCurrentRow();

            // a conferência usa o que está gravado, então o que foi mudado na outra aba precisa ser gravado antes
            if (myExportacao.Parametros_Alterados())
            {
                // On No, the edits stay unsaved and no check runs. The caller sees false.
                if (Util.Mensagem.Exibir_Pergunta_Sim_Nao("Há alterações nas contas e históricos contábeis que ainda não foram gravadas, e a conferência usa o que está gravado. Gravar agora e conferir?", this) != DialogResult.Yes)
                    return false;
                // A save failure shows a flyout, and the check is not run on parameters that were
                // not saved.
                if (!_Executar(() => myExportacao.Gravar_Parametros(Name), true))
                    return false;
            }

            // An empty editor is passed as DateTime.MinValue. Unlike the OFX path, no empty-period
            // check happens on this form.
            DateTime dInicial = dateEdit_Data_Inicial.EditValue == null ? DateTime.MinValue : dateEdit_Data_Inicial.DateTime;
            DateTime dFinal = dateEdit_Data_Final.EditValue == null ? DateTime.MinValue : dateEdit_Data_Final.DateTime;
            // Builds Partidas and the counts and totals that Montar_Painel reads. On failure the
            // preview and panel keep what they showed before.
            if (!_Executar(() => myExportacao.Conferir(dInicial, dFinal), true))
                return false;
            // Set only after a successful check and never cleared. It only changes the hint shown
            // after parameters are saved.
            myConferido = true;

            // Rebound after every successful check so the preview shows Partidas as this check
            // left it.
            gridControl_Partidas.DataSource = myExportacao.Partidas;
            // The panel is rebuilt from the same check, so its counts match the preview.
            labelControl_Painel.Text = Montar_Painel();

            // a prévia mostra o que vai ser gerado; pendência bloqueia a geração, não a conferência
            tabbedControlGroup_Detalhe.SelectedTabPage = layoutControlGroup_Previa;
            // Returns true even when there are pendencies. Blocking generation is left to
            // Validar_Geracao in Gerar_Arquivo.
            return true;
        }

        /// <summary>
        /// Gera o arquivo do leiaute escolhido a partir da conferência;
        /// o OFX sai um por conta marcada dentro da pasta escolhida
        /// </summary>
        private void Gerar_Arquivo()
        {
            // Choices still on the options panel are written into myExportacao before either the
            // OFX path or the check reads it.
            if (myOpcoes_Atual != null)
                myOpcoes_Atual.Aplicar(myExportacao);

            // Read after Aplicar, so the layout and its options agree with what is on screen.
            Exportacao_Contabil.eLeiaute oLeiaute = Leiaute_Escolhido();
            // The OFX path returns before Conferir, so ledger account pendencies and unsaved
            // parameter edits never block the statement files.
            if (Exportacao_Contabil.Eh_Extrato(oLeiaute))
            {
                Gerar_Extrato();
                return;
            }

            // sempre confere antes, para o arquivo sair com o que está na tela
            if (!Conferir())
                return;

            // Validation runs on the check just made. An empty list means the file may be written.
            List<string> oProblemas = myExportacao.Validar_Geracao(oLeiaute);
            // Each entry is one reason. With two reasons the warning lists them on two lines under
            // the heading, and nothing is written.
            if (oProblemas.Count > 0)
            {
                Util.Mensagem.Exibir_Aviso("O arquivo não pode ser gerado:\r\n\r\n" + string.Join("\r\n", oProblemas), this);
                return;
            }

            string sArquivo;
            // The dialog is disposed before generation starts. Cancelling returns without writing
            // anything.
            using (SaveFileDialog oDialogo = new SaveFileDialog())
            {
                oDialogo.Title = "Onde gravar o arquivo para a contabilidade";
                oDialogo.Filter = "Arquivo texto (*.txt)|*.txt|Todos os arquivos (*.*)|*.*";
                // myExportacao proposes the file name for the chosen layout. OverwritePrompt makes
                // the user confirm replacing an existing file.
                oDialogo.FileName = myExportacao.Nome_Arquivo_Sugerido(oLeiaute);
                oDialogo.OverwritePrompt = true;
                if (oDialogo.ShowDialog(this) != DialogResult.OK)
                    return;
                sArquivo = oDialogo.FileName;
            }

            // Writes the file for the layout to the chosen path, passing the form's Name along. On
            // failure a flyout shows and no success message follows.
            if (!_Executar(() => myExportacao.Gerar(oLeiaute, sArquivo, Name), true))
                return;

            // a soma dos valores dos lançamentos gerados
            decimal dSoma = 0m;
            // Adds every entry's value. Example: entries of 100.00 and 250.50 sum to 350.50, which
            // C2 under pt-BR shows as R$ 350,50.
            foreach (DataRow oLinha in myExportacao.Partidas.Rows)
                dSoma += Convert.ToDecimal(oLinha["GridCol_Valor"]);

            // The message gives the path, the entry count from Partidas, the movement count from
            // myExportacao, and the sum in pt-BR currency.
            Util.Mensagem.Exibir_Aviso(string.Format("Arquivo gerado: {0}\r\n\r\n{1} lançamento(s) de {2} movimento(s), somando {3}.",
                                                     sArquivo, myExportacao.Partidas.Rows.Count, myExportacao.Movimentos, dSoma.ToString("C2", myCultura)), this);
        }

        /// <summary>
        /// Gera um OFX por conta marcada dentro da pasta escolhida, com os movimentos do período;
        /// usa os grids só para ler o que foi marcado, mesmo antes de conferir
        /// </summary>
        private void Gerar_Extrato()
        {
            // Only the accounts grid is committed here, because this path uses the marked accounts
            // and the period, not the ledger parameters.
            gridView_Contas.CloseEditor();
            gridView_Contas.UpdateCurrentRow();

            // Validated for OFX before the period is checked and the folder is asked for.
            List<string> oProblemas = myExportacao.Validar_Geracao(Exportacao_Contabil.eLeiaute.OFX);
            if (oProblemas.Count > 0)
            {
                Util.Mensagem.Exibir_Aviso("O arquivo não pode ser gerado:\r\n\r\n" + string.Join("\r\n", oProblemas), this);
                return;
            }
            // Conferir is skipped on this path, so an empty period is caught here, before the
            // folder dialog.
            if (dateEdit_Data_Inicial.EditValue == null || dateEdit_Data_Final.EditValue == null)
            {
                Util.Mensagem.Exibir_Aviso("Informe o período da exportação.", this);
                return;
            }

            string sPasta;
            // The folder dialog is disposed before generation. Cancelling returns before any file
            // is written.
            using (FolderBrowserDialog oDialogo = new FolderBrowserDialog())
            {
                oDialogo.Description = "Pasta onde gravar os arquivos OFX (um por conta)";
                // The user can create the target folder from inside the dialog.
                oDialogo.ShowNewFolderButton = true;
                if (oDialogo.ShowDialog(this) != DialogResult.OK)
                    return;
                sPasta = oDialogo.SelectedPath;
            }

            // .Date drops any time part, so both ends of the period are passed as midnight.
            DateTime dInicial = dateEdit_Data_Inicial.DateTime.Date;
            DateTime dFinal = dateEdit_Data_Final.DateTime.Date;
            // Writes the OFX files into sPasta for the period, passing the form's Name. Afterwards
            // Arquivos_Gerados holds the full path of each file written.
            if (!_Executar(() => myExportacao.Gerar_Extrato(sPasta, dInicial, dFinal, Name), true))
                return;

            // Only file names are listed; the folder appears once in the first line.
            Util.Mensagem.Exibir_Aviso(string.Format("{0} arquivo(s) OFX gerado(s) em {1}:\r\n\r\n", myExportacao.Arquivos_Gerados.Count, sPasta) + string.Join("\r\n", myExportacao.Arquivos_Gerados.ConvertAll(a => Path.GetFileName(a))), this);
        }

        /// <summary>
        /// Quantos lançamentos, totais por tipo e o que impede a geração
        /// </summary>
        private string Montar_Painel()
        {
            // Builds the HTML text for labelControl_Painel, which the designer sets to accept HTML
            // strings.
            StringBuilder oSB = new StringBuilder();
            // The period comes from myExportacao, the one actually checked, not whatever the date
            // editors hold now.
            oSB.Append(string.Format("<b>{0:dd/MM/yyyy} a {1:dd/MM/yyyy}</b> – ", myExportacao.Data_Inicial, myExportacao.Data_Final));
            // Example: 12 movements giving 24 entries print as "12 movimento(s) compensado(s), 24
            // lançamento(s)".
            oSB.Append(string.Format("{0} movimento(s) compensado(s), {1} lançamento(s)<br>", myExportacao.Movimentos, myExportacao.Partidas.Rows.Count));

            // Each tuple is label, count and total. A total of 1234.5 prints as "1.234,50" under
            // pt-BR N2.
            foreach (Tuple<string, int, decimal> oLinha in myExportacao.Resumo_Por_Tipo())
                oSB.Append(string.Format("{0}: {1} – {2}<br>", oLinha.Item1, oLinha.Item2, oLinha.Item3.ToString("N2", myCultura)));

            // The blocking section appears only when at least one account lacks a ledger code or
            // at least one pendency exists.
            if (myExportacao.Contas_Sem_Conta_Contabil.Count > 0 || myExportacao.Pendencias.Count > 0)
            {
                oSB.Append("<br><color=" + myHtml_Ruim + "><b>O arquivo não pode ser gerado enquanto houver:</b></color><br>");
                // Account names are escaped through _Html before going into the markup.
                foreach (string sConta in myExportacao.Contas_Sem_Conta_Contabil)
                    oSB.Append("<color=" + myHtml_Ruim + ">• Conta sem conta contábil no cadastro: " + _Html(sConta) + "</color><br>");
                // Each pendency is a description with its entry count. Example: a key "Histórico"
                // with value 3 prints as "• Histórico: 3 lançamento(s)".
                foreach (KeyValuePair<string, int> oItem in myExportacao.Pendencias)
                    if (!oItem.Key.StartsWith("Conta bancária")) // essa é a do próprio cadastro, já citada acima
                        oSB.Append(string.Format("<color={0}>• {1}: {2} lançamento(s)</color><br>", myHtml_Ruim, _Html(oItem.Key), oItem.Value));
                oSB.Append("<color=" + myHtml_Apoio + ">A coluna Pendência da prévia mostra cada lançamento. Conta de parâmetro se corrige na aba Contas e históricos contábeis.</color><br>");
            }
            // Entries sent to the default account are reported without the blocking colour. They
            // do not stop generation here.
            if (myExportacao.Partidas_Conta_Padrao > 0)
                oSB.Append(string.Format("<br>{0} lançamento(s) foram para a conta padrão dos parâmetros, porque o título não tem conta contábil pelo plano de contas nem pelo fornecedor ou cliente.<br>", myExportacao.Partidas_Conta_Padrao));
            // Entries without a history code are shown as a secondary note only.
            if (myExportacao.Partidas_Sem_Historico > 0)
                oSB.Append(string.Format("<color=" + myHtml_Apoio + ">{0} lançamento(s) sem código de histórico.</color><br>", myExportacao.Partidas_Sem_Historico));

            // os avulsos não entram no arquivo, e a tela avisa
            if (myExportacao.Avulsos_Quantidade > 0)
            {
                // The explanation is fixed text. Only the closing line carries the count and
                // value, the value in pt-BR currency such as R$ 1.234,50.
                oSB.Append("<br><b>Lançamentos avulsos não entram no arquivo.</b> ");
                oSB.Append("Tarifas bancárias, lançamentos manuais e outros movimentos que não vieram do pagamento ou recebimento de um título ficam de fora. ");
                oSB.Append("É o plano de contas do título que diz em qual conta da contabilidade o valor deve ser lançado; sem título, não há como saber. ");
                oSB.Append("Esses lançamentos precisam ser feitos direto no sistema da contabilidade.<br>");
                oSB.Append(string.Format("<i>Neste período: {0} lançamento(s) avulso(s), somando {1}, ficaram de fora.</i>", myExportacao.Avulsos_Quantidade, myExportacao.Avulsos_Valor.ToString("C2", myCultura)));
            }

            // The panel shows exactly this string, replacing the previous summary.
            return oSB.ToString();
        }

        private static string _Html(string sTexto)
        {
            // Only < and > are escaped, so a name with angle brackets shows as text; null becomes
            // empty. Example: "A<B>" becomes "A&lt;B&gt;".
            return (sTexto ?? string.Empty).Replace("<", "&lt;").Replace(">", "&gt;");
        }

        /// <summary>
        /// Grava as contas e históricos contábeis alterados
        /// </summary>
        private void Salvar_Parametros()
        {
            // Commits the open cell so a value still in the editor counts as an alteration.
            gridView_Parametros.CloseEditor();
            gridView_Parametros.UpdateCurrentRow();

            // With no alteration, a notice shows and no connection is opened.
            if (!myExportacao.Parametros_Alterados())
            {
                Util.Mensagem.Exibir_Aviso("Nenhuma alteração para gravar nas contas e históricos contábeis.", this);
                return;
            }
            if (!_Executar(() => myExportacao.Gravar_Parametros(Name), true))
                return;
            // Redraws the grid with the rows as saved.
            gridControl_Parametros.RefreshDataSource();
            // After a check, the preview still reflects the old values, so the notice asks for a
            // new check. Before any check, the notice is left out.
            string sAviso = myConferido ? " Clique em Conferir para refazer a prévia com os valores novos." : string.Empty;
            Util.Mensagem.Exibir_Aviso("Contas e históricos contábeis gravados." + sAviso, this);
        }

        /// <summary>
        /// Abre a conexão, executa a operação e a fecha em todos os casos
        /// </summary>
        private bool _Executar(Func<Exception> fOperacao, bool bFlyout)
        {
            // Every operation gets its own connection. It is set on myExportacao.Conexao only for
            // the call and cleared in finally, so nothing in myExportacao keeps using a connection
            // after it closes.
            Exception oErro = null;
            // Stays null if the constructor fails, which is how finally knows whether there is a
            // connection to close.
            CALTARIX.ConexaoSqlClient oConAuxiliar = null;
            try
            {
                // Util.Trabalho.Iniciar is always paired with Descansar in finally.
                Util.Trabalho.Iniciar(true);
                oConAuxiliar = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
                myExportacao.Conexao = oConAuxiliar;
                // The operation reports failure by returning an Exception. A thrown one lands in
                // the catch, so both kinds reach the same handling below.
                oErro = fOperacao();
            }
            catch (Exception oEx)
            {
                oErro = oEx;
            }
            finally
            {
                // Paired with Iniciar in every case, including when Iniciar or the connection
                // constructor throws.
                Util.Trabalho.Descansar();
                // The connection is closed only if it actually opened.
                if (oConAuxiliar != null && oConAuxiliar.Estado_Conexao == ConnectionState.Open)
                    oConAuxiliar.Fechar();
                myExportacao.Conexao = null;
            }
            // Errors from the operation and thrown exceptions are handled the same way here.
            if (oErro != null)
            {
                // During load (bFlyout false) the error goes to Processar_Erro without an owner.
                // Later errors show as a flyout on this form.
                if (bFlyout)
                    Util.Erros.Processar_Erro_Flyout(oErro, this);
                else
                    Util.Erros.Processar_Erro(oErro, null);
                // false tells callers to stop their flow. No further messages follow from them.
                return false;
            }
            return true;
        }

        #endregion " Operações "

        #region " Designer "

        /// <summary>
        /// Converted with new Guid during construction, so a malformed string throws before the
        /// form shows.
        /// </summary>
        private const string myLayout_Previa_ID = "5B1D7C2E-3A94-4F0B-9E61-8C2D4A7F1B53";

        // padrão de números: pt-BR
        private static readonly CultureInfo myCultura = new CultureInfo("pt-BR");

        /// <summary>
        /// Field initializers run before the constructor body, so both controls exist when
        /// Inicializar_Componentes wires them.
        /// </summary>
        private uscExportacao_Contabil_Opcoes_Dominio myOpcoes_Dominio = new uscExportacao_Contabil_Opcoes_Dominio();
        /// <summary>
        /// Docks to fill the options panel and grows in height with its text. Padding keeps the
        /// text off the edges.
        /// </summary>
        private LabelControl myInfo_Leiaute = new LabelControl { AutoSizeMode = LabelAutoSizeMode.Vertical, Dock = DockStyle.Fill, Padding = new System.Windows.Forms.Padding(4) };

        /// <summary>
        /// InitializeComponent never assigns it, so Dispose's components branch does not run.
        /// </summary>
        private IContainer components = null;
        private LayoutControl layoutControl_Main;
        private LayoutControlGroup Root;
        private DateEdit dateEdit_Data_Inicial;
        private DateEdit dateEdit_Data_Final;
        private SimpleButton simpleButton_Conferir;
        private GridControl gridControl_Contas;
        private GridView gridView_Contas;
        private GridColumn gridColumn_Contas_Exportar;
        /// <summary>
        /// Check box editor for the Exportar column, the only editable cell in the accounts grid.
        /// </summary>
        private RepositoryItemCheckEdit repositoryItemCheckEdit_Exportar;
        private GridColumn gridColumn_Contas_Conta;
        private GridColumn gridColumn_Contas_Conta_Contabil;
        private LabelControl labelControl_Painel;
        private CALTARIXOpcoesGridView caltarixOpcoesGridView_Previa;
        private GridControl gridControl_Partidas;
        private GridView gridView_Partidas;
        /// <summary>
        /// Lote carries a count summary and Valor a sum summary, both shown in the preview footer.
        /// </summary>
        private GridColumn gridColumn_Partidas_Lote;
        private GridColumn gridColumn_Partidas_Data;
        private GridColumn gridColumn_Partidas_Conta_Bancaria;
        private GridColumn gridColumn_Partidas_Tipo;
        private GridColumn gridColumn_Partidas_Conta_Debito;
        private GridColumn gridColumn_Partidas_Conta_Credito;
        private GridColumn gridColumn_Partidas_Valor;
        private GridColumn gridColumn_Partidas_Historico;
        private GridColumn gridColumn_Partidas_Complemento;
        private GridColumn gridColumn_Partidas_Origem_Conta;
        private GridColumn gridColumn_Partidas_Documento;
        private GridColumn gridColumn_Partidas_Nome;
        /// <summary>
        /// Its field GridCol_Pendencia is the cell the RowStyle handler reads to paint rows.
        /// </summary>
        private GridColumn gridColumn_Partidas_Pendencia;
        /// <summary>
        /// This column is not set Visible, so it appears only through the column chooser.
        /// </summary>
        private GridColumn gridColumn_Partidas_Data_Emissao;
        private LabelControl labelControl_Aviso_Parametros;
        private GridControl gridControl_Parametros;
        private GridView gridView_Parametros;
        private GridColumn gridColumn_Parametros_Caso;
        private GridColumn gridColumn_Parametros_Conta;
        /// <summary>
        /// One text editor, capped at 20 characters, serves both the ledger account and the history
        /// code columns.
        /// </summary>
        private RepositoryItemTextEdit repositoryItemTextEdit_Codigo;
        private GridColumn gridColumn_Parametros_Historico;
        private GridColumn gridColumn_Parametros_Explicacao;
        private SimpleButton simpleButton_Salvar_Parametros;
        private LayoutControlGroup layoutControlGroup_Selecao;
        private LayoutControlItem layoutControlItem_Data_Inicial;
        private LayoutControlItem layoutControlItem_Data_Final;
        private LayoutControlItem layoutControlItem_Conferir;
        private LayoutControlItem layoutControlItem_Contas;
        private LayoutControlGroup layoutControlGroup_Conferencia;
        private LayoutControlItem layoutControlItem_Painel;
        private TabbedControlGroup tabbedControlGroup_Detalhe;
        /// <summary>
        /// The preview tab is the default tab. Conferir selects it again after each check.
        /// </summary>
        private LayoutControlGroup layoutControlGroup_Previa;
        private LayoutControlItem layoutControlItem_Opcoes_Previa;
        private LayoutControlItem layoutControlItem_Partidas;
        private LayoutControlGroup layoutControlGroup_Parametros;
        private LayoutControlItem layoutControlItem_Aviso_Parametros;
        private LayoutControlItem layoutControlItem_Parametros;
        private EmptySpaceItem emptySpaceItem_Parametros;
        private LayoutControlItem layoutControlItem_Salvar_Parametros;
        /// <summary>
        /// Items are added in Inicializar_Componentes, and Carregar sets the value from the
        /// configuration.
        /// </summary>
        private ImageComboBoxEdit imageComboBoxEdit_Leiaute;
        /// <summary>
        /// Holds either the options control or the help label, one at a time, as chosen by
        /// Mostrar_Opcoes.
        /// </summary>
        private PanelControl panelControl_Opcoes;
        private LayoutControlGroup layoutControlGroup_Arquivo;
        private LayoutControlItem layoutControlItem_Leiaute;
        private LayoutControlItem layoutControlItem_Opcoes;

        /// <summary>
        /// Frees components when it exists. The two detached option controls are freed by the
        /// Disposed handler instead.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. The left column holds the period, Conferir and the accounts grid
        /// above the file layout box and options panel. The right column holds the summary panel
        /// above tabs for the preview and the parameters. The parameters notice text is read from
        /// the form's resources.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmExportacao_Contabil));
            layoutControl_Main = new LayoutControl();
            dateEdit_Data_Inicial = new DateEdit();
            dateEdit_Data_Final = new DateEdit();
            simpleButton_Conferir = new SimpleButton();
            gridControl_Contas = new GridControl();
            gridView_Contas = new GridView();
            gridColumn_Contas_Exportar = new GridColumn();
            repositoryItemCheckEdit_Exportar = new RepositoryItemCheckEdit();
            gridColumn_Contas_Conta = new GridColumn();
            gridColumn_Contas_Conta_Contabil = new GridColumn();
            labelControl_Painel = new LabelControl();
            caltarixOpcoesGridView_Previa = new CALTARIXOpcoesGridView();
            gridControl_Partidas = new GridControl();
            gridView_Partidas = new GridView();
            gridColumn_Partidas_Lote = new GridColumn();
            gridColumn_Partidas_Data = new GridColumn();
            gridColumn_Partidas_Conta_Bancaria = new GridColumn();
            gridColumn_Partidas_Tipo = new GridColumn();
            gridColumn_Partidas_Conta_Debito = new GridColumn();
            gridColumn_Partidas_Conta_Credito = new GridColumn();
            gridColumn_Partidas_Valor = new GridColumn();
            gridColumn_Partidas_Historico = new GridColumn();
            gridColumn_Partidas_Complemento = new GridColumn();
            gridColumn_Partidas_Origem_Conta = new GridColumn();
            gridColumn_Partidas_Documento = new GridColumn();
            gridColumn_Partidas_Nome = new GridColumn();
            gridColumn_Partidas_Pendencia = new GridColumn();
            gridColumn_Partidas_Data_Emissao = new GridColumn();
            labelControl_Aviso_Parametros = new LabelControl();
            gridControl_Parametros = new GridControl();
            gridView_Parametros = new GridView();
            gridColumn_Parametros_Caso = new GridColumn();
            gridColumn_Parametros_Conta = new GridColumn();
            repositoryItemTextEdit_Codigo = new RepositoryItemTextEdit();
            gridColumn_Parametros_Historico = new GridColumn();
            gridColumn_Parametros_Explicacao = new GridColumn();
            simpleButton_Salvar_Parametros = new SimpleButton();
            Root = new LayoutControlGroup();
            layoutControlGroup_Selecao = new LayoutControlGroup();
            layoutControlItem_Data_Inicial = new LayoutControlItem();
            layoutControlItem_Data_Final = new LayoutControlItem();
            layoutControlItem_Conferir = new LayoutControlItem();
            layoutControlItem_Contas = new LayoutControlItem();
            layoutControlGroup_Conferencia = new LayoutControlGroup();
            layoutControlItem_Painel = new LayoutControlItem();
            tabbedControlGroup_Detalhe = new TabbedControlGroup();
            layoutControlGroup_Previa = new LayoutControlGroup();
            layoutControlItem_Opcoes_Previa = new LayoutControlItem();
            layoutControlItem_Partidas = new LayoutControlItem();
            layoutControlGroup_Parametros = new LayoutControlGroup();
            layoutControlItem_Aviso_Parametros = new LayoutControlItem();
            layoutControlItem_Parametros = new LayoutControlItem();
            emptySpaceItem_Parametros = new EmptySpaceItem();
            layoutControlItem_Salvar_Parametros = new LayoutControlItem();
            imageComboBoxEdit_Leiaute = new ImageComboBoxEdit();
            panelControl_Opcoes = new PanelControl();
            layoutControlGroup_Arquivo = new LayoutControlGroup();
            layoutControlItem_Leiaute = new LayoutControlItem();
            layoutControlItem_Opcoes = new LayoutControlItem();
            ((ISupportInitialize)layoutControl_Main).BeginInit();
            layoutControl_Main.SuspendLayout();
            ((ISupportInitialize)dateEdit_Data_Inicial.Properties).BeginInit();
            ((ISupportInitialize)dateEdit_Data_Inicial.Properties.CalendarTimeProperties).BeginInit();
            ((ISupportInitialize)dateEdit_Data_Final.Properties).BeginInit();
            ((ISupportInitialize)dateEdit_Data_Final.Properties.CalendarTimeProperties).BeginInit();
            ((ISupportInitialize)gridControl_Contas).BeginInit();
            ((ISupportInitialize)gridView_Contas).BeginInit();
            ((ISupportInitialize)repositoryItemCheckEdit_Exportar).BeginInit();
            ((ISupportInitialize)gridControl_Partidas).BeginInit();
            ((ISupportInitialize)gridView_Partidas).BeginInit();
            ((ISupportInitialize)gridControl_Parametros).BeginInit();
            ((ISupportInitialize)gridView_Parametros).BeginInit();
            ((ISupportInitialize)repositoryItemTextEdit_Codigo).BeginInit();
            ((ISupportInitialize)Root).BeginInit();
            ((ISupportInitialize)layoutControlGroup_Selecao).BeginInit();
            ((ISupportInitialize)layoutControlItem_Data_Inicial).BeginInit();
            ((ISupportInitialize)layoutControlItem_Data_Final).BeginInit();
            ((ISupportInitialize)layoutControlItem_Conferir).BeginInit();
            ((ISupportInitialize)layoutControlItem_Contas).BeginInit();
            ((ISupportInitialize)layoutControlGroup_Conferencia).BeginInit();
            ((ISupportInitialize)layoutControlItem_Painel).BeginInit();
            ((ISupportInitialize)tabbedControlGroup_Detalhe).BeginInit();
            ((ISupportInitialize)layoutControlGroup_Previa).BeginInit();
            ((ISupportInitialize)layoutControlItem_Opcoes_Previa).BeginInit();
            ((ISupportInitialize)layoutControlItem_Partidas).BeginInit();
            ((ISupportInitialize)layoutControlGroup_Parametros).BeginInit();
            ((ISupportInitialize)layoutControlItem_Aviso_Parametros).BeginInit();
            ((ISupportInitialize)layoutControlItem_Parametros).BeginInit();
            ((ISupportInitialize)emptySpaceItem_Parametros).BeginInit();
            ((ISupportInitialize)layoutControlItem_Salvar_Parametros).BeginInit();
            ((ISupportInitialize)imageComboBoxEdit_Leiaute.Properties).BeginInit();
            ((ISupportInitialize)panelControl_Opcoes).BeginInit();
            ((ISupportInitialize)layoutControlGroup_Arquivo).BeginInit();
            ((ISupportInitialize)layoutControlItem_Leiaute).BeginInit();
            ((ISupportInitialize)layoutControlItem_Opcoes).BeginInit();
            SuspendLayout();
            //
            // layoutControl_Main
            //
            layoutControl_Main.Controls.Add(dateEdit_Data_Inicial);
            layoutControl_Main.Controls.Add(dateEdit_Data_Final);
            layoutControl_Main.Controls.Add(simpleButton_Conferir);
            layoutControl_Main.Controls.Add(gridControl_Contas);
            layoutControl_Main.Controls.Add(labelControl_Painel);
            layoutControl_Main.Controls.Add(caltarixOpcoesGridView_Previa);
            layoutControl_Main.Controls.Add(gridControl_Partidas);
            layoutControl_Main.Controls.Add(labelControl_Aviso_Parametros);
            layoutControl_Main.Controls.Add(gridControl_Parametros);
            layoutControl_Main.Controls.Add(simpleButton_Salvar_Parametros);
            layoutControl_Main.Controls.Add(imageComboBoxEdit_Leiaute);
            layoutControl_Main.Controls.Add(panelControl_Opcoes);
            layoutControl_Main.Dock = DockStyle.Fill;
            layoutControl_Main.Location = new Point(0, 0);
            layoutControl_Main.Name = "layoutControl_Main";
            layoutControl_Main.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new Rectangle(1251, 484, 650, 400);
            layoutControl_Main.Root = Root;
            layoutControl_Main.Size = new Size(1200, 720);
            layoutControl_Main.TabIndex = 0;
            layoutControl_Main.Text = "layoutControl_Main";
            //
            // dateEdit_Data_Inicial
            //
            dateEdit_Data_Inicial.EditValue = null;
            dateEdit_Data_Inicial.Location = new Point(77, 31);
            dateEdit_Data_Inicial.Name = "dateEdit_Data_Inicial";
            dateEdit_Data_Inicial.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            dateEdit_Data_Inicial.Properties.CalendarTimeProperties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            dateEdit_Data_Inicial.Size = new Size(119, 20);
            dateEdit_Data_Inicial.StyleController = layoutControl_Main;
            dateEdit_Data_Inicial.TabIndex = 0;
            //
            // dateEdit_Data_Final
            //
            dateEdit_Data_Final.EditValue = null;
            dateEdit_Data_Final.Location = new Point(255, 31);
            dateEdit_Data_Final.Name = "dateEdit_Data_Final";
            dateEdit_Data_Final.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            dateEdit_Data_Final.Properties.CalendarTimeProperties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            dateEdit_Data_Final.Size = new Size(131, 20);
            dateEdit_Data_Final.StyleController = layoutControl_Main;
            dateEdit_Data_Final.TabIndex = 1;
            //
            // simpleButton_Conferir
            //
            simpleButton_Conferir.Location = new Point(390, 31);
            simpleButton_Conferir.Name = "simpleButton_Conferir";
            simpleButton_Conferir.Size = new Size(202, 22);
            simpleButton_Conferir.StyleController = layoutControl_Main;
            simpleButton_Conferir.TabIndex = 2;
            simpleButton_Conferir.Text = "Conferir";
            simpleButton_Conferir.ToolTip = "Monta os lançamentos das contas marcadas no período e mostra a conferência e a prévia";
            //
            // gridControl_Contas
            //
            gridControl_Contas.Location = new Point(10, 57);
            gridControl_Contas.MainView = gridView_Contas;
            gridControl_Contas.Name = "gridControl_Contas";
            gridControl_Contas.RepositoryItems.AddRange(new RepositoryItem[] { repositoryItemCheckEdit_Exportar });
            gridControl_Contas.Size = new Size(582, 20);
            gridControl_Contas.TabIndex = 3;
            gridControl_Contas.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gridView_Contas });
            //
            // gridView_Contas
            //
            gridView_Contas.Columns.AddRange(new GridColumn[] { gridColumn_Contas_Exportar, gridColumn_Contas_Conta, gridColumn_Contas_Conta_Contabil });
            gridView_Contas.GridControl = gridControl_Contas;
            gridView_Contas.Name = "gridView_Contas";
            gridView_Contas.OptionsView.ColumnAutoWidth = false;
            //
            // gridColumn_Contas_Exportar
            //
            gridColumn_Contas_Exportar.Caption = "Exportar";
            gridColumn_Contas_Exportar.ColumnEdit = repositoryItemCheckEdit_Exportar;
            gridColumn_Contas_Exportar.FieldName = "GridCol_Exportar";
            gridColumn_Contas_Exportar.Name = "gridColumn_Contas_Exportar";
            gridColumn_Contas_Exportar.OptionsColumn.FixedWidth = true;
            gridColumn_Contas_Exportar.Visible = true;
            gridColumn_Contas_Exportar.VisibleIndex = 0;
            gridColumn_Contas_Exportar.Width = 70;
            //
            // repositoryItemCheckEdit_Exportar
            //
            repositoryItemCheckEdit_Exportar.AutoHeight = false;
            repositoryItemCheckEdit_Exportar.Name = "repositoryItemCheckEdit_Exportar";
            //
            // gridColumn_Contas_Conta
            //
            gridColumn_Contas_Conta.Caption = "Conta";
            gridColumn_Contas_Conta.FieldName = "GridCol_Conta";
            gridColumn_Contas_Conta.Name = "gridColumn_Contas_Conta";
            gridColumn_Contas_Conta.Visible = true;
            gridColumn_Contas_Conta.VisibleIndex = 1;
            gridColumn_Contas_Conta.Width = 390;
            //
            // gridColumn_Contas_Conta_Contabil
            //
            gridColumn_Contas_Conta_Contabil.Caption = "Conta Contábil";
            gridColumn_Contas_Conta_Contabil.FieldName = "GridCol_Conta_Contabil";
            gridColumn_Contas_Conta_Contabil.Name = "gridColumn_Contas_Conta_Contabil";
            gridColumn_Contas_Conta_Contabil.OptionsColumn.FixedWidth = true;
            gridColumn_Contas_Conta_Contabil.Visible = true;
            gridColumn_Contas_Conta_Contabil.VisibleIndex = 2;
            gridColumn_Contas_Conta_Contabil.Width = 100;
            //
            // labelControl_Painel
            //
            labelControl_Painel.AllowHtmlString = true;
            labelControl_Painel.Appearance.Options.UseTextOptions = true;
            labelControl_Painel.Appearance.TextOptions.VAlignment = VertAlignment.Top;
            labelControl_Painel.Appearance.TextOptions.WordWrap = WordWrap.Wrap;
            labelControl_Painel.AutoSizeMode = LabelAutoSizeMode.Vertical;
            labelControl_Painel.Location = new Point(602, 31);
            labelControl_Painel.Name = "labelControl_Painel";
            labelControl_Painel.Padding = new System.Windows.Forms.Padding(6, 4, 6, 4);
            labelControl_Painel.Size = new Size(588, 21);
            labelControl_Painel.StyleController = layoutControl_Main;
            labelControl_Painel.TabIndex = 4;
            labelControl_Painel.Text = " ";
            //
            // caltarixOpcoesGridView_Previa
            //
            caltarixOpcoesGridView_Previa.CALTARIX_Exibir_Botao_Desmarcar = false;
            caltarixOpcoesGridView_Previa.CALTARIX_Exibir_Botao_Editar = false;
            caltarixOpcoesGridView_Previa.CALTARIX_Exibir_Botao_Marcar = false;
            caltarixOpcoesGridView_Previa.CALTARIX_Exibir_Botao_Processar = false;
            caltarixOpcoesGridView_Previa.CALTARIX_GridView_Controlado = null;
            caltarixOpcoesGridView_Previa.CALTARIX_PivotGridControl_Controlado = null;
            caltarixOpcoesGridView_Previa.CALTARIX_TreeList_Controlado = null;
            caltarixOpcoesGridView_Previa.Location = new Point(19, 119);
            caltarixOpcoesGridView_Previa.Name = "caltarixOpcoesGridView_Previa";
            caltarixOpcoesGridView_Previa.Size = new Size(198, 32);
            caltarixOpcoesGridView_Previa.TabIndex = 5;
            //
            // gridControl_Partidas
            //
            gridControl_Partidas.Location = new Point(19, 155);
            gridControl_Partidas.MainView = gridView_Partidas;
            gridControl_Partidas.Name = "gridControl_Partidas";
            gridControl_Partidas.Size = new Size(1162, 546);
            gridControl_Partidas.TabIndex = 6;
            gridControl_Partidas.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gridView_Partidas });
            //
            // gridView_Partidas
            //
            gridView_Partidas.Columns.AddRange(new GridColumn[] {
                gridColumn_Partidas_Lote, gridColumn_Partidas_Data, gridColumn_Partidas_Conta_Bancaria, gridColumn_Partidas_Tipo,
                gridColumn_Partidas_Conta_Debito, gridColumn_Partidas_Conta_Credito, gridColumn_Partidas_Valor, gridColumn_Partidas_Historico,
                gridColumn_Partidas_Complemento, gridColumn_Partidas_Origem_Conta, gridColumn_Partidas_Documento, gridColumn_Partidas_Nome,
                gridColumn_Partidas_Pendencia, gridColumn_Partidas_Data_Emissao });
            gridView_Partidas.GridControl = gridControl_Partidas;
            gridView_Partidas.Name = "gridView_Partidas";
            gridView_Partidas.OptionsView.ColumnAutoWidth = false;
            //
            // gridColumn_Partidas_Lote
            //
            gridColumn_Partidas_Lote.AppearanceCell.Options.UseTextOptions = true;
            gridColumn_Partidas_Lote.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;
            gridColumn_Partidas_Lote.Caption = "Lote";
            gridColumn_Partidas_Lote.FieldName = "GridCol_Lote";
            gridColumn_Partidas_Lote.Name = "gridColumn_Partidas_Lote";
            gridColumn_Partidas_Lote.OptionsColumn.FixedWidth = true;
            gridColumn_Partidas_Lote.Summary.AddRange(new GridSummaryItem[] { new GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Count, "GridCol_Lote", "{0:N0} lanç.") });
            gridColumn_Partidas_Lote.Visible = true;
            gridColumn_Partidas_Lote.VisibleIndex = 0;
            gridColumn_Partidas_Lote.Width = 60;
            //
            // gridColumn_Partidas_Data
            //
            gridColumn_Partidas_Data.AppearanceCell.Options.UseTextOptions = true;
            gridColumn_Partidas_Data.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Center;
            gridColumn_Partidas_Data.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn_Partidas_Data.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            gridColumn_Partidas_Data.Caption = "Data";
            gridColumn_Partidas_Data.DisplayFormat.FormatString = "{0:dd/MM/yyyy}";
            gridColumn_Partidas_Data.DisplayFormat.FormatType = FormatType.DateTime;
            gridColumn_Partidas_Data.FieldName = "GridCol_Data";
            gridColumn_Partidas_Data.Name = "gridColumn_Partidas_Data";
            gridColumn_Partidas_Data.OptionsColumn.FixedWidth = true;
            gridColumn_Partidas_Data.Visible = true;
            gridColumn_Partidas_Data.VisibleIndex = 1;
            gridColumn_Partidas_Data.Width = 80;
            //
            // gridColumn_Partidas_Conta_Bancaria
            //
            gridColumn_Partidas_Conta_Bancaria.Caption = "Conta Bancária";
            gridColumn_Partidas_Conta_Bancaria.FieldName = "GridCol_Conta_Bancaria";
            gridColumn_Partidas_Conta_Bancaria.Name = "gridColumn_Partidas_Conta_Bancaria";
            gridColumn_Partidas_Conta_Bancaria.OptionsColumn.FixedWidth = true;
            gridColumn_Partidas_Conta_Bancaria.Visible = true;
            gridColumn_Partidas_Conta_Bancaria.VisibleIndex = 2;
            gridColumn_Partidas_Conta_Bancaria.Width = 200;
            //
            // gridColumn_Partidas_Tipo
            //
            gridColumn_Partidas_Tipo.Caption = "Tipo";
            gridColumn_Partidas_Tipo.FieldName = "GridCol_Tipo";
            gridColumn_Partidas_Tipo.Name = "gridColumn_Partidas_Tipo";
            gridColumn_Partidas_Tipo.OptionsColumn.FixedWidth = true;
            gridColumn_Partidas_Tipo.Visible = true;
            gridColumn_Partidas_Tipo.VisibleIndex = 3;
            gridColumn_Partidas_Tipo.Width = 95;
            //
            // gridColumn_Partidas_Conta_Debito
            //
            gridColumn_Partidas_Conta_Debito.Caption = "Débito";
            gridColumn_Partidas_Conta_Debito.FieldName = "GridCol_Conta_Debito";
            gridColumn_Partidas_Conta_Debito.Name = "gridColumn_Partidas_Conta_Debito";
            gridColumn_Partidas_Conta_Debito.OptionsColumn.FixedWidth = true;
            gridColumn_Partidas_Conta_Debito.Visible = true;
            gridColumn_Partidas_Conta_Debito.VisibleIndex = 4;
            gridColumn_Partidas_Conta_Debito.Width = 80;
            //
            // gridColumn_Partidas_Conta_Credito
            //
            gridColumn_Partidas_Conta_Credito.Caption = "Crédito";
            gridColumn_Partidas_Conta_Credito.FieldName = "GridCol_Conta_Credito";
            gridColumn_Partidas_Conta_Credito.Name = "gridColumn_Partidas_Conta_Credito";
            gridColumn_Partidas_Conta_Credito.OptionsColumn.FixedWidth = true;
            gridColumn_Partidas_Conta_Credito.Visible = true;
            gridColumn_Partidas_Conta_Credito.VisibleIndex = 5;
            gridColumn_Partidas_Conta_Credito.Width = 80;
            //
            // gridColumn_Partidas_Valor
            //
            gridColumn_Partidas_Valor.AppearanceCell.Options.UseTextOptions = true;
            gridColumn_Partidas_Valor.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;
            gridColumn_Partidas_Valor.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn_Partidas_Valor.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Far;
            gridColumn_Partidas_Valor.Caption = "Valor";
            gridColumn_Partidas_Valor.DisplayFormat.FormatString = "{0:N2}";
            gridColumn_Partidas_Valor.DisplayFormat.FormatType = FormatType.Numeric;
            gridColumn_Partidas_Valor.FieldName = "GridCol_Valor";
            gridColumn_Partidas_Valor.Name = "gridColumn_Partidas_Valor";
            gridColumn_Partidas_Valor.OptionsColumn.FixedWidth = true;
            gridColumn_Partidas_Valor.Summary.AddRange(new GridSummaryItem[] { new GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_Valor", "{0:N2}") });
            gridColumn_Partidas_Valor.Visible = true;
            gridColumn_Partidas_Valor.VisibleIndex = 6;
            gridColumn_Partidas_Valor.Width = 110;
            //
            // gridColumn_Partidas_Historico
            //
            gridColumn_Partidas_Historico.Caption = "Histórico";
            gridColumn_Partidas_Historico.FieldName = "GridCol_Historico";
            gridColumn_Partidas_Historico.Name = "gridColumn_Partidas_Historico";
            gridColumn_Partidas_Historico.OptionsColumn.FixedWidth = true;
            gridColumn_Partidas_Historico.Visible = true;
            gridColumn_Partidas_Historico.VisibleIndex = 7;
            gridColumn_Partidas_Historico.Width = 70;
            //
            // gridColumn_Partidas_Complemento
            //
            gridColumn_Partidas_Complemento.Caption = "Complemento";
            gridColumn_Partidas_Complemento.FieldName = "GridCol_Complemento";
            gridColumn_Partidas_Complemento.Name = "gridColumn_Partidas_Complemento";
            gridColumn_Partidas_Complemento.OptionsColumn.FixedWidth = true;
            gridColumn_Partidas_Complemento.Visible = true;
            gridColumn_Partidas_Complemento.VisibleIndex = 8;
            gridColumn_Partidas_Complemento.Width = 320;
            //
            // gridColumn_Partidas_Origem_Conta
            //
            gridColumn_Partidas_Origem_Conta.Caption = "Conta Contábil Vem de";
            gridColumn_Partidas_Origem_Conta.FieldName = "GridCol_Origem_Conta";
            gridColumn_Partidas_Origem_Conta.Name = "gridColumn_Partidas_Origem_Conta";
            gridColumn_Partidas_Origem_Conta.OptionsColumn.FixedWidth = true;
            gridColumn_Partidas_Origem_Conta.Visible = true;
            gridColumn_Partidas_Origem_Conta.VisibleIndex = 9;
            gridColumn_Partidas_Origem_Conta.Width = 110;
            //
            // gridColumn_Partidas_Documento
            //
            gridColumn_Partidas_Documento.Caption = "Documento";
            gridColumn_Partidas_Documento.FieldName = "GridCol_Documento";
            gridColumn_Partidas_Documento.Name = "gridColumn_Partidas_Documento";
            gridColumn_Partidas_Documento.OptionsColumn.FixedWidth = true;
            gridColumn_Partidas_Documento.Visible = true;
            gridColumn_Partidas_Documento.VisibleIndex = 10;
            gridColumn_Partidas_Documento.Width = 120;
            //
            // gridColumn_Partidas_Nome
            //
            gridColumn_Partidas_Nome.Caption = "Fornecedor / Cliente";
            gridColumn_Partidas_Nome.FieldName = "GridCol_Nome";
            gridColumn_Partidas_Nome.Name = "gridColumn_Partidas_Nome";
            gridColumn_Partidas_Nome.OptionsColumn.FixedWidth = true;
            gridColumn_Partidas_Nome.Visible = true;
            gridColumn_Partidas_Nome.VisibleIndex = 11;
            gridColumn_Partidas_Nome.Width = 200;
            //
            // gridColumn_Partidas_Pendencia
            //
            gridColumn_Partidas_Pendencia.Caption = "Pendência";
            gridColumn_Partidas_Pendencia.FieldName = "GridCol_Pendencia";
            gridColumn_Partidas_Pendencia.Name = "gridColumn_Partidas_Pendencia";
            gridColumn_Partidas_Pendencia.OptionsColumn.FixedWidth = true;
            gridColumn_Partidas_Pendencia.Visible = true;
            gridColumn_Partidas_Pendencia.VisibleIndex = 12;
            gridColumn_Partidas_Pendencia.Width = 280;
            //
            // gridColumn_Partidas_Data_Emissao
            //
            gridColumn_Partidas_Data_Emissao.AppearanceCell.Options.UseTextOptions = true;
            gridColumn_Partidas_Data_Emissao.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Center;
            gridColumn_Partidas_Data_Emissao.Caption = "Emissão do Título";
            gridColumn_Partidas_Data_Emissao.DisplayFormat.FormatString = "{0:dd/MM/yyyy}";
            gridColumn_Partidas_Data_Emissao.DisplayFormat.FormatType = FormatType.DateTime;
            gridColumn_Partidas_Data_Emissao.FieldName = "GridCol_Data_Emissao";
            gridColumn_Partidas_Data_Emissao.Name = "gridColumn_Partidas_Data_Emissao";
            gridColumn_Partidas_Data_Emissao.OptionsColumn.FixedWidth = true;
            gridColumn_Partidas_Data_Emissao.Width = 90;
            //
            // labelControl_Aviso_Parametros
            //
            labelControl_Aviso_Parametros.AllowHtmlString = true;
            labelControl_Aviso_Parametros.Appearance.Options.UseTextOptions = true;
            labelControl_Aviso_Parametros.Appearance.TextOptions.WordWrap = WordWrap.Wrap;
            labelControl_Aviso_Parametros.AutoSizeMode = LabelAutoSizeMode.Vertical;
            labelControl_Aviso_Parametros.Location = new Point(19, 119);
            labelControl_Aviso_Parametros.Name = "labelControl_Aviso_Parametros";
            labelControl_Aviso_Parametros.Padding = new System.Windows.Forms.Padding(4, 0, 0, 0);
            labelControl_Aviso_Parametros.Size = new Size(1162, 32);
            labelControl_Aviso_Parametros.StyleController = layoutControl_Main;
            labelControl_Aviso_Parametros.TabIndex = 7;
            labelControl_Aviso_Parametros.Text = resources.GetString("labelControl_Aviso_Parametros.Text");
            //
            // gridControl_Parametros
            //
            gridControl_Parametros.Location = new Point(19, 155);
            gridControl_Parametros.MainView = gridView_Parametros;
            gridControl_Parametros.Name = "gridControl_Parametros";
            gridControl_Parametros.RepositoryItems.AddRange(new RepositoryItem[] { repositoryItemTextEdit_Codigo });
            gridControl_Parametros.Size = new Size(1162, 520);
            gridControl_Parametros.TabIndex = 8;
            gridControl_Parametros.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gridView_Parametros });
            //
            // gridView_Parametros
            //
            gridView_Parametros.Columns.AddRange(new GridColumn[] { gridColumn_Parametros_Caso, gridColumn_Parametros_Conta, gridColumn_Parametros_Historico, gridColumn_Parametros_Explicacao });
            gridView_Parametros.GridControl = gridControl_Parametros;
            gridView_Parametros.Name = "gridView_Parametros";
            gridView_Parametros.OptionsView.ColumnAutoWidth = false;
            //
            // gridColumn_Parametros_Caso
            //
            gridColumn_Parametros_Caso.Caption = "Caso";
            gridColumn_Parametros_Caso.FieldName = "GridCol_Caso";
            gridColumn_Parametros_Caso.Name = "gridColumn_Parametros_Caso";
            gridColumn_Parametros_Caso.OptionsColumn.FixedWidth = true;
            gridColumn_Parametros_Caso.Visible = true;
            gridColumn_Parametros_Caso.VisibleIndex = 0;
            gridColumn_Parametros_Caso.Width = 220;
            //
            // gridColumn_Parametros_Conta
            //
            gridColumn_Parametros_Conta.Caption = "Conta Contábil";
            gridColumn_Parametros_Conta.ColumnEdit = repositoryItemTextEdit_Codigo;
            gridColumn_Parametros_Conta.FieldName = "GridCol_Conta";
            gridColumn_Parametros_Conta.Name = "gridColumn_Parametros_Conta";
            gridColumn_Parametros_Conta.OptionsColumn.FixedWidth = true;
            gridColumn_Parametros_Conta.Visible = true;
            gridColumn_Parametros_Conta.VisibleIndex = 1;
            gridColumn_Parametros_Conta.Width = 120;
            //
            // repositoryItemTextEdit_Codigo
            //
            repositoryItemTextEdit_Codigo.AutoHeight = false;
            repositoryItemTextEdit_Codigo.MaxLength = 20;
            repositoryItemTextEdit_Codigo.Name = "repositoryItemTextEdit_Codigo";
            //
            // gridColumn_Parametros_Historico
            //
            gridColumn_Parametros_Historico.Caption = "Código do Histórico";
            gridColumn_Parametros_Historico.ColumnEdit = repositoryItemTextEdit_Codigo;
            gridColumn_Parametros_Historico.FieldName = "GridCol_Historico";
            gridColumn_Parametros_Historico.Name = "gridColumn_Parametros_Historico";
            gridColumn_Parametros_Historico.OptionsColumn.FixedWidth = true;
            gridColumn_Parametros_Historico.Visible = true;
            gridColumn_Parametros_Historico.VisibleIndex = 2;
            gridColumn_Parametros_Historico.Width = 120;
            //
            // gridColumn_Parametros_Explicacao
            //
            gridColumn_Parametros_Explicacao.Caption = "Quando é usado";
            gridColumn_Parametros_Explicacao.FieldName = "GridCol_Explicacao";
            gridColumn_Parametros_Explicacao.Name = "gridColumn_Parametros_Explicacao";
            gridColumn_Parametros_Explicacao.Visible = true;
            gridColumn_Parametros_Explicacao.VisibleIndex = 3;
            gridColumn_Parametros_Explicacao.Width = 680;
            //
            // simpleButton_Salvar_Parametros
            //
            simpleButton_Salvar_Parametros.Location = new Point(1011, 679);
            simpleButton_Salvar_Parametros.Name = "simpleButton_Salvar_Parametros";
            simpleButton_Salvar_Parametros.Size = new Size(170, 22);
            simpleButton_Salvar_Parametros.StyleController = layoutControl_Main;
            simpleButton_Salvar_Parametros.TabIndex = 9;
            simpleButton_Salvar_Parametros.Text = "Salvar Alterações";
            //
            // imageComboBoxEdit_Leiaute
            //
            imageComboBoxEdit_Leiaute.Location = new Point(128, 568);
            imageComboBoxEdit_Leiaute.Name = "imageComboBoxEdit_Leiaute";
            imageComboBoxEdit_Leiaute.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            imageComboBoxEdit_Leiaute.Size = new Size(288, 20);
            imageComboBoxEdit_Leiaute.StyleController = layoutControl_Main;
            imageComboBoxEdit_Leiaute.TabIndex = 10;
            //
            // panelControl_Opcoes
            //
            panelControl_Opcoes.BorderStyle = BorderStyles.NoBorder;
            panelControl_Opcoes.Location = new Point(8, 592);
            panelControl_Opcoes.Name = "panelControl_Opcoes";
            panelControl_Opcoes.Size = new Size(408, 114);
            panelControl_Opcoes.TabIndex = 11;
            //
            // Root
            //
            Root.EnableIndentsWithoutBorders = DefaultBoolean.True;
            Root.GroupBordersVisible = false;
            Root.Items.AddRange(new BaseLayoutItem[] { layoutControlGroup_Selecao, layoutControlGroup_Arquivo, layoutControlGroup_Conferencia, tabbedControlGroup_Detalhe });
            Root.Name = "Root";
            Root.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
            Root.Size = new Size(1200, 720);
            Root.TextVisible = false;
            //
            // layoutControlGroup_Selecao
            //
            layoutControlGroup_Selecao.AppearanceGroup.Font = new Font("Tahoma", 8.25F, FontStyle.Bold);
            layoutControlGroup_Selecao.AppearanceGroup.Options.UseFont = true;
            layoutControlGroup_Selecao.Items.AddRange(new BaseLayoutItem[] { layoutControlItem_Data_Inicial, layoutControlItem_Data_Final, layoutControlItem_Conferir, layoutControlItem_Contas });
            layoutControlGroup_Selecao.Location = new Point(0, 0);
            layoutControlGroup_Selecao.Name = "layoutControlGroup_Selecao";
            layoutControlGroup_Selecao.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            layoutControlGroup_Selecao.Size = new Size(420, 530);
            layoutControlGroup_Selecao.Text = "Período e contas";
            //
            // layoutControlItem_Data_Inicial
            //
            layoutControlItem_Data_Inicial.Control = dateEdit_Data_Inicial;
            layoutControlItem_Data_Inicial.Location = new Point(0, 0);
            layoutControlItem_Data_Inicial.MinSize = new Size(121, 24);
            layoutControlItem_Data_Inicial.Name = "layoutControlItem_Data_Inicial";
            layoutControlItem_Data_Inicial.Size = new Size(414, 26);
            layoutControlItem_Data_Inicial.SizeConstraintsType = SizeConstraintsType.Custom;
            layoutControlItem_Data_Inicial.Text = "Data inicial:";
            layoutControlItem_Data_Inicial.TextSize = new Size(55, 13);
            //
            // layoutControlItem_Data_Final
            //
            layoutControlItem_Data_Final.Control = dateEdit_Data_Final;
            layoutControlItem_Data_Final.Location = new Point(0, 26);
            layoutControlItem_Data_Final.MinSize = new Size(121, 24);
            layoutControlItem_Data_Final.Name = "layoutControlItem_Data_Final";
            layoutControlItem_Data_Final.Size = new Size(414, 26);
            layoutControlItem_Data_Final.SizeConstraintsType = SizeConstraintsType.Custom;
            layoutControlItem_Data_Final.Text = "Data final:";
            layoutControlItem_Data_Final.TextSize = new Size(55, 13);
            //
            // layoutControlItem_Conferir
            //
            layoutControlItem_Conferir.Control = simpleButton_Conferir;
            layoutControlItem_Conferir.Location = new Point(0, 52);
            layoutControlItem_Conferir.MinSize = new Size(50, 26);
            layoutControlItem_Conferir.Name = "layoutControlItem_Conferir";
            layoutControlItem_Conferir.Size = new Size(414, 26);
            layoutControlItem_Conferir.SizeConstraintsType = SizeConstraintsType.Custom;
            layoutControlItem_Conferir.TextVisible = false;
            //
            // layoutControlItem_Contas
            //
            layoutControlItem_Contas.Control = gridControl_Contas;
            layoutControlItem_Contas.Location = new Point(0, 78);
            layoutControlItem_Contas.MinSize = new Size(200, 200);
            layoutControlItem_Contas.Name = "layoutControlItem_Contas";
            layoutControlItem_Contas.Size = new Size(414, 421);
            layoutControlItem_Contas.SizeConstraintsType = SizeConstraintsType.Custom;
            layoutControlItem_Contas.TextVisible = false;
            //
            // layoutControlGroup_Conferencia
            //
            layoutControlGroup_Conferencia.AppearanceGroup.Font = new Font("Tahoma", 8.25F, FontStyle.Bold);
            layoutControlGroup_Conferencia.AppearanceGroup.Options.UseFont = true;
            layoutControlGroup_Conferencia.Items.AddRange(new BaseLayoutItem[] { layoutControlItem_Painel });
            layoutControlGroup_Conferencia.Location = new Point(420, 0);
            layoutControlGroup_Conferencia.Name = "layoutControlGroup_Conferencia";
            layoutControlGroup_Conferencia.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            layoutControlGroup_Conferencia.Size = new Size(770, 250);
            layoutControlGroup_Conferencia.Text = "Conferência";
            //
            // layoutControlItem_Painel
            //
            layoutControlItem_Painel.Control = labelControl_Painel;
            layoutControlItem_Painel.Location = new Point(0, 0);
            layoutControlItem_Painel.MinSize = new Size(200, 180);
            layoutControlItem_Painel.Name = "layoutControlItem_Painel";
            layoutControlItem_Painel.Size = new Size(764, 219);
            layoutControlItem_Painel.SizeConstraintsType = SizeConstraintsType.Custom;
            layoutControlItem_Painel.TextVisible = false;
            //
            // tabbedControlGroup_Detalhe
            //
            tabbedControlGroup_Detalhe.Location = new Point(420, 250);
            tabbedControlGroup_Detalhe.Name = "tabbedControlGroup_Detalhe";
            tabbedControlGroup_Detalhe.SelectedTabPage = layoutControlGroup_Previa;
            tabbedControlGroup_Detalhe.Size = new Size(770, 460);
            tabbedControlGroup_Detalhe.TabPages.AddRange(new BaseLayoutItem[] { layoutControlGroup_Previa, layoutControlGroup_Parametros });
            //
            // layoutControlGroup_Previa
            //
            layoutControlGroup_Previa.Items.AddRange(new BaseLayoutItem[] { layoutControlItem_Opcoes_Previa, layoutControlItem_Partidas });
            layoutControlGroup_Previa.Location = new Point(0, 0);
            layoutControlGroup_Previa.Name = "layoutControlGroup_Previa";
            layoutControlGroup_Previa.Size = new Size(746, 413);
            layoutControlGroup_Previa.Text = "Prévia dos lançamentos";
            //
            // layoutControlItem_Opcoes_Previa
            //
            layoutControlItem_Opcoes_Previa.Control = caltarixOpcoesGridView_Previa;
            layoutControlItem_Opcoes_Previa.Location = new Point(0, 0);
            layoutControlItem_Opcoes_Previa.MaxSize = new Size(0, 36);
            layoutControlItem_Opcoes_Previa.MinSize = new Size(200, 36);
            layoutControlItem_Opcoes_Previa.Name = "layoutControlItem_Opcoes_Previa";
            layoutControlItem_Opcoes_Previa.Size = new Size(746, 36);
            layoutControlItem_Opcoes_Previa.SizeConstraintsType = SizeConstraintsType.Custom;
            layoutControlItem_Opcoes_Previa.TextVisible = false;
            //
            // layoutControlItem_Partidas
            //
            layoutControlItem_Partidas.Control = gridControl_Partidas;
            layoutControlItem_Partidas.Location = new Point(0, 36);
            layoutControlItem_Partidas.Name = "layoutControlItem_Partidas";
            layoutControlItem_Partidas.Size = new Size(746, 377);
            layoutControlItem_Partidas.TextVisible = false;
            //
            // layoutControlGroup_Parametros
            //
            layoutControlGroup_Parametros.Items.AddRange(new BaseLayoutItem[] { layoutControlItem_Aviso_Parametros, layoutControlItem_Parametros, emptySpaceItem_Parametros, layoutControlItem_Salvar_Parametros });
            layoutControlGroup_Parametros.Location = new Point(0, 0);
            layoutControlGroup_Parametros.Name = "layoutControlGroup_Parametros";
            layoutControlGroup_Parametros.Size = new Size(746, 413);
            layoutControlGroup_Parametros.Text = "Contas e históricos contábeis";
            //
            // layoutControlItem_Aviso_Parametros
            //
            layoutControlItem_Aviso_Parametros.Control = labelControl_Aviso_Parametros;
            layoutControlItem_Aviso_Parametros.Location = new Point(0, 0);
            layoutControlItem_Aviso_Parametros.MaxSize = new Size(0, 36);
            layoutControlItem_Aviso_Parametros.MinSize = new Size(200, 36);
            layoutControlItem_Aviso_Parametros.Name = "layoutControlItem_Aviso_Parametros";
            layoutControlItem_Aviso_Parametros.Size = new Size(746, 36);
            layoutControlItem_Aviso_Parametros.SizeConstraintsType = SizeConstraintsType.Custom;
            layoutControlItem_Aviso_Parametros.TextVisible = false;
            //
            // layoutControlItem_Parametros
            //
            layoutControlItem_Parametros.Control = gridControl_Parametros;
            layoutControlItem_Parametros.Location = new Point(0, 36);
            layoutControlItem_Parametros.Name = "layoutControlItem_Parametros";
            layoutControlItem_Parametros.Size = new Size(746, 351);
            layoutControlItem_Parametros.TextVisible = false;
            //
            // emptySpaceItem_Parametros
            //
            emptySpaceItem_Parametros.Location = new Point(0, 387);
            emptySpaceItem_Parametros.Name = "emptySpaceItem_Parametros";
            emptySpaceItem_Parametros.Size = new Size(572, 26);
            //
            // layoutControlItem_Salvar_Parametros
            //
            layoutControlItem_Salvar_Parametros.Control = simpleButton_Salvar_Parametros;
            layoutControlItem_Salvar_Parametros.Location = new Point(572, 387);
            layoutControlItem_Salvar_Parametros.MaxSize = new Size(174, 26);
            layoutControlItem_Salvar_Parametros.MinSize = new Size(174, 26);
            layoutControlItem_Salvar_Parametros.Name = "layoutControlItem_Salvar_Parametros";
            layoutControlItem_Salvar_Parametros.Size = new Size(174, 26);
            layoutControlItem_Salvar_Parametros.SizeConstraintsType = SizeConstraintsType.Custom;
            layoutControlItem_Salvar_Parametros.TextVisible = false;
            //
            // layoutControlGroup_Arquivo
            //
            layoutControlGroup_Arquivo.AppearanceGroup.Font = new Font("Tahoma", 8.25F, FontStyle.Bold);
            layoutControlGroup_Arquivo.AppearanceGroup.Options.UseFont = true;
            layoutControlGroup_Arquivo.Items.AddRange(new BaseLayoutItem[] { layoutControlItem_Leiaute, layoutControlItem_Opcoes });
            layoutControlGroup_Arquivo.Location = new Point(0, 530);
            layoutControlGroup_Arquivo.Name = "layoutControlGroup_Arquivo";
            layoutControlGroup_Arquivo.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            layoutControlGroup_Arquivo.Size = new Size(420, 180);
            layoutControlGroup_Arquivo.Text = "Arquivo";
            //
            // layoutControlItem_Leiaute
            //
            layoutControlItem_Leiaute.Control = imageComboBoxEdit_Leiaute;
            layoutControlItem_Leiaute.Location = new Point(0, 0);
            layoutControlItem_Leiaute.Name = "layoutControlItem_Leiaute";
            layoutControlItem_Leiaute.Size = new Size(414, 24);
            layoutControlItem_Leiaute.Text = "Leiaute:";
            layoutControlItem_Leiaute.TextSize = new Size(110, 13);
            //
            // layoutControlItem_Opcoes
            //
            layoutControlItem_Opcoes.Control = panelControl_Opcoes;
            layoutControlItem_Opcoes.Location = new Point(0, 24);
            layoutControlItem_Opcoes.MinSize = new Size(200, 104);
            layoutControlItem_Opcoes.Name = "layoutControlItem_Opcoes";
            layoutControlItem_Opcoes.Size = new Size(414, 125);
            layoutControlItem_Opcoes.SizeConstraintsType = SizeConstraintsType.Custom;
            layoutControlItem_Opcoes.TextVisible = false;
            //
            // frmExportacao_Contabil
            //
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(1200, 720);
            Controls.Add(layoutControl_Main);
            Name = "frmExportacao_Contabil";
            StartPosition = FormStartPosition.CenterParent;
            Text = "Exportação Contábil";
            ((ISupportInitialize)layoutControl_Main).EndInit();
            layoutControl_Main.ResumeLayout(false);
            ((ISupportInitialize)dateEdit_Data_Inicial.Properties.CalendarTimeProperties).EndInit();
            ((ISupportInitialize)dateEdit_Data_Inicial.Properties).EndInit();
            ((ISupportInitialize)dateEdit_Data_Final.Properties.CalendarTimeProperties).EndInit();
            ((ISupportInitialize)dateEdit_Data_Final.Properties).EndInit();
            ((ISupportInitialize)gridControl_Contas).EndInit();
            ((ISupportInitialize)gridView_Contas).EndInit();
            ((ISupportInitialize)repositoryItemCheckEdit_Exportar).EndInit();
            ((ISupportInitialize)gridControl_Partidas).EndInit();
            ((ISupportInitialize)gridView_Partidas).EndInit();
            ((ISupportInitialize)gridControl_Parametros).EndInit();
            ((ISupportInitialize)gridView_Parametros).EndInit();
            ((ISupportInitialize)repositoryItemTextEdit_Codigo).EndInit();
            ((ISupportInitialize)Root).EndInit();
            ((ISupportInitialize)layoutControlGroup_Selecao).EndInit();
            ((ISupportInitialize)layoutControlItem_Data_Inicial).EndInit();
            ((ISupportInitialize)layoutControlItem_Data_Final).EndInit();
            ((ISupportInitialize)layoutControlItem_Conferir).EndInit();
            ((ISupportInitialize)layoutControlItem_Contas).EndInit();
            ((ISupportInitialize)layoutControlGroup_Conferencia).EndInit();
            ((ISupportInitialize)layoutControlItem_Painel).EndInit();
            ((ISupportInitialize)tabbedControlGroup_Detalhe).EndInit();
            ((ISupportInitialize)layoutControlGroup_Previa).EndInit();
            ((ISupportInitialize)layoutControlItem_Opcoes_Previa).EndInit();
            ((ISupportInitialize)layoutControlItem_Partidas).EndInit();
            ((ISupportInitialize)layoutControlGroup_Parametros).EndInit();
            ((ISupportInitialize)layoutControlItem_Aviso_Parametros).EndInit();
            ((ISupportInitialize)layoutControlItem_Parametros).EndInit();
            ((ISupportInitialize)emptySpaceItem_Parametros).EndInit();
            ((ISupportInitialize)layoutControlItem_Salvar_Parametros).EndInit();
            ((ISupportInitialize)imageComboBoxEdit_Leiaute.Properties).EndInit();
            ((ISupportInitialize)panelControl_Opcoes).EndInit();
            ((ISupportInitialize)layoutControlGroup_Arquivo).EndInit();
            ((ISupportInitialize)layoutControlItem_Leiaute).EndInit();
            ((ISupportInitialize)layoutControlItem_Opcoes).EndInit();
            ResumeLayout(false);
        }

        #endregion " Designer "
    }
}
