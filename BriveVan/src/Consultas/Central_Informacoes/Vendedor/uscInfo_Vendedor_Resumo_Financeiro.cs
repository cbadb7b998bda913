/*
 * Shows one seller's receivables summary: open, due and overdue totals, receipts in the period, an
 * ageing grid and a debtors grid. A caller creates the control with the seller, stores period and
 * branch through CALTARIX_Aplicar_Contexto and then calls Carregar. Changing the radio group also
 * calls Carregar with the stored context. Carregar opens a connection and asks
 * Resumo_Movimentos.Carregar_Financeiro to fill a summary for the seller, branch, chosen title
 * origin and dates. On success it hands the summary to Exibir, which formats the text fields and
 * binds both grids; errors go to caltarixErro, and the busy state is cleared on every path.
 */
using CALTARIX;
using BriveVan.Componentes;
using BriveVan.Componentes.CALTARIXErro;
using BriveVan.Componentes.Extensoes;
using BriveVan.Negocios.Comum.Vendedor;
using BriveVan.Objetos;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraLayout;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using static BriveVan.Util;

namespace BriveVan.Consultas.Central_Informacoes.Vendedor
{
    /// <summary>
    /// The seller stays fixed for the control's lifetime, while period, branch and origin can
    /// change between loads.
    /// </summary>
    public class uscInfo_Vendedor_Resumo_Financeiro : XtraUserControl
    {
        /// <summary>
        /// These values are the keys of the radio group items and are compared in CALTARIX_Origem,
        /// so the constants and the items must stay in step.
        /// </summary>
        private const string cntOrigem_Documento = "DOCUMENTO";
        private const string cntOrigem_Cliente = "CLIENTE";

        /// <summary>
        /// Set once in the constructor and passed unchanged to Carregar_Financeiro on every load.
        /// </summary>
        private BriveVan.Objetos.clsVendedor myVendedor;

        #region INTERFACE

        /// <summary>
        /// Any EditValue other than the client constant, including null, maps to Documento.
        /// Documento is also the default that Inicializar_Componentes sets.
        /// </summary>
        public BriveVan.Negocios.Comum.Vendedor.Resumo_Movimentos.eOrigem_Vendedor_Titulo CALTARIX_Origem
        {
            // The getter reads the radio group on each access, so each Carregar sends whichever
            // item is selected at that moment.
            get
            {
                if (radioGroup_Origem.EditValue != null && radioGroup_Origem.EditValue.ToString() == cntOrigem_Cliente)
                    return Resumo_Movimentos.eOrigem_Vendedor_Titulo.Cliente;
                return Resumo_Movimentos.eOrigem_Vendedor_Titulo.Documento;
            }
        }

        #endregion

        private clsFilial myFilial = null;
        /// <summary>
        /// DateTime.MinValue marks a period that CALTARIX_Aplicar_Contexto has not set yet.
        /// </summary>
        private DateTime myData_Inicial = DateTime.MinValue;
        private DateTime myData_Final = DateTime.MinValue;
        /// <summary>
        /// Set to true only around the default assignment in Inicializar_Componentes.
        /// </summary>
        private bool myCarregando = false;

        public uscInfo_Vendedor_Resumo_Financeiro(BriveVan.Objetos.clsVendedor vendedor)
        {
            myVendedor = vendedor;

            // InitializeComponent creates the grids, editors and radio group that
            // Inicializar_Componentes configures, so it must run first.
            InitializeComponent();
            Inicializar_Componentes();

            // Each change of the radio group reloads the panel right away with the context last
            // passed to CALTARIX_Aplicar_Contexto. Before that call, the dates are
            // DateTime.MinValue and the branch is null.
            radioGroup_Origem.EditValueChanged += (s, e) =>
            {
                if (myCarregando)
                    return;
                Carregar();
            };
        }

        #region INICIALIZAÇÃO

        /// <summary>
        /// Runs once from the constructor. It builds one attribute set for both grids, selects the
        /// default origin and attaches tooltips.
        /// </summary>
        private void Inicializar_Componentes()
        {
            // Both grids are read-only and show a footer, which is where the Sum summaries defined
            // on their columns in InitializeComponent appear.
            ExtGridView.GridView_Atributos grid_attrs_base = new ExtGridView.GridView_Atributos
            {
                Editavel = DefaultBoolean.False,
                Quebrar_Linha_Header = DefaultBoolean.True,
                Quebrar_Linha_Row = false,
                Exibir_Auto_Filtro = DefaultBoolean.False,
                Exibir_Indicador_Registro = DefaultBoolean.False,
                Exibir_Linhas_Horizontais = DefaultBoolean.True,
                Exibir_Linhas_Verticais = DefaultBoolean.False,
                Exibir_Linhas_Zebradas = DefaultBoolean.True,
                Exibir_Rodape = DefaultBoolean.True,
                Exibir_Painel_Agrupamento = DefaultBoolean.False,
                Exibir_Checkbox_Selecao = false,
                Exibir_Foco_Na_Selecao = false,
                Exibir_Painel_Busca = false,
                Permitir_Filtrar_Coluna = false
            };

            ExtGridView.CALTARIX_Ajustar_UI(gridView_Faixas, grid_attrs_base);

            // The shared attribute object is changed after the ageing grid has been configured, so
            // only the debtors grid shows focus on selection. Moving this line above the first
            // CALTARIX_Ajustar_UI call would change both grids.
            grid_attrs_base.Exibir_Foco_Na_Selecao = true;

            ExtGridView.CALTARIX_Ajustar_UI(gridView_Devedores, grid_attrs_base);

            // The flag stops the EditValueChanged handler from calling Carregar while the
            // constructor sets the default; at that point no context has been applied yet, so the
            // query would run with empty dates and no branch.
            myCarregando = true;
            radioGroup_Origem.EditValue = cntOrigem_Documento;
            myCarregando = false;

            // This tooltip describes the two origins. The document seller leaves out stand-alone
            // titles, while the client seller uses the payer's registered seller and so also
            // covers them.
            ExtSuperToolTip.CALTARIX_Criar_SuperToolTip(radioGroup_Origem, "Vendedor do título",
                null, "Define de onde sai o vendedor de cada título, porque isso é regra de negócio de cada empresa." + Environment.NewLine +
                "Vendedor da nota/pedido: usa o vendedor do documento que gerou o título. Título avulso, sem nota nem pedido, fica de fora." + Environment.NewLine +
                "Vendedor do cliente: usa o vendedor do cadastro do cliente pagador, e assim alcança também o título avulso.");

            ExtSuperToolTip.CALTARIX_Criar_SuperToolTip(textEdit_Vencido, "Vencido", null,
                "Saldo em aberto de títulos cuja data de vencimento já passou, considerando a data de hoje.");

            ExtSuperToolTip.CALTARIX_Criar_SuperToolTip(textEdit_Mais_Antigo, "Vencimento mais antigo", null,
                "Data de vencimento do título vencido mais antigo que continua em aberto.");
        }

        #endregion

        #region CONTEXTO

        /// <summary>
        /// This only stores the filter and does not reload anything. Callers must call Carregar
        /// afterwards for the new period and branch to show.
        /// </summary>
        public void CALTARIX_Aplicar_Contexto(DateTime dtData_Inicial, DateTime dtData_Final, clsFilial objFilial)
        {
            // Values are stored as given, with no check of order or null. A null branch reaches
            // Carregar_Financeiro unchanged on the next load.
            myData_Inicial = dtData_Inicial;
            myData_Final = dtData_Final;
            myFilial = objFilial;
        }

        #endregion

        #region CARREGAR

