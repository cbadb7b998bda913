/*
 * Lets the user pick a card-expense layout, read a spreadsheet through an embedded importer
 * control, preview the rows and save them through Despesa_Cartao_Importacao.Gravar. Choosing a
 * layout creates the importer once, clears the preview and loads that layout. While reading,
 * Ler_Linha builds each row with Montar_Linha and either keeps it in myLinhas, counts it in
 * myDescartadas, or stops the read. When reading ends, the grid is rebound to myLinhas and the
 * summary is recomputed. Gravar sends the list and the discarded count, stores myResultado and
 * closes with OK, after which Exibir reports the result.
 */
using CALTARIX;
using BriveVan.Componentes;
using BriveVan.Componentes.CALTARIXImportador;
using BriveVan.Componentes.Extensoes;
using BriveVan.Negocios.Integracao.Despesa_Cartao;
using CALTARIX.Resources;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraLayout;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using static BriveVan.Componentes.Extensoes.ExtGridView;
using static BriveVan.Componentes.Extensoes.ExtXtraForm;
using static BriveVan.Negocios.Integracao.Despesa_Cartao.Despesa_Cartao_Importacao;

namespace BriveVan.Integracoes.Despesa_Cartao
{
    /// <summary>
    /// Import screen for card expense statements: rows are read into a preview, and only confirmed
    /// rows go to Despesa_Cartao_Importacao.Gravar.
    /// </summary>
    public class frmDespesa_Cartao_Importacao : XtraForm
    {
        /// <summary>
        /// Null until the first layout choice; the EditValueChanged handler tests this to decide
        /// whether to create the control.
        /// </summary>
        private BriveVan.Componentes.CALTARIXImportador.CALTARIXImportador myUscImportador;
        /// <summary>
        /// Holds every built row, including those that failed validation. Limpar_Previa and the
        /// importer's start event replace it with a new list rather than clearing it, so the grid
        /// only shows the new rows after DataSource is reassigned.
        /// </summary>
        private List<Linha> myLinhas = new List<Linha>();
        /// <summary>
        /// Counts rows for which Montar_Linha produced no Linha, except one with Numero 0. It is
        /// added to the read total in the summary and passed to Gravar.
        /// </summary>
        private int myDescartadas = 0;
        /// <summary>
        /// Filled only by Gravar, and read by Exibir_Resultado after the dialog has closed with OK.
        /// </summary>
        private Resultado myResultado;

        private IContainer components;
        private LayoutControl layoutControl1;
        private LayoutControlGroup Root;
        private ComboBoxEdit comboBoxEdit_Layout;
        private XtraUserControl xtraUserControl_Main;
        private GridControl gridControl_Previa;
        private GridView gridView_Previa;
        private GridColumn gridColumn_Linha;
        private GridColumn gridColumn_Data;
        private GridColumn gridColumn_Usuario;
        private GridColumn gridColumn_Final;
        private GridColumn gridColumn_Tipo;
        private GridColumn gridColumn_Descricao;
        private GridColumn gridColumn_Valor;
        private GridColumn gridColumn_Status;
        private GridColumn gridColumn_Relatorio;
        private GridColumn gridColumn_Erro;
        private LabelControl labelControl_Resumo;
        private LayoutControlItem layoutControlItem_Layout;
        private EmptySpaceItem emptySpaceItem_Layout;
        private LayoutControlItem layoutControlItem_Main;
        private LayoutControlItem layoutControlItem_Previa;
        private LayoutControlItem layoutControlItem_Resumo;
        private SplitterItem splitterItem1;
        private CALTARIXValidacao caltarixValidacao;