        /// <summary>
        /// This reloads every field and both grids in a single pass. An error object returned by
        /// Carregar_Financeiro and a thrown exception are both reported through caltarixErro. In
        /// both cases the fields keep their previous values, because Exibir is skipped.
        /// </summary>
        public void Carregar()
        {
            // This call is paired with CALTARIX_Trabalho_Descansar in the finally block, so the
            // control never stays in the busy state after a load.
            ExtControl.CALTARIX_Trabalho_Iniciar(this);

            // Declared before the try so that finally can reach it. It stays null if the
            // constructor throws, and the null check in finally covers that case.
            ConexaoSqlClient ocSql = null;

            try
            {
                ocSql = new ConexaoSqlClient(Logon.String_Conexao);

                // A new summary object and a new connection are built on each call, so nothing
                // from an earlier load is reused.
                Resumo_Movimentos omResumo = new Resumo_Movimentos(Sessao.Sessao_Atual, ocSql);

                // Carregar_Financeiro reports failure by returning an Exception rather than
                // throwing one. A non-null result must stop the method before Exibir reads a
                // summary that is not filled in.
                Exception ocErro = omResumo.Carregar_Financeiro(myVendedor, myFilial, CALTARIX_Origem, myData_Inicial, myData_Final);

                if (ocErro != null)
                {
                    caltarixErro ocCaltarixErro = new caltarixErro();
                    // The error is processed with this control as context, and the method then
                    // returns without touching any displayed value.
                    ocCaltarixErro.CALTARIX_Processar_Erro(ocErro, this);
                    return;
                }

                // Only reached when Carregar_Financeiro returned null, so every part of the
                // summary that Exibir reads has been filled.
                Exibir(omResumo);
            }
            catch (Exception ocEx)
            {
                // This catch covers exceptions from opening the connection, building the summary,
                // the load itself and Exibir.
                caltarixErro ocCaltarixErro = new caltarixErro();
                ocCaltarixErro.CALTARIX_Processar_Erro(ocEx, this);
            }
            finally
            {
                // The finally block runs on the early return and on every exception too, so the
                // connection is closed and the busy state is always cleared. The connection is
                // closed only if it is still open.
                if (ocSql != null && ocSql.Estado_Conexao == ConnectionState.Open)
                    ocSql.Fechar();

                ExtControl.CALTARIX_Trabalho_Descansar(this);
            }
        }

        /// <summary>
        /// Reads four parts of the summary: the open-balance figures, the receipt figures, the
        /// ageing rows and the debtor rows. Text fields are written in that order, and the grids
        /// are bound last.
        /// </summary>
        private void Exibir(Resumo_Movimentos resumo)
        {
            Resumo_Movimentos.DadoFinanceiro oDado = resumo.Resumo_Financeiro;

            // C2 and N0 follow the current culture. For example, a total of 1500.5 over 3 titles
            // shows the culture's currency text for 1,500.50, then "·  3 títulos".
            textEdit_Total.Text = string.Format("{0:C2}  ·  {1}", oDado.Col_Valor_Total, Formatar_Titulos(oDado.Col_Qtde_Titulos));
            textEdit_A_Vencer.Text = string.Format("{0:C2}  ·  {1}", oDado.Col_Valor_A_Vencer, Formatar_Titulos(oDado.Col_Qtde_A_Vencer));
            textEdit_Vencido.Text = string.Format("{0:C2}  ·  {1}", oDado.Col_Valor_Vencido, Formatar_Titulos(oDado.Col_Qtde_Vencidos));
            // The N format does not scale the value, unlike P, so Col_Perc_Vencido must already be
            // a percentage. For example, 12.5 shows as "12.50 %", with the culture's decimal
            // separator.
            textEdit_Perc_Vencido.Text = string.Format("{0:N2} %", oDado.Col_Perc_Vencido);
            // When nothing is overdue, this shows a message instead of "0 dias". A delay of
            // exactly 1 uses the singular, e.g. 1 → "1 dia", 12 → "12 dias".
            textEdit_Maior_Atraso.Text = oDado.Col_Maior_Atraso_Dias > 0 ? string.Format("{0:N0} {1}", oDado.Col_Maior_Atraso_Dias, oDado.Col_Maior_Atraso_Dias == 1 ? "dia" : "dias") : "Nenhum título vencido";
            // A null date means no overdue title is still open, so "N/A" is shown.
            textEdit_Mais_Antigo.Text = oDado.Col_Data_Mais_Antigo_Vencido.HasValue ? oDado.Col_Data_Mais_Antigo_Vencido.Value.ToString("dd/MM/yyyy") : "N/A";
            // Example: 3 overdue clients out of 40 shows "3 de 40".
            textEdit_Clientes_Vencido.Text = string.Format("{0:N0} de {1:N0}", oDado.Col_Qtde_Clientes_Vencido, oDado.Col_Qtde_Clientes);

            Resumo_Movimentos.DadoFinanceiroRecebimento oRec = resumo.Resumo_Financeiro_Recebimento;

            textEdit_Recebido.Text = string.Format("{0:C2}  ·  {1}", oRec.Col_Valor_Recebido, Formatar_Titulos(oRec.Col_Qtde_Titulos));
            // The percentage is shown first and the amount received on time second. For example,
            // 80 and 4000 give "80.00 %  ·" followed by the currency text for 4,000.00.
            textEdit_Em_Dia.Text = string.Format("{0:N2} %  ·  {1:C2}", oRec.Col_Perc_Em_Dia, oRec.Col_Valor_Em_Dia);
            // A null average means there was nothing to average in the period. "N/A" is shown
            // instead of 0, so that it is not read as a real zero-day term.
            textEdit_Prazo_Medio.Text = oRec.Col_Prazo_Medio_Dias.HasValue ? string.Format("{0:N0} dias", oRec.Col_Prazo_Medio_Dias.Value) : "N/A";
            // Follows the same null-to-"N/A" rule as the average term above.
            textEdit_Atraso_Medio.Text = oRec.Col_Atraso_Medio_Dias.HasValue ? string.Format("{0:N0} dias", oRec.Col_Atraso_Medio_Dias.Value) : "N/A";

            // Each load replaces the data source. The columns bind by FieldName, so the ageing
            // rows must expose Col_Tipo, Col_Faixa, Col_Qtde and Col_Valor.
            gridControl_Faixas.DataSource = resumo.Resumo_Financeiro_Faixas;
            // Debtor rows must expose Col_Cliente, Col_Cidade, Col_Valor_Em_Aberto,
            // Col_Valor_Vencido, Col_Maior_Atraso_Dias, Col_Qtde_Titulos, Col_Codigo and
            // Col_Cust_Pkey to fill every column.
            gridControl_Devedores.DataSource = resumo.Resumo_Financeiro_Devedores;
        }

        /// <summary>
        /// Uses the singular only for exactly 1, e.g. 1 → "1 título", while 0 and 2 → "0 títulos",
        /// "2 títulos".
        /// </summary>
        private string Formatar_Titulos(int iQtde)
        {
            // N0 adds the culture's group separator, so 1234 shows as "1,234 títulos" under a
            // culture that uses commas.
            return string.Format("{0:N0} {1}", iQtde, iQtde == 1 ? "título" : "títulos");
        }

        #endregion

        #region DESIGNER

        /// <summary>
        /// Stays null unless components are added to it. Dispose checks for null before disposing
        /// it.
        /// </summary>
        private IContainer components = null;