        public frmDespesa_Cartao_Importacao()
        {
            InitializeComponent();
            // Must run after InitializeComponent, because it uses the combo, the grid and the
            // validator that InitializeComponent creates.
            Inicializar_Componentes();

            comboBoxEdit_Layout.EditValueChanged += (s, e) =>
            {
                // A cleared combo (index -1) loads nothing and leaves the current preview as it
                // is.
                if (comboBoxEdit_Layout.SelectedIndex == -1)
                {
                    return;
                }

                // The importer is created only on the first layout choice and is then reused for
                // every later choice.
                if (myUscImportador == null)
                {
                    xtraUserControl_Main.CALTARIX_Trabalho_Iniciar();
                    Inicializar_Componente_Importador();
                    xtraUserControl_Main.CALTARIX_Trabalho_Descansar();
                }

                // Clear the preview before loading the new layout so that rows read under the
                // previous layout are not shown or saved with the new layout's ID.
                Limpar_Previa();
                // Later rows read under this layout reach Ler_Linha through the CALTARIX_Validar
                // handler.
                myUscImportador.Carregar(Layout_ID());
            };

            // Runs once the form is displayed, after Inicializar_Componentes has filled the combo;
            // with zero or several layouts, the user has to choose one.
            Shown += (s, e) =>
            {
                // With only one layout, selecting it here fires EditValueChanged, which creates
                // the importer and loads the layout without a click.
                if (comboBoxEdit_Layout.Properties.Items.Count == 1)
                {
                    comboBoxEdit_Layout.SelectedIndex = 0;
                }
            };
        }

        private void Inicializar_Componentes()
        {
            this.CALTARIX_Ajustar_Icone(Icones_SVG.Importar_1);
            // The save button runs Gravar.
            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(eTP_Conf.Salvar, Gravar, true);

            // O combo mostra so os layouts que sao do tipo Despesa de Cartao.
            ConexaoSqlClient myConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
            comboBoxEdit_Layout.CALTARIX_Carregar_EDI_Esquema(myConexao, "Despesa de Cartão - ");
            // Closed as soon as the combo is filled; nothing else in this form uses this
            // connection.
            myConexao.Fechar();

            caltarixValidacao.CALTARIX_Adicionar_Controle(comboBoxEdit_Layout);
            caltarixValidacao.CALTARIX_Executar_Validacao(false);

            // Combined with AllowSort = false in InitializeComponent, this keeps the preview
            // read-only and in the order the rows were read.
            gridView_Previa.CALTARIX_Ajustar_UI(new GridView_Atributos
            {
                Editavel = DefaultBoolean.False,
                Exibir_Auto_Filtro = DefaultBoolean.False,
                Exibir_Indicador_Registro = DefaultBoolean.False,
                Exibir_Painel_Agrupamento = DefaultBoolean.False,
            });

            // Linha que nao entra fica em vermelho, para a usuaria ver de cara o que vai ficar de fora.
            gridView_Previa.RowStyle += (s, e) =>
            {
                // Negative handles are not data rows, so GetRow would not return a Linha for them.
                if (e.RowHandle < 0)
                {
                    return;
                }

                if (gridView_Previa.GetRow(e.RowHandle) is Linha myLinha && !myLinha.Ok)
                {
                    e.Appearance.ForeColor = DXSkinColors.ForeColors.Critical;
                }
            };

            // myLinhas starts empty, so this shows the instruction text.
            Atualizar_Resumo();
        }

        /// <summary>
        /// Returns true only when Gravar finished and closed the form with OK. The result is shown
        /// inside the using block, before the form is disposed.
        /// </summary>
        public static bool Exibir(IWin32Window owner)
        {
            // The using block disposes the form only after Exibir_Resultado has read myResultado.
            using (frmDespesa_Cartao_Importacao myFrm = new frmDespesa_Cartao_Importacao())
            {
                if (myFrm.ShowDialog(owner) != DialogResult.OK)
                {
                    return false;
                }

                myFrm.Exibir_Resultado();

                return true;
            }
        }

        private int Layout_ID()
        {
            // Reads the key of the item selected at the moment of the call, so reading and saving
            // use whichever layout is currently chosen.
            return Convert.ToInt32(comboBoxEdit_Layout.CALTARIX_Pegar_Item().Chave);
        }

        private void Limpar_Previa()
        {
            // Rebinding to a fresh list also empties the grid at once, even while the importer
            // holds no rows.
            myLinhas = new List<Linha>();
            myDescartadas = 0;
            gridControl_Previa.DataSource = myLinhas;

            Atualizar_Resumo();
        }

        private void Inicializar_Componente_Importador()
        {
            // Fill docking makes the importer occupy the whole xtraUserControl_Main area above the
            // splitter.
            myUscImportador = new BriveVan.Componentes.CALTARIXImportador.CALTARIXImportador
            {
                Dock = DockStyle.Fill
            };

            xtraUserControl_Main.Controls.Add(myUscImportador);

            // A new list is started here, but the grid stays bound to the old one until
            // CALTARIX_Terminar rebinds it, so rows never appear while the file is still being read.
            myUscImportador.CALTARIX_Iniciar += (s, e) =>
            {
                myLinhas = new List<Linha>();
                myDescartadas = 0;
            };

            myUscImportador.CALTARIX_Terminar += (s, e) =>
            {
                // Points the grid at the list built during this read. RefreshData then redraws the
                // grid even when the same list reference was already bound.
                gridControl_Previa.DataSource = myLinhas;
                gridView_Previa.RefreshData();

                Atualizar_Resumo();
            };

            // Cada linha do arquivo passa por aqui.
            myUscImportador.CALTARIX_Validar += (s, e) => Ler_Linha(e);
        }

        private void Ler_Linha(BriveVan.Componentes.CALTARIXImportador.CALTARIXImportador.EDI_Validar_EventArgs e)
        {
            // The row's field values, keyed by field name, are the only row data passed to
            // Montar_Linha.
            Dictionary<string, string> myCampos = new Dictionary<string, string>();

            foreach (var myDado in e.Linha.Registro)
            {
                // If a field name repeats, the last value wins; a field with no value becomes an
                // empty string.
                myCampos[myDado.Fieldname] = myDado.XLXS_Valor.FirstOrDefault() ?? string.Empty;
            }

            // mySequencia is Numero plus one, so Numero 4 gives 5. That value is passed to
            // Montar_Linha and shown in the messages.
            int mySequencia = e.Linha.Numero + 1;

            Linha myLinha;

            // Montar_Linha reports a failure through its return value instead of throwing. A null
            // myLinha together with a null exception marks a discarded row.
            Exception myException = Despesa_Cartao_Importacao.Montar_Linha(
              Layout_ID(), mySequencia, myCampos, out myLinha);

            // An exception stops the whole read (Encerrar), whereas a row that only fails
            // validation is still kept and reading goes on.
            if (myException != null)
            {
                e.Sucesso = false;
                e.Encerrar = true;
                e.Mensagem_Erro = $"Linha {mySequencia}: {myException.Message}";

                // The exception is reported here as well as handed to the importer through
                // Mensagem_Erro.
                Util.Erros.Processar_Erro(myException);

                return;
            }

            // Descartada (saldo, sem valor): nao entra na previa.
            if (myLinha == null)
            {
                // A discarded row with Numero 0 is not counted, so it is left out of the "lidas"
                // total.
                if (e.Linha.Numero > 0) myDescartadas++;
                // Discarded rows are reported as successes, so the importer does not mark them as
                // errors.
                e.Sucesso = true;

                return;
            }

            // Rows with errors are kept as well, so they show in red and count in the summary.
            myLinhas.Add(myLinha);

            // Sucesso follows Ok, so the importer flags a row with errors while the preview still
            // keeps it.
            e.Sucesso = myLinha.Ok;
            if (!myLinha.Ok)
            {
                e.Mensagem_Erro = $"Linha {mySequencia}: {myLinha.Erro}";
            }
        }

        private void Atualizar_Resumo()
        {
            // Everything is recomputed from myLinhas on each call, so the summary stays right
            // after a clear, a new read or a rebind.
            int myProntas = myLinhas.Count(l => l.Ok);
            int myComErro = myLinhas.Count - myProntas;

            // With no rows at all, even if some were discarded, the instruction text is shown
            // instead of counts.
            if (myLinhas.Count == 0)
            {
                labelControl_Resumo.Text = "Escolha o layout, abra a planilha e use <b>Importar</b> " +
                    "para ler as linhas. Nada é gravado até o <b>Processar</b>.";

                return;
            }

            // Only Ok rows are summed. For example, Ok rows of 10.00 and 5.50, one error row of
            // 7.00 and 2 discarded give "5 linha(s)", a total of 15.50 and 1 with error.
            decimal myTotal = myLinhas.Where(l => l.Ok).Sum(l => l.Valor);

            // The <b> tags render as bold because labelControl_Resumo has AllowHtmlString set; N2
            // formats the total with two decimals in the current culture.
            labelControl_Resumo.Text =
                $"{myLinhas.Count + myDescartadas} linha(s) lida(s): <b>{myProntas} pronta(s) para entrar</b>, somando {myTotal:N2}, " +
                $"e {myDescartadas} de saldo ignorada(s)" +
                (myComErro > 0 ? $". <b>{myComErro} com erro</b> fica(m) de fora." : ".");
        }