        private LayoutControl layoutControl_Financeiro;
        private LayoutControlGroup Root;
        /// <summary>
        /// Its EditValue holds one of the two origin constants, which are the keys of its items.
        /// CALTARIX_Origem reads it.
        /// </summary>
        private RadioGroup radioGroup_Origem;
        /// <summary>
        /// This and the other text edits are read-only. Only Exibir writes their text.
        /// </summary>
        private TextEdit textEdit_Total;
        private TextEdit textEdit_A_Vencer;
        private TextEdit textEdit_Vencido;
        private TextEdit textEdit_Perc_Vencido;
        private TextEdit textEdit_Maior_Atraso;
        private TextEdit textEdit_Mais_Antigo;
        private TextEdit textEdit_Clientes_Vencido;
        /// <summary>
        /// Shows the ageing rows from Resumo_Financeiro_Faixas, with title count and value summed
        /// in the footer.
        /// </summary>
        private GridControl gridControl_Faixas;
        private GridView gridView_Faixas;
        private GridColumn gridColumn_Tipo;
        private GridColumn gridColumn_Faixa;
        private GridColumn gridColumn_Faixa_Qtde;
        private GridColumn gridColumn_Faixa_Valor;
        /// <summary>
        /// Shows the debtors from Resumo_Financeiro_Devedores, with open and overdue amounts summed
        /// in the footer.
        /// </summary>
        private GridControl gridControl_Devedores;
        private GridView gridView_Devedores;
        private GridColumn gridColumn_Dev_Cliente;
        private GridColumn gridColumn_Dev_Cidade;
        private GridColumn gridColumn_Dev_Em_Aberto;
        private GridColumn gridColumn_Dev_Vencido;
        private GridColumn gridColumn_Dev_Atraso;
        private GridColumn gridColumn_Dev_Titulos;
        private GridColumn gridColumn_Dev_Codigo;
        private GridColumn gridColumn_Dev_Pkey;
        private LayoutControlItem layoutControlItem_Origem;
        private LayoutControlItem layoutControlItem_Total;
        private LayoutControlItem layoutControlItem_A_Vencer;
        private LayoutControlItem layoutControlItem_Vencido;
        private LayoutControlItem layoutControlItem_Perc_Vencido;
        private LayoutControlItem layoutControlItem_Maior_Atraso;
        private LayoutControlItem layoutControlItem_Mais_Antigo;
        private LayoutControlItem layoutControlItem_Clientes_Vencido;
        private TextEdit textEdit_Recebido;
        private LayoutControlItem layoutControlItem_Recebido;
        private TextEdit textEdit_Em_Dia;
        private LayoutControlItem layoutControlItem_Em_Dia;
        private TextEdit textEdit_Prazo_Medio;
        private LayoutControlItem layoutControlItem_Prazo_Medio;
        private TextEdit textEdit_Atraso_Medio;
        private LayoutControlItem layoutControlItem_Atraso_Medio;
        private LayoutControlItem layoutControlItem_Faixas;
        private LayoutControlItem layoutControlItem_Devedores;
        private LabelControl labelControl2;
        private EmptySpaceItem emptySpaceItem1;
        private EmptySpaceItem emptySpaceItem2;
        private EmptySpaceItem emptySpaceItem3;