        private void Gravar()
        {
            // Called from the save button. It counts the ready rows again instead of trusting the
            // summary label.
            int myProntas = myLinhas.Count(l => l.Ok);

            // With nothing ready, the message depends on the cause: no row read yet, or every row
            // failed validation.
            if (myProntas == 0)
            {
                Util.Mensagem.Exibir_Aviso(myLinhas.Count == 0
                  ? "Leia a planilha primeiro, pelo Importar."
                  : "Não há linha sem erro para gravar.");
                return;
            }

            int myComErro = myLinhas.Count - myProntas;

            string myAviso = myComErro == 0
              ? string.Empty
              : $" As {myComErro} linha(s) com erro ficam de fora.";

            // Answering No returns with the form still open and the preview untouched.
            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao($"Confirma a gravação de {myProntas} linha(s)?{myAviso}") != DialogResult.Yes)
            {
                return;
            }

            Exception myException = null;

            try
            {
                Util.Trabalho.Iniciar(true);

                // The whole list goes, error rows included, together with the discarded count;
                // myResultado is filled by ref for Exibir_Resultado.
                myException = Despesa_Cartao_Importacao.Gravar(
                  Layout_ID(), myLinhas, myDescartadas, Name, out myResultado);
            }
            catch (Exception myEx)
            {
                // An exception thrown by Gravar and one returned by it take the same reporting
                // path below.
                myException = myEx;
            }
            finally
            {
                // Runs even when Gravar throws, so the busy state always ends.
                Util.Trabalho.Descansar();
            }

            if (myException != null)
            {
                Util.Erros.Processar_Erro(myException);

                return;
            }

            // Set only on success; on error the form stays open with the preview intact.
            DialogResult = DialogResult.OK;
            // Closing with DialogResult OK makes ShowDialog in Exibir return OK, which leads to
            // Exibir_Resultado.
            Close();
        }

        private void Exibir_Resultado()
        {
            // The sentence about Geradas is added only when that count is above zero.
            Util.Mensagem.Exibir_Informacao(
              $"{myResultado.Incluidas} linha(s) incluída(s), {myResultado.Atualizadas} atualizada(s) e {myResultado.Iguais} igual(is) ao que já estava gravado." +
              (myResultado.Geradas > 0 ? $" {myResultado.Geradas} já têm título e não mudaram." : string.Empty));
        }

        protected override void Dispose(bool disposing)
        {
            // components is the container passed to caltarixValidacao's constructor. The base call
            // then disposes the form and its child controls.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Stacks the layout combo, the importer area, a splitter, the preview grid and the summary
        /// label from top to bottom. The grid columns bind by FieldName to the properties of the
        /// rows in the bound list.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.layoutControl1 = new LayoutControl();
            this.comboBoxEdit_Layout = new ComboBoxEdit();
            this.xtraUserControl_Main = new XtraUserControl();
            this.gridControl_Previa = new GridControl();
            this.gridView_Previa = new GridView();
            this.gridColumn_Linha = new GridColumn();
            this.gridColumn_Data = new GridColumn();
            this.gridColumn_Usuario = new GridColumn();
            this.gridColumn_Final = new GridColumn();
            this.gridColumn_Tipo = new GridColumn();
            this.gridColumn_Descricao = new GridColumn();
            this.gridColumn_Valor = new GridColumn();
            this.gridColumn_Status = new GridColumn();
            this.gridColumn_Relatorio = new GridColumn();
            this.gridColumn_Erro = new GridColumn();
            this.labelControl_Resumo = new LabelControl();
            this.Root = new LayoutControlGroup();
            this.layoutControlItem_Layout = new LayoutControlItem();
            this.emptySpaceItem_Layout = new EmptySpaceItem();
            this.layoutControlItem_Main = new LayoutControlItem();
            this.layoutControlItem_Previa = new LayoutControlItem();
            this.layoutControlItem_Resumo = new LayoutControlItem();
            this.splitterItem1 = new SplitterItem();
            this.caltarixValidacao = new CALTARIXValidacao(this.components);
            ((ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((ISupportInitialize)(this.comboBoxEdit_Layout.Properties)).BeginInit();
            ((ISupportInitialize)(this.gridControl_Previa)).BeginInit();
            ((ISupportInitialize)(this.gridView_Previa)).BeginInit();
            ((ISupportInitialize)(this.Root)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem_Layout)).BeginInit();
            ((ISupportInitialize)(this.emptySpaceItem_Layout)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem_Main)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem_Previa)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem_Resumo)).BeginInit();
            ((ISupportInitialize)(this.splitterItem1)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.comboBoxEdit_Layout);
            this.layoutControl1.Controls.Add(this.xtraUserControl_Main);
            this.layoutControl1.Controls.Add(this.gridControl_Previa);
            this.layoutControl1.Controls.Add(this.labelControl_Resumo);
            this.layoutControl1.Dock = DockStyle.Fill;
            this.layoutControl1.Location = new Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new Rectangle(1226, 376, 650, 400);
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new Size(1180, 612);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // comboBoxEdit_Layout
            // 
            this.comboBoxEdit_Layout.Location = new Point(54, 12);
            this.comboBoxEdit_Layout.Name = "comboBoxEdit_Layout";
            this.comboBoxEdit_Layout.Properties.Buttons.AddRange(new EditorButton[] {
            new EditorButton(ButtonPredefines.Combo)});
            this.comboBoxEdit_Layout.Size = new Size(469, 20);
            this.comboBoxEdit_Layout.StyleController = this.layoutControl1;
            this.comboBoxEdit_Layout.TabIndex = 4;
            // 
            // xtraUserControl_Main
            // 
            this.xtraUserControl_Main.Location = new Point(12, 36);
            this.xtraUserControl_Main.Name = "xtraUserControl_Main";
            this.xtraUserControl_Main.Size = new Size(1156, 311);
            this.xtraUserControl_Main.TabIndex = 5;
            // 
            // gridControl_Previa
            // 
            this.gridControl_Previa.Location = new Point(12, 379);
            this.gridControl_Previa.MainView = this.gridView_Previa;
            this.gridControl_Previa.Name = "gridControl_Previa";
            this.gridControl_Previa.Size = new Size(1156, 204);
            this.gridControl_Previa.TabIndex = 6;
            this.gridControl_Previa.ViewCollection.AddRange(new BaseView[] {
            this.gridView_Previa});
            // 
            // gridView_Previa
            // 
            this.gridView_Previa.Columns.AddRange(new GridColumn[] {
            this.gridColumn_Linha,
            this.gridColumn_Data,
            this.gridColumn_Usuario,
            this.gridColumn_Final,
            this.gridColumn_Tipo,
            this.gridColumn_Descricao,
            this.gridColumn_Valor,
            this.gridColumn_Status,
            this.gridColumn_Relatorio,
            this.gridColumn_Erro});
            this.gridView_Previa.GridControl = this.gridControl_Previa;
            this.gridView_Previa.Name = "gridView_Previa";
            this.gridView_Previa.OptionsCustomization.AllowSort = false;
            // 
            // gridColumn_Linha
            // 
            this.gridColumn_Linha.Caption = "Linha";
            this.gridColumn_Linha.FieldName = "Linha_Planilha";
            this.gridColumn_Linha.Name = "gridColumn_Linha";
            this.gridColumn_Linha.Visible = true;
            this.gridColumn_Linha.VisibleIndex = 0;
            this.gridColumn_Linha.Width = 50;
            // 
            // gridColumn_Data
            // 
            this.gridColumn_Data.Caption = "Data";
            this.gridColumn_Data.DisplayFormat.FormatString = "dd/MM/yyyy HH:mm";
            this.gridColumn_Data.DisplayFormat.FormatType = FormatType.DateTime;
            this.gridColumn_Data.FieldName = "Data";
            this.gridColumn_Data.Name = "gridColumn_Data";
            this.gridColumn_Data.Visible = true;
            this.gridColumn_Data.VisibleIndex = 1;
            this.gridColumn_Data.Width = 115;
            // 
            // gridColumn_Usuario
            // 
            this.gridColumn_Usuario.Caption = "Usuário";
            this.gridColumn_Usuario.FieldName = "Usuario";
            this.gridColumn_Usuario.Name = "gridColumn_Usuario";
            this.gridColumn_Usuario.Visible = true;
            this.gridColumn_Usuario.VisibleIndex = 2;
            this.gridColumn_Usuario.Width = 170;
            // 
            // gridColumn_Final
            // 
            this.gridColumn_Final.Caption = "Final";
            this.gridColumn_Final.FieldName = "Cartao_Final";
            this.gridColumn_Final.Name = "gridColumn_Final";
            this.gridColumn_Final.Visible = true;
            this.gridColumn_Final.VisibleIndex = 3;
            this.gridColumn_Final.Width = 50;
            // 
            // gridColumn_Tipo
            // 
            this.gridColumn_Tipo.Caption = "Tipo";
            this.gridColumn_Tipo.FieldName = "Tipo";
            this.gridColumn_Tipo.Name = "gridColumn_Tipo";
            this.gridColumn_Tipo.Visible = true;
            this.gridColumn_Tipo.VisibleIndex = 4;
            this.gridColumn_Tipo.Width = 90;
            // 
            // gridColumn_Descricao
            // 
            this.gridColumn_Descricao.Caption = "Descrição";
            this.gridColumn_Descricao.FieldName = "Descricao";
            this.gridColumn_Descricao.Name = "gridColumn_Descricao";
            this.gridColumn_Descricao.Visible = true;
            this.gridColumn_Descricao.VisibleIndex = 5;
            this.gridColumn_Descricao.Width = 220;
            // 
            // gridColumn_Valor
            // 
            this.gridColumn_Valor.Caption = "Valor";
            this.gridColumn_Valor.DisplayFormat.FormatString = "n2";
            this.gridColumn_Valor.DisplayFormat.FormatType = FormatType.Numeric;
            this.gridColumn_Valor.FieldName = "Valor";
            this.gridColumn_Valor.Name = "gridColumn_Valor";
            this.gridColumn_Valor.Visible = true;
            this.gridColumn_Valor.VisibleIndex = 6;
            this.gridColumn_Valor.Width = 80;
            // 
            // gridColumn_Status
            // 
            this.gridColumn_Status.Caption = "Status";
            this.gridColumn_Status.FieldName = "Status";
            this.gridColumn_Status.Name = "gridColumn_Status";
            this.gridColumn_Status.Visible = true;
            this.gridColumn_Status.VisibleIndex = 7;
            this.gridColumn_Status.Width = 70;
            // 
            // gridColumn_Relatorio
            // 
            this.gridColumn_Relatorio.Caption = "Relatório";
            this.gridColumn_Relatorio.FieldName = "Relatorio_ID";
            this.gridColumn_Relatorio.Name = "gridColumn_Relatorio";
            this.gridColumn_Relatorio.Visible = true;
            this.gridColumn_Relatorio.VisibleIndex = 8;
            this.gridColumn_Relatorio.Width = 75;
            // 
            // gridColumn_Erro
            // 
            this.gridColumn_Erro.Caption = "Erro (a linha fica de fora)";
            this.gridColumn_Erro.FieldName = "Erro";
            this.gridColumn_Erro.Name = "gridColumn_Erro";
            this.gridColumn_Erro.Visible = true;
            this.gridColumn_Erro.VisibleIndex = 9;
            this.gridColumn_Erro.Width = 240;
            // 
            // labelControl_Resumo
            // 
            this.labelControl_Resumo.AllowHtmlString = true;
            this.labelControl_Resumo.AutoSizeMode = LabelAutoSizeMode.Vertical;
            this.labelControl_Resumo.Location = new Point(12, 587);
            this.labelControl_Resumo.Name = "labelControl_Resumo";
            this.labelControl_Resumo.Size = new Size(1156, 13);
            this.labelControl_Resumo.StyleController = this.layoutControl1;
            this.labelControl_Resumo.TabIndex = 7;
            this.labelControl_Resumo.Text = "Resumo";
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new BaseLayoutItem[] {
            this.layoutControlItem_Layout,
            this.emptySpaceItem_Layout,
            this.layoutControlItem_Main,
            this.layoutControlItem_Previa,
            this.layoutControlItem_Resumo,
            this.splitterItem1});
            this.Root.Name = "Root";
            this.Root.Size = new Size(1180, 612);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem_Layout
            // 
            this.layoutControlItem_Layout.Control = this.comboBoxEdit_Layout;
            this.layoutControlItem_Layout.Location = new Point(0, 0);
            this.layoutControlItem_Layout.Name = "layoutControlItem_Layout";
            this.layoutControlItem_Layout.Size = new Size(515, 24);
            this.layoutControlItem_Layout.Text = "Layout:";
            this.layoutControlItem_Layout.TextAlignMode = TextAlignModeItem.AutoSize;
            this.layoutControlItem_Layout.TextSize = new Size(37, 13);
            this.layoutControlItem_Layout.TextToControlDistance = 5;
            // 
            // emptySpaceItem_Layout
            // 
            this.emptySpaceItem_Layout.Location = new Point(515, 0);
            this.emptySpaceItem_Layout.Name = "emptySpaceItem_Layout";
            this.emptySpaceItem_Layout.Size = new Size(645, 24);
            // 
            // layoutControlItem_Main
            // 
            this.layoutControlItem_Main.Control = this.xtraUserControl_Main;
            this.layoutControlItem_Main.Location = new Point(0, 24);
            this.layoutControlItem_Main.Name = "layoutControlItem_Main";
            this.layoutControlItem_Main.Size = new Size(1160, 315);
            this.layoutControlItem_Main.TextVisible = false;
            // 
            // layoutControlItem_Previa
            // 
            this.layoutControlItem_Previa.Control = this.gridControl_Previa;
            this.layoutControlItem_Previa.Location = new Point(0, 349);
            this.layoutControlItem_Previa.Name = "layoutControlItem_Previa";
            this.layoutControlItem_Previa.Size = new Size(1160, 226);
            this.layoutControlItem_Previa.Text = "Prévia (o que vai ser gravado):";
            this.layoutControlItem_Previa.TextAlignMode = TextAlignModeItem.AutoSize;
            this.layoutControlItem_Previa.TextLocation = Locations.Top;
            this.layoutControlItem_Previa.TextSize = new Size(150, 13);
            this.layoutControlItem_Previa.TextToControlDistance = 5;
            // 
            // layoutControlItem_Resumo
            // 
            this.layoutControlItem_Resumo.Control = this.labelControl_Resumo;
            this.layoutControlItem_Resumo.Location = new Point(0, 575);
            this.layoutControlItem_Resumo.Name = "layoutControlItem_Resumo";
            this.layoutControlItem_Resumo.Size = new Size(1160, 17);
            this.layoutControlItem_Resumo.TextVisible = false;
            // 
            // splitterItem1
            // 
            this.splitterItem1.Location = new Point(0, 339);
            this.splitterItem1.Name = "splitterItem1";
            this.splitterItem1.Size = new Size(1160, 10);
            // 
            // caltarixValidacao
            // 
            this.caltarixValidacao.CALTARIX_ParentForm = null;
            // 
            // frmDespesa_Cartao_Importacao
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(1180, 612);
            this.Controls.Add(this.layoutControl1);
            this.Name = "frmDespesa_Cartao_Importacao";
            this.Text = "Importar Extrato de Cartão";
            ((ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((ISupportInitialize)(this.comboBoxEdit_Layout.Properties)).EndInit();
            ((ISupportInitialize)(this.gridControl_Previa)).EndInit();
            ((ISupportInitialize)(this.gridView_Previa)).EndInit();
            ((ISupportInitialize)(this.Root)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem_Layout)).EndInit();
            ((ISupportInitialize)(this.emptySpaceItem_Layout)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem_Main)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem_Previa)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem_Resumo)).EndInit();
            ((ISupportInitialize)(this.splitterItem1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