        /// <summary>
        /// Disposes the designer container when it exists, then lets the base control dispose its
        /// child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout: a resource-driven banner on top, then three rows of fields, then the
        /// ageing and debtor grids side by side. The radio items take the origin constants as their
        /// values. The Código and cust_pkey columns are bound but are not set visible.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(uscInfo_Vendedor_Resumo_Financeiro));
            layoutControl_Financeiro = new LayoutControl();
            radioGroup_Origem = new RadioGroup();
            textEdit_Total = new TextEdit();
            textEdit_A_Vencer = new TextEdit();
            textEdit_Vencido = new TextEdit();
            textEdit_Perc_Vencido = new TextEdit();
            textEdit_Maior_Atraso = new TextEdit();
            textEdit_Mais_Antigo = new TextEdit();
            textEdit_Clientes_Vencido = new TextEdit();
            textEdit_Recebido = new TextEdit();
            textEdit_Em_Dia = new TextEdit();
            textEdit_Prazo_Medio = new TextEdit();
            textEdit_Atraso_Medio = new TextEdit();
            gridControl_Devedores = new GridControl();
            gridView_Devedores = new GridView();
            gridColumn_Dev_Cliente = new GridColumn();
            gridColumn_Dev_Cidade = new GridColumn();
            gridColumn_Dev_Em_Aberto = new GridColumn();
            gridColumn_Dev_Vencido = new GridColumn();
            gridColumn_Dev_Atraso = new GridColumn();
            gridColumn_Dev_Titulos = new GridColumn();
            gridColumn_Dev_Codigo = new GridColumn();
            gridColumn_Dev_Pkey = new GridColumn();
            Root = new LayoutControlGroup();
            layoutControlItem_Origem = new LayoutControlItem();
            layoutControlItem_Total = new LayoutControlItem();
            layoutControlItem_A_Vencer = new LayoutControlItem();
            layoutControlItem_Vencido = new LayoutControlItem();
            layoutControlItem_Perc_Vencido = new LayoutControlItem();
            layoutControlItem_Maior_Atraso = new LayoutControlItem();
            layoutControlItem_Mais_Antigo = new LayoutControlItem();
            layoutControlItem_Clientes_Vencido = new LayoutControlItem();
            layoutControlItem_Recebido = new LayoutControlItem();
            layoutControlItem_Em_Dia = new LayoutControlItem();
            layoutControlItem_Prazo_Medio = new LayoutControlItem();
            layoutControlItem_Atraso_Medio = new LayoutControlItem();
            layoutControlItem_Faixas = new LayoutControlItem();
            gridControl_Faixas = new GridControl();
            gridView_Faixas = new GridView();
            gridColumn_Tipo = new GridColumn();
            gridColumn_Faixa = new GridColumn();
            gridColumn_Faixa_Qtde = new GridColumn();
            gridColumn_Faixa_Valor = new GridColumn();
            layoutControlItem_Devedores = new LayoutControlItem();
            labelControl2 = new LabelControl();
            emptySpaceItem1 = new EmptySpaceItem();
            emptySpaceItem2 = new EmptySpaceItem();
            emptySpaceItem3 = new EmptySpaceItem();
            ((ISupportInitialize)layoutControl_Financeiro).BeginInit();
            layoutControl_Financeiro.SuspendLayout();
            ((ISupportInitialize)radioGroup_Origem.Properties).BeginInit();
            ((ISupportInitialize)textEdit_Total.Properties).BeginInit();
            ((ISupportInitialize)textEdit_A_Vencer.Properties).BeginInit();
            ((ISupportInitialize)textEdit_Vencido.Properties).BeginInit();
            ((ISupportInitialize)textEdit_Perc_Vencido.Properties).BeginInit();
            ((ISupportInitialize)textEdit_Maior_Atraso.Properties).BeginInit();
            ((ISupportInitialize)textEdit_Mais_Antigo.Properties).BeginInit();
            ((ISupportInitialize)textEdit_Clientes_Vencido.Properties).BeginInit();
            ((ISupportInitialize)textEdit_Recebido.Properties).BeginInit();
            ((ISupportInitialize)textEdit_Em_Dia.Properties).BeginInit();
            ((ISupportInitialize)textEdit_Prazo_Medio.Properties).BeginInit();
            ((ISupportInitialize)textEdit_Atraso_Medio.Properties).BeginInit();
            ((ISupportInitialize)gridControl_Devedores).BeginInit();
            ((ISupportInitialize)gridView_Devedores).BeginInit();
            ((ISupportInitialize)Root).BeginInit();
            ((ISupportInitialize)layoutControlItem_Origem).BeginInit();
            ((ISupportInitialize)layoutControlItem_Total).BeginInit();
            ((ISupportInitialize)layoutControlItem_A_Vencer).BeginInit();
            ((ISupportInitialize)layoutControlItem_Vencido).BeginInit();
            ((ISupportInitialize)layoutControlItem_Perc_Vencido).BeginInit();
            ((ISupportInitialize)layoutControlItem_Maior_Atraso).BeginInit();
            ((ISupportInitialize)layoutControlItem_Mais_Antigo).BeginInit();
            ((ISupportInitialize)layoutControlItem_Clientes_Vencido).BeginInit();
            ((ISupportInitialize)layoutControlItem_Recebido).BeginInit();
            ((ISupportInitialize)layoutControlItem_Em_Dia).BeginInit();
            ((ISupportInitialize)layoutControlItem_Prazo_Medio).BeginInit();
            ((ISupportInitialize)layoutControlItem_Atraso_Medio).BeginInit();
            ((ISupportInitialize)layoutControlItem_Faixas).BeginInit();
            ((ISupportInitialize)gridControl_Faixas).BeginInit();
            ((ISupportInitialize)gridView_Faixas).BeginInit();
            ((ISupportInitialize)layoutControlItem_Devedores).BeginInit();
            ((ISupportInitialize)emptySpaceItem1).BeginInit();
            ((ISupportInitialize)emptySpaceItem2).BeginInit();
            ((ISupportInitialize)emptySpaceItem3).BeginInit();
            SuspendLayout();
            // 
            // layoutControl_Financeiro
            // 
            layoutControl_Financeiro.Controls.Add(radioGroup_Origem);
            layoutControl_Financeiro.Controls.Add(textEdit_Total);
            layoutControl_Financeiro.Controls.Add(textEdit_A_Vencer);
            layoutControl_Financeiro.Controls.Add(textEdit_Vencido);
            layoutControl_Financeiro.Controls.Add(textEdit_Perc_Vencido);
            layoutControl_Financeiro.Controls.Add(textEdit_Maior_Atraso);
            layoutControl_Financeiro.Controls.Add(textEdit_Mais_Antigo);
            layoutControl_Financeiro.Controls.Add(textEdit_Clientes_Vencido);
            layoutControl_Financeiro.Controls.Add(textEdit_Recebido);
            layoutControl_Financeiro.Controls.Add(textEdit_Em_Dia);
            layoutControl_Financeiro.Controls.Add(textEdit_Prazo_Medio);
            layoutControl_Financeiro.Controls.Add(textEdit_Atraso_Medio);
            layoutControl_Financeiro.Controls.Add(gridControl_Devedores);
            layoutControl_Financeiro.Controls.Add(gridControl_Faixas);
            layoutControl_Financeiro.Dock = DockStyle.Fill;
            layoutControl_Financeiro.Location = new Point(0, 30);
            layoutControl_Financeiro.Name = "layoutControl_Financeiro";
            layoutControl_Financeiro.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new Rectangle(889, 447, 650, 400);
            layoutControl_Financeiro.Root = Root;
            layoutControl_Financeiro.Size = new Size(1100, 370);
            layoutControl_Financeiro.TabIndex = 0;
            layoutControl_Financeiro.Text = "layoutControl_Financeiro";
            // 
            // radioGroup_Origem
            // 
            radioGroup_Origem.Location = new Point(2, 20);
            radioGroup_Origem.Name = "radioGroup_Origem";
            radioGroup_Origem.Properties.Columns = 2;
            radioGroup_Origem.Properties.ItemHorzAlignment = RadioItemHorzAlignment.Near;
            radioGroup_Origem.Properties.Items.AddRange(new RadioGroupItem[] {
                new RadioGroupItem(cntOrigem_Documento, "Vendedor da nota/pedido"),
                new RadioGroupItem(cntOrigem_Cliente, "Vendedor do cliente")});
            radioGroup_Origem.Size = new Size(305, 24);
            radioGroup_Origem.StyleController = layoutControl_Financeiro;
            radioGroup_Origem.TabIndex = 1;
            // 
            // textEdit_Total
            // 
            textEdit_Total.Location = new Point(311, 20);
            textEdit_Total.Name = "textEdit_Total";
            textEdit_Total.Properties.Appearance.Font = new Font("Tahoma", 8.25F, FontStyle.Bold);
            textEdit_Total.Properties.Appearance.Options.UseFont = true;
            textEdit_Total.Properties.Appearance.Options.UseTextOptions = true;
            textEdit_Total.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
            textEdit_Total.Properties.ReadOnly = true;
            textEdit_Total.Size = new Size(194, 20);
            textEdit_Total.StyleController = layoutControl_Financeiro;
            textEdit_Total.TabIndex = 2;
            // 
            // textEdit_A_Vencer
            // 
            textEdit_A_Vencer.Location = new Point(509, 20);
            textEdit_A_Vencer.Name = "textEdit_A_Vencer";
            textEdit_A_Vencer.Properties.Appearance.Options.UseTextOptions = true;
            textEdit_A_Vencer.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
            textEdit_A_Vencer.Properties.ReadOnly = true;
            textEdit_A_Vencer.Size = new Size(184, 20);
            textEdit_A_Vencer.StyleController = layoutControl_Financeiro;
            textEdit_A_Vencer.TabIndex = 3;
            // 
            // textEdit_Vencido
            // 
            textEdit_Vencido.Location = new Point(697, 20);
            textEdit_Vencido.Name = "textEdit_Vencido";
            textEdit_Vencido.Properties.Appearance.Font = new Font("Tahoma", 8.25F, FontStyle.Bold);
            textEdit_Vencido.Properties.Appearance.Options.UseFont = true;
            textEdit_Vencido.Properties.Appearance.Options.UseTextOptions = true;
            textEdit_Vencido.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
            textEdit_Vencido.Properties.ReadOnly = true;
            textEdit_Vencido.Size = new Size(164, 20);
            textEdit_Vencido.StyleController = layoutControl_Financeiro;
            textEdit_Vencido.TabIndex = 4;
            // 
            // textEdit_Perc_Vencido
            // 
            textEdit_Perc_Vencido.Location = new Point(2, 66);
            textEdit_Perc_Vencido.Name = "textEdit_Perc_Vencido";
            textEdit_Perc_Vencido.Properties.Appearance.Font = new Font("Tahoma", 8.25F, FontStyle.Bold);
            textEdit_Perc_Vencido.Properties.Appearance.Options.UseFont = true;
            textEdit_Perc_Vencido.Properties.Appearance.Options.UseTextOptions = true;
            textEdit_Perc_Vencido.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
            textEdit_Perc_Vencido.Properties.ReadOnly = true;
            textEdit_Perc_Vencido.Size = new Size(151, 20);
            textEdit_Perc_Vencido.StyleController = layoutControl_Financeiro;
            textEdit_Perc_Vencido.TabIndex = 5;
            // 
            // textEdit_Maior_Atraso
            // 
            textEdit_Maior_Atraso.Location = new Point(157, 66);
            textEdit_Maior_Atraso.Name = "textEdit_Maior_Atraso";
            textEdit_Maior_Atraso.Properties.Appearance.Options.UseTextOptions = true;
            textEdit_Maior_Atraso.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
            textEdit_Maior_Atraso.Properties.ReadOnly = true;
            textEdit_Maior_Atraso.Size = new Size(167, 20);
            textEdit_Maior_Atraso.StyleController = layoutControl_Financeiro;
            textEdit_Maior_Atraso.TabIndex = 6;
            // 
            // textEdit_Mais_Antigo
            // 
            textEdit_Mais_Antigo.Location = new Point(328, 66);
            textEdit_Mais_Antigo.Name = "textEdit_Mais_Antigo";
            textEdit_Mais_Antigo.Properties.Appearance.Options.UseTextOptions = true;
            textEdit_Mais_Antigo.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
            textEdit_Mais_Antigo.Properties.ReadOnly = true;
            textEdit_Mais_Antigo.Size = new Size(147, 20);
            textEdit_Mais_Antigo.StyleController = layoutControl_Financeiro;
            textEdit_Mais_Antigo.TabIndex = 7;
            // 
            // textEdit_Clientes_Vencido
            // 
            textEdit_Clientes_Vencido.Location = new Point(479, 66);
            textEdit_Clientes_Vencido.Name = "textEdit_Clientes_Vencido";
            textEdit_Clientes_Vencido.Properties.Appearance.Options.UseTextOptions = true;
            textEdit_Clientes_Vencido.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
            textEdit_Clientes_Vencido.Properties.ReadOnly = true;
            textEdit_Clientes_Vencido.Size = new Size(119, 20);
            textEdit_Clientes_Vencido.StyleController = layoutControl_Financeiro;
            textEdit_Clientes_Vencido.TabIndex = 8;
            // 
            // textEdit_Recebido
            // 
            textEdit_Recebido.Location = new Point(2, 112);
            textEdit_Recebido.Name = "textEdit_Recebido";
            textEdit_Recebido.Properties.Appearance.Font = new Font("Tahoma", 8.25F, FontStyle.Bold);
            textEdit_Recebido.Properties.Appearance.Options.UseFont = true;
            textEdit_Recebido.Properties.Appearance.Options.UseTextOptions = true;
            textEdit_Recebido.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
            textEdit_Recebido.Properties.ReadOnly = true;
            textEdit_Recebido.Size = new Size(151, 20);
            textEdit_Recebido.StyleController = layoutControl_Financeiro;
            textEdit_Recebido.TabIndex = 11;
            // 
            // textEdit_Em_Dia
            // 
            textEdit_Em_Dia.Location = new Point(157, 112);
            textEdit_Em_Dia.Name = "textEdit_Em_Dia";
            textEdit_Em_Dia.Properties.Appearance.Options.UseTextOptions = true;
            textEdit_Em_Dia.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
            textEdit_Em_Dia.Properties.ReadOnly = true;
            textEdit_Em_Dia.Size = new Size(167, 20);
            textEdit_Em_Dia.StyleController = layoutControl_Financeiro;
            textEdit_Em_Dia.TabIndex = 12;
            // 
            // textEdit_Prazo_Medio
            // 
            textEdit_Prazo_Medio.Location = new Point(328, 112);
            textEdit_Prazo_Medio.Name = "textEdit_Prazo_Medio";
            textEdit_Prazo_Medio.Properties.Appearance.Options.UseTextOptions = true;
            textEdit_Prazo_Medio.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
            textEdit_Prazo_Medio.Properties.ReadOnly = true;
            textEdit_Prazo_Medio.Size = new Size(147, 20);
            textEdit_Prazo_Medio.StyleController = layoutControl_Financeiro;
            textEdit_Prazo_Medio.TabIndex = 13;
            // 
            // textEdit_Atraso_Medio
            // 
            textEdit_Atraso_Medio.Location = new Point(479, 112);
            textEdit_Atraso_Medio.Name = "textEdit_Atraso_Medio";
            textEdit_Atraso_Medio.Properties.Appearance.Options.UseTextOptions = true;
            textEdit_Atraso_Medio.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
            textEdit_Atraso_Medio.Properties.ReadOnly = true;
            textEdit_Atraso_Medio.Size = new Size(119, 20);
            textEdit_Atraso_Medio.StyleController = layoutControl_Financeiro;
            textEdit_Atraso_Medio.TabIndex = 14;
            // 
            // gridControl_Devedores
            // 
            gridControl_Devedores.Location = new Point(452, 140);
            gridControl_Devedores.MainView = gridView_Devedores;
            gridControl_Devedores.Name = "gridControl_Devedores";
            gridControl_Devedores.Size = new Size(646, 228);
            gridControl_Devedores.TabIndex = 10;
            gridControl_Devedores.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gridView_Devedores });
            // 
            // gridView_Devedores
            // 
            gridView_Devedores.Columns.AddRange(new GridColumn[] {
                gridColumn_Dev_Cliente,
                gridColumn_Dev_Cidade,
                gridColumn_Dev_Em_Aberto,
                gridColumn_Dev_Vencido,
                gridColumn_Dev_Atraso,
                gridColumn_Dev_Titulos,
                gridColumn_Dev_Codigo,
                gridColumn_Dev_Pkey});
            gridView_Devedores.GridControl = gridControl_Devedores;
            gridView_Devedores.Name = "gridView_Devedores";
            // 
            // gridColumn_Dev_Cliente
            // 
            gridColumn_Dev_Cliente.Caption = "Cliente";
            gridColumn_Dev_Cliente.FieldName = "Col_Cliente";
            gridColumn_Dev_Cliente.Name = "gridColumn_Dev_Cliente";
            gridColumn_Dev_Cliente.Visible = true;
            gridColumn_Dev_Cliente.VisibleIndex = 0;
            // 
            // gridColumn_Dev_Cidade
            // 
            gridColumn_Dev_Cidade.Caption = "Cidade";
            gridColumn_Dev_Cidade.FieldName = "Col_Cidade";
            gridColumn_Dev_Cidade.Name = "gridColumn_Dev_Cidade";
            gridColumn_Dev_Cidade.OptionsColumn.FixedWidth = true;
            gridColumn_Dev_Cidade.Visible = true;
            gridColumn_Dev_Cidade.VisibleIndex = 1;
            gridColumn_Dev_Cidade.Width = 130;
            // 
            // gridColumn_Dev_Em_Aberto
            // 
            gridColumn_Dev_Em_Aberto.AppearanceCell.Options.UseTextOptions = true;
            gridColumn_Dev_Em_Aberto.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;
            gridColumn_Dev_Em_Aberto.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn_Dev_Em_Aberto.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Far;
            gridColumn_Dev_Em_Aberto.Caption = "Em Aberto";
            gridColumn_Dev_Em_Aberto.DisplayFormat.FormatString = "{0:C2}";
            gridColumn_Dev_Em_Aberto.DisplayFormat.FormatType = FormatType.Numeric;
            gridColumn_Dev_Em_Aberto.FieldName = "Col_Valor_Em_Aberto";
            gridColumn_Dev_Em_Aberto.Name = "gridColumn_Dev_Em_Aberto";
            gridColumn_Dev_Em_Aberto.OptionsColumn.FixedWidth = true;
            gridColumn_Dev_Em_Aberto.Summary.AddRange(new GridSummaryItem[] {
                new GridColumnSummaryItem(SummaryItemType.Sum, "Col_Valor_Em_Aberto", "{0:C2}")});
            gridColumn_Dev_Em_Aberto.Visible = true;
            gridColumn_Dev_Em_Aberto.VisibleIndex = 2;
            gridColumn_Dev_Em_Aberto.Width = 120;
            // 
            // gridColumn_Dev_Vencido
            // 
            gridColumn_Dev_Vencido.AppearanceCell.Options.UseTextOptions = true;
            gridColumn_Dev_Vencido.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;
            gridColumn_Dev_Vencido.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn_Dev_Vencido.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Far;
            gridColumn_Dev_Vencido.Caption = "Vencido";
            gridColumn_Dev_Vencido.DisplayFormat.FormatString = "{0:C2}";
            gridColumn_Dev_Vencido.DisplayFormat.FormatType = FormatType.Numeric;
            gridColumn_Dev_Vencido.FieldName = "Col_Valor_Vencido";
            gridColumn_Dev_Vencido.Name = "gridColumn_Dev_Vencido";
            gridColumn_Dev_Vencido.OptionsColumn.FixedWidth = true;
            gridColumn_Dev_Vencido.Summary.AddRange(new GridSummaryItem[] {
                new GridColumnSummaryItem(SummaryItemType.Sum, "Col_Valor_Vencido", "{0:C2}")});
            gridColumn_Dev_Vencido.Visible = true;
            gridColumn_Dev_Vencido.VisibleIndex = 3;
            gridColumn_Dev_Vencido.Width = 120;
            // 
            // gridColumn_Dev_Atraso
            // 
            gridColumn_Dev_Atraso.AppearanceCell.Options.UseTextOptions = true;
            gridColumn_Dev_Atraso.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;
            gridColumn_Dev_Atraso.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn_Dev_Atraso.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Far;
            gridColumn_Dev_Atraso.Caption = "Atraso (dias)";
            gridColumn_Dev_Atraso.DisplayFormat.FormatString = "{0:N0}";
            gridColumn_Dev_Atraso.DisplayFormat.FormatType = FormatType.Numeric;
            gridColumn_Dev_Atraso.FieldName = "Col_Maior_Atraso_Dias";
            gridColumn_Dev_Atraso.Name = "gridColumn_Dev_Atraso";
            gridColumn_Dev_Atraso.OptionsColumn.FixedWidth = true;
            gridColumn_Dev_Atraso.Visible = true;
            gridColumn_Dev_Atraso.VisibleIndex = 4;
            gridColumn_Dev_Atraso.Width = 90;
            // 
            // gridColumn_Dev_Titulos
            // 
            gridColumn_Dev_Titulos.AppearanceCell.Options.UseTextOptions = true;
            gridColumn_Dev_Titulos.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;
            gridColumn_Dev_Titulos.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn_Dev_Titulos.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Far;
            gridColumn_Dev_Titulos.Caption = "Títulos";
            gridColumn_Dev_Titulos.DisplayFormat.FormatString = "{0:N0}";
            gridColumn_Dev_Titulos.DisplayFormat.FormatType = FormatType.Numeric;
            gridColumn_Dev_Titulos.FieldName = "Col_Qtde_Titulos";
            gridColumn_Dev_Titulos.Name = "gridColumn_Dev_Titulos";
            gridColumn_Dev_Titulos.OptionsColumn.FixedWidth = true;
            gridColumn_Dev_Titulos.Visible = true;
            gridColumn_Dev_Titulos.VisibleIndex = 5;
            gridColumn_Dev_Titulos.Width = 70;
            // 
            // gridColumn_Dev_Codigo
            // 
            gridColumn_Dev_Codigo.Caption = "Código";
            gridColumn_Dev_Codigo.FieldName = "Col_Codigo";
            gridColumn_Dev_Codigo.Name = "gridColumn_Dev_Codigo";
            gridColumn_Dev_Codigo.OptionsColumn.FixedWidth = true;
            gridColumn_Dev_Codigo.Width = 90;
            // 
            // gridColumn_Dev_Pkey
            // 
            gridColumn_Dev_Pkey.Caption = "cust_pkey";
            gridColumn_Dev_Pkey.FieldName = "Col_Cust_Pkey";
            gridColumn_Dev_Pkey.Name = "gridColumn_Dev_Pkey";
            // 
            // Root
            // 
            Root.EnableIndentsWithoutBorders = DefaultBoolean.True;
            Root.GroupBordersVisible = false;
            Root.Items.AddRange(new BaseLayoutItem[] {
                layoutControlItem_Origem,
                layoutControlItem_Total,
                layoutControlItem_A_Vencer,
                layoutControlItem_Vencido,
                layoutControlItem_Perc_Vencido,
                layoutControlItem_Maior_Atraso,
                layoutControlItem_Mais_Antigo,
                layoutControlItem_Clientes_Vencido,
                layoutControlItem_Recebido,
                layoutControlItem_Em_Dia,
                layoutControlItem_Prazo_Medio,
                layoutControlItem_Atraso_Medio,
                layoutControlItem_Faixas,
                layoutControlItem_Devedores,
                emptySpaceItem1,
                emptySpaceItem2,
                emptySpaceItem3});
            Root.Name = "Root";
            Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            Root.Size = new Size(1100, 370);
            Root.TextVisible = false;
            // 
            // layoutControlItem_Origem
            // 
            layoutControlItem_Origem.Control = radioGroup_Origem;
            layoutControlItem_Origem.Location = new Point(0, 0);
            layoutControlItem_Origem.MaxSize = new Size(309, 46);
            layoutControlItem_Origem.MinSize = new Size(309, 46);
            layoutControlItem_Origem.Name = "layoutControlItem_Origem";
            layoutControlItem_Origem.Size = new Size(309, 46);
            layoutControlItem_Origem.SizeConstraintsType = SizeConstraintsType.Custom;
            layoutControlItem_Origem.Text = "Vendedor do título:";
            layoutControlItem_Origem.TextAlignMode = TextAlignModeItem.AutoSize;
            layoutControlItem_Origem.TextLocation = Locations.Top;
            layoutControlItem_Origem.TextSize = new Size(92, 13);
            layoutControlItem_Origem.TextToControlDistance = 5;
            // 
            // layoutControlItem_Total
            // 
            layoutControlItem_Total.Control = textEdit_Total;
            layoutControlItem_Total.Location = new Point(309, 0);
            layoutControlItem_Total.MaxSize = new Size(198, 0);
            layoutControlItem_Total.MinSize = new Size(198, 42);
            layoutControlItem_Total.Name = "layoutControlItem_Total";
            layoutControlItem_Total.Size = new Size(198, 46);
            layoutControlItem_Total.SizeConstraintsType = SizeConstraintsType.Custom;
            layoutControlItem_Total.Text = "Total em aberto:";
            layoutControlItem_Total.TextAlignMode = TextAlignModeItem.AutoSize;
            layoutControlItem_Total.TextLocation = Locations.Top;
            layoutControlItem_Total.TextSize = new Size(80, 13);
            layoutControlItem_Total.TextToControlDistance = 5;
            // 
            // layoutControlItem_A_Vencer
            // 
            layoutControlItem_A_Vencer.Control = textEdit_A_Vencer;
            layoutControlItem_A_Vencer.Location = new Point(507, 0);
            layoutControlItem_A_Vencer.MaxSize = new Size(188, 0);
            layoutControlItem_A_Vencer.MinSize = new Size(188, 42);
            layoutControlItem_A_Vencer.Name = "layoutControlItem_A_Vencer";
            layoutControlItem_A_Vencer.Size = new Size(188, 46);
            layoutControlItem_A_Vencer.SizeConstraintsType = SizeConstraintsType.Custom;
            layoutControlItem_A_Vencer.Text = "A vencer:";
            layoutControlItem_A_Vencer.TextAlignMode = TextAlignModeItem.AutoSize;
            layoutControlItem_A_Vencer.TextLocation = Locations.Top;
            layoutControlItem_A_Vencer.TextSize = new Size(47, 13);
            layoutControlItem_A_Vencer.TextToControlDistance = 5;
            // 
            // layoutControlItem_Vencido
            // 
            layoutControlItem_Vencido.Control = textEdit_Vencido;
            layoutControlItem_Vencido.Location = new Point(695, 0);
            layoutControlItem_Vencido.MaxSize = new Size(168, 0);
            layoutControlItem_Vencido.MinSize = new Size(168, 42);
            layoutControlItem_Vencido.Name = "layoutControlItem_Vencido";
            layoutControlItem_Vencido.Size = new Size(168, 46);
            layoutControlItem_Vencido.SizeConstraintsType = SizeConstraintsType.Custom;
            layoutControlItem_Vencido.Text = "Vencido:";
            layoutControlItem_Vencido.TextAlignMode = TextAlignModeItem.AutoSize;
            layoutControlItem_Vencido.TextLocation = Locations.Top;
            layoutControlItem_Vencido.TextSize = new Size(41, 13);
            layoutControlItem_Vencido.TextToControlDistance = 5;
            // 
            // layoutControlItem_Perc_Vencido
            // 
            layoutControlItem_Perc_Vencido.Control = textEdit_Perc_Vencido;
            layoutControlItem_Perc_Vencido.Location = new Point(0, 46);
            layoutControlItem_Perc_Vencido.MaxSize = new Size(155, 46);
            layoutControlItem_Perc_Vencido.MinSize = new Size(155, 46);
            layoutControlItem_Perc_Vencido.Name = "layoutControlItem_Perc_Vencido";
            layoutControlItem_Perc_Vencido.Size = new Size(155, 46);
            layoutControlItem_Perc_Vencido.SizeConstraintsType = SizeConstraintsType.Custom;
            layoutControlItem_Perc_Vencido.Text = "Vencido sobre o total:";
            layoutControlItem_Perc_Vencido.TextAlignMode = TextAlignModeItem.AutoSize;
            layoutControlItem_Perc_Vencido.TextLocation = Locations.Top;
            layoutControlItem_Perc_Vencido.TextSize = new Size(105, 13);
            layoutControlItem_Perc_Vencido.TextToControlDistance = 5;
            // 
            // layoutControlItem_Maior_Atraso
            // 
            layoutControlItem_Maior_Atraso.Control = textEdit_Maior_Atraso;
            layoutControlItem_Maior_Atraso.Location = new Point(155, 46);
            layoutControlItem_Maior_Atraso.MaxSize = new Size(171, 46);
            layoutControlItem_Maior_Atraso.MinSize = new Size(171, 46);
            layoutControlItem_Maior_Atraso.Name = "layoutControlItem_Maior_Atraso";
            layoutControlItem_Maior_Atraso.Size = new Size(171, 46);
            layoutControlItem_Maior_Atraso.SizeConstraintsType = SizeConstraintsType.Custom;
            layoutControlItem_Maior_Atraso.Text = "Maior atraso:";
            layoutControlItem_Maior_Atraso.TextAlignMode = TextAlignModeItem.AutoSize;
            layoutControlItem_Maior_Atraso.TextLocation = Locations.Top;
            layoutControlItem_Maior_Atraso.TextSize = new Size(64, 13);
            layoutControlItem_Maior_Atraso.TextToControlDistance = 5;
            // 
            // layoutControlItem_Mais_Antigo
            // 
            layoutControlItem_Mais_Antigo.Control = textEdit_Mais_Antigo;
            layoutControlItem_Mais_Antigo.Location = new Point(326, 46);
            layoutControlItem_Mais_Antigo.MaxSize = new Size(151, 0);
            layoutControlItem_Mais_Antigo.MinSize = new Size(151, 42);
            layoutControlItem_Mais_Antigo.Name = "layoutControlItem_Mais_Antigo";
            layoutControlItem_Mais_Antigo.Size = new Size(151, 46);
            layoutControlItem_Mais_Antigo.SizeConstraintsType = SizeConstraintsType.Custom;
            layoutControlItem_Mais_Antigo.Text = "Vencimento mais antigo:";
            layoutControlItem_Mais_Antigo.TextAlignMode = TextAlignModeItem.AutoSize;
            layoutControlItem_Mais_Antigo.TextLocation = Locations.Top;
            layoutControlItem_Mais_Antigo.TextSize = new Size(116, 13);
            layoutControlItem_Mais_Antigo.TextToControlDistance = 5;
            // 
            // layoutControlItem_Clientes_Vencido
            // 
            layoutControlItem_Clientes_Vencido.Control = textEdit_Clientes_Vencido;
            layoutControlItem_Clientes_Vencido.Location = new Point(477, 46);
            layoutControlItem_Clientes_Vencido.MaxSize = new Size(123, 0);
            layoutControlItem_Clientes_Vencido.MinSize = new Size(123, 46);
            layoutControlItem_Clientes_Vencido.Name = "layoutControlItem_Clientes_Vencido";
            layoutControlItem_Clientes_Vencido.Size = new Size(123, 46);
            layoutControlItem_Clientes_Vencido.SizeConstraintsType = SizeConstraintsType.Custom;
            layoutControlItem_Clientes_Vencido.Text = "Clientes com atraso:";
            layoutControlItem_Clientes_Vencido.TextAlignMode = TextAlignModeItem.AutoSize;
            layoutControlItem_Clientes_Vencido.TextLocation = Locations.Top;
            layoutControlItem_Clientes_Vencido.TextSize = new Size(98, 13);
            layoutControlItem_Clientes_Vencido.TextToControlDistance = 5;
            // 
            // layoutControlItem_Recebido
            // 
            layoutControlItem_Recebido.Control = textEdit_Recebido;
            layoutControlItem_Recebido.Location = new Point(0, 92);
            layoutControlItem_Recebido.MaxSize = new Size(155, 46);
            layoutControlItem_Recebido.MinSize = new Size(155, 46);
            layoutControlItem_Recebido.Name = "layoutControlItem_Recebido";
            layoutControlItem_Recebido.Size = new Size(155, 46);
            layoutControlItem_Recebido.SizeConstraintsType = SizeConstraintsType.Custom;
            layoutControlItem_Recebido.Text = "Recebido no período:";
            layoutControlItem_Recebido.TextAlignMode = TextAlignModeItem.AutoSize;
            layoutControlItem_Recebido.TextLocation = Locations.Top;
            layoutControlItem_Recebido.TextSize = new Size(102, 13);
            layoutControlItem_Recebido.TextToControlDistance = 5;
            // 
            // layoutControlItem_Em_Dia
            // 
            layoutControlItem_Em_Dia.Control = textEdit_Em_Dia;
            layoutControlItem_Em_Dia.Location = new Point(155, 92);
            layoutControlItem_Em_Dia.MaxSize = new Size(171, 46);
            layoutControlItem_Em_Dia.MinSize = new Size(171, 46);
            layoutControlItem_Em_Dia.Name = "layoutControlItem_Em_Dia";
            layoutControlItem_Em_Dia.Size = new Size(171, 46);
            layoutControlItem_Em_Dia.SizeConstraintsType = SizeConstraintsType.Custom;
            layoutControlItem_Em_Dia.Text = "Recebido em dia:";
            layoutControlItem_Em_Dia.TextAlignMode = TextAlignModeItem.AutoSize;
            layoutControlItem_Em_Dia.TextLocation = Locations.Top;
            layoutControlItem_Em_Dia.TextSize = new Size(82, 13);
            layoutControlItem_Em_Dia.TextToControlDistance = 5;
            // 
            // layoutControlItem_Prazo_Medio
            // 
            layoutControlItem_Prazo_Medio.Control = textEdit_Prazo_Medio;
            layoutControlItem_Prazo_Medio.Location = new Point(326, 92);
            layoutControlItem_Prazo_Medio.MaxSize = new Size(151, 0);
            layoutControlItem_Prazo_Medio.MinSize = new Size(151, 46);
            layoutControlItem_Prazo_Medio.Name = "layoutControlItem_Prazo_Medio";
            layoutControlItem_Prazo_Medio.Size = new Size(151, 46);
            layoutControlItem_Prazo_Medio.SizeConstraintsType = SizeConstraintsType.Custom;
            layoutControlItem_Prazo_Medio.Text = "Prazo médio de recebimento:";
            layoutControlItem_Prazo_Medio.TextAlignMode = TextAlignModeItem.AutoSize;
            layoutControlItem_Prazo_Medio.TextLocation = Locations.Top;
            layoutControlItem_Prazo_Medio.TextSize = new Size(139, 13);
            layoutControlItem_Prazo_Medio.TextToControlDistance = 5;
            // 
            // layoutControlItem_Atraso_Medio
            // 
            layoutControlItem_Atraso_Medio.Control = textEdit_Atraso_Medio;
            layoutControlItem_Atraso_Medio.Location = new Point(477, 92);
            layoutControlItem_Atraso_Medio.MaxSize = new Size(123, 0);
            layoutControlItem_Atraso_Medio.MinSize = new Size(123, 46);
            layoutControlItem_Atraso_Medio.Name = "layoutControlItem_Atraso_Medio";
            layoutControlItem_Atraso_Medio.Size = new Size(123, 46);
            layoutControlItem_Atraso_Medio.SizeConstraintsType = SizeConstraintsType.Custom;
            layoutControlItem_Atraso_Medio.Text = "Atraso médio:";
            layoutControlItem_Atraso_Medio.TextAlignMode = TextAlignModeItem.AutoSize;
            layoutControlItem_Atraso_Medio.TextLocation = Locations.Top;
            layoutControlItem_Atraso_Medio.TextSize = new Size(67, 13);
            layoutControlItem_Atraso_Medio.TextToControlDistance = 5;
            // 
            // layoutControlItem_Faixas
            // 
            layoutControlItem_Faixas.Control = gridControl_Faixas;
            layoutControlItem_Faixas.Location = new Point(0, 138);
            layoutControlItem_Faixas.Name = "layoutControlItem_Faixas";
            layoutControlItem_Faixas.Size = new Size(450, 232);
            layoutControlItem_Faixas.TextVisible = false;
            // 
            // gridControl_Faixas
            // 
            gridControl_Faixas.Location = new Point(2, 140);
            gridControl_Faixas.MainView = gridView_Faixas;
            gridControl_Faixas.Name = "gridControl_Faixas";
            gridControl_Faixas.Size = new Size(446, 228);
            gridControl_Faixas.TabIndex = 9;
            gridControl_Faixas.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gridView_Faixas });
            // 
            // gridView_Faixas
            // 
            gridView_Faixas.Columns.AddRange(new GridColumn[] {
                gridColumn_Tipo,
                gridColumn_Faixa,
                gridColumn_Faixa_Qtde,
                gridColumn_Faixa_Valor});
            gridView_Faixas.GridControl = gridControl_Faixas;
            gridView_Faixas.Name = "gridView_Faixas";
            // 
            // gridColumn_Tipo
            // 
            gridColumn_Tipo.Caption = "Tipo";
            gridColumn_Tipo.FieldName = "Col_Tipo";
            gridColumn_Tipo.Name = "gridColumn_Tipo";
            gridColumn_Tipo.OptionsColumn.FixedWidth = true;
            gridColumn_Tipo.Visible = true;
            gridColumn_Tipo.VisibleIndex = 0;
            gridColumn_Tipo.Width = 80;
            // 
            // gridColumn_Faixa
            // 
            gridColumn_Faixa.Caption = "Faixa";
            gridColumn_Faixa.FieldName = "Col_Faixa";
            gridColumn_Faixa.Name = "gridColumn_Faixa";
            gridColumn_Faixa.Visible = true;
            gridColumn_Faixa.VisibleIndex = 1;
            // 
            // gridColumn_Faixa_Qtde
            // 
            gridColumn_Faixa_Qtde.AppearanceCell.Options.UseTextOptions = true;
            gridColumn_Faixa_Qtde.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;
            gridColumn_Faixa_Qtde.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn_Faixa_Qtde.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Far;
            gridColumn_Faixa_Qtde.Caption = "Títulos";
            gridColumn_Faixa_Qtde.DisplayFormat.FormatString = "{0:N0}";
            gridColumn_Faixa_Qtde.DisplayFormat.FormatType = FormatType.Numeric;
            gridColumn_Faixa_Qtde.FieldName = "Col_Qtde";
            gridColumn_Faixa_Qtde.Name = "gridColumn_Faixa_Qtde";
            gridColumn_Faixa_Qtde.OptionsColumn.FixedWidth = true;
            gridColumn_Faixa_Qtde.Summary.AddRange(new GridSummaryItem[] {
                new GridColumnSummaryItem(SummaryItemType.Sum, "Col_Qtde", "{0:N0}")});
            gridColumn_Faixa_Qtde.Visible = true;
            gridColumn_Faixa_Qtde.VisibleIndex = 2;
            gridColumn_Faixa_Qtde.Width = 70;
            // 
            // gridColumn_Faixa_Valor
            // 
            gridColumn_Faixa_Valor.AppearanceCell.Options.UseTextOptions = true;
            gridColumn_Faixa_Valor.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;
            gridColumn_Faixa_Valor.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn_Faixa_Valor.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Far;
            gridColumn_Faixa_Valor.Caption = "Valor";
            gridColumn_Faixa_Valor.DisplayFormat.FormatString = "{0:C2}";
            gridColumn_Faixa_Valor.DisplayFormat.FormatType = FormatType.Numeric;
            gridColumn_Faixa_Valor.FieldName = "Col_Valor";
            gridColumn_Faixa_Valor.Name = "gridColumn_Faixa_Valor";
            gridColumn_Faixa_Valor.OptionsColumn.FixedWidth = true;
            gridColumn_Faixa_Valor.Summary.AddRange(new GridSummaryItem[] {
                new GridColumnSummaryItem(SummaryItemType.Sum, "Col_Valor", "{0:C2}")});
            gridColumn_Faixa_Valor.Visible = true;
            gridColumn_Faixa_Valor.VisibleIndex = 3;
            gridColumn_Faixa_Valor.Width = 140;
            // 
            // layoutControlItem_Devedores
            // 
            layoutControlItem_Devedores.Control = gridControl_Devedores;
            layoutControlItem_Devedores.Location = new Point(450, 138);
            layoutControlItem_Devedores.Name = "layoutControlItem_Devedores";
            layoutControlItem_Devedores.Size = new Size(650, 232);
            layoutControlItem_Devedores.TextVisible = false;
            // 
            // labelControl2
            // 
            labelControl2.Appearance.BackColor = SystemColors.Info;
            labelControl2.Appearance.Options.UseBackColor = true;
            labelControl2.Appearance.Options.UseTextOptions = true;
            labelControl2.Appearance.TextOptions.WordWrap = WordWrap.NoWrap;
            labelControl2.AutoSizeMode = LabelAutoSizeMode.Vertical;
            labelControl2.BorderStyle = BorderStyles.Simple;
            labelControl2.Dock = DockStyle.Top;
            labelControl2.ImageAlignToText = ImageAlignToText.LeftCenter;
            labelControl2.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("labelControl2.ImageOptions.SvgImage");
            labelControl2.ImageOptions.SvgImageSize = new Size(24, 24);
            labelControl2.Location = new Point(0, 0);
            labelControl2.Name = "labelControl2";
            labelControl2.Size = new Size(1100, 30);
            labelControl2.TabIndex = 25;
            labelControl2.Text = resources.GetString("labelControl2.Text");
            // 
            // emptySpaceItem1
            // 
            emptySpaceItem1.Location = new Point(863, 0);
            emptySpaceItem1.Name = "emptySpaceItem1";
            emptySpaceItem1.Size = new Size(237, 46);
            // 
            // emptySpaceItem2
            // 
            emptySpaceItem2.Location = new Point(600, 46);
            emptySpaceItem2.Name = "emptySpaceItem2";
            emptySpaceItem2.Size = new Size(500, 46);
            // 
            // emptySpaceItem3
            // 
            emptySpaceItem3.Location = new Point(600, 92);
            emptySpaceItem3.Name = "emptySpaceItem3";
            emptySpaceItem3.Size = new Size(500, 46);
            // 
            // uscInfo_Vendedor_Resumo_Financeiro
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(layoutControl_Financeiro);
            Controls.Add(labelControl2);
            Name = "uscInfo_Vendedor_Resumo_Financeiro";
            Size = new Size(1100, 400);
            ((ISupportInitialize)layoutControl_Financeiro).EndInit();
            layoutControl_Financeiro.ResumeLayout(false);
            ((ISupportInitialize)radioGroup_Origem.Properties).EndInit();
            ((ISupportInitialize)textEdit_Total.Properties).EndInit();
            ((ISupportInitialize)textEdit_A_Vencer.Properties).EndInit();
            ((ISupportInitialize)textEdit_Vencido.Properties).EndInit();
            ((ISupportInitialize)textEdit_Perc_Vencido.Properties).EndInit();
            ((ISupportInitialize)textEdit_Maior_Atraso.Properties).EndInit();
            ((ISupportInitialize)textEdit_Mais_Antigo.Properties).EndInit();
            ((ISupportInitialize)textEdit_Clientes_Vencido.Properties).EndInit();
            ((ISupportInitialize)textEdit_Recebido.Properties).EndInit();
            ((ISupportInitialize)textEdit_Em_Dia.Properties).EndInit();
            ((ISupportInitialize)textEdit_Prazo_Medio.Properties).EndInit();
            ((ISupportInitialize)textEdit_Atraso_Medio.Properties).EndInit();
            ((ISupportInitialize)gridControl_Devedores).EndInit();
            ((ISupportInitialize)gridView_Devedores).EndInit();
            ((ISupportInitialize)Root).EndInit();
            ((ISupportInitialize)layoutControlItem_Origem).EndInit();
            ((ISupportInitialize)layoutControlItem_Total).EndInit();
            ((ISupportInitialize)layoutControlItem_A_Vencer).EndInit();
            ((ISupportInitialize)layoutControlItem_Vencido).EndInit();
            ((ISupportInitialize)layoutControlItem_Perc_Vencido).EndInit();
            ((ISupportInitialize)layoutControlItem_Maior_Atraso).EndInit();
            ((ISupportInitialize)layoutControlItem_Mais_Antigo).EndInit();
            ((ISupportInitialize)layoutControlItem_Clientes_Vencido).EndInit();
            ((ISupportInitialize)layoutControlItem_Recebido).EndInit();
            ((ISupportInitialize)layoutControlItem_Em_Dia).EndInit();
            ((ISupportInitialize)layoutControlItem_Prazo_Medio).EndInit();
            ((ISupportInitialize)layoutControlItem_Atraso_Medio).EndInit();
            ((ISupportInitialize)layoutControlItem_Faixas).EndInit();
            ((ISupportInitialize)gridControl_Faixas).EndInit();
            ((ISupportInitialize)gridView_Faixas).EndInit();
            ((ISupportInitialize)layoutControlItem_Devedores).EndInit();
            ((ISupportInitialize)emptySpaceItem1).EndInit();
            ((ISupportInitialize)emptySpaceItem2).EndInit();
            ((ISupportInitialize)emptySpaceItem3).EndInit();
            ResumeLayout(false);
        }

        #endregion
    }
}
