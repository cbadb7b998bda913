/*
 * Shows a salesperson's customer portfolio summary: the positivation counts and rates, a 12-month
 * movement breakdown, and a table and bar chart of customers grouped into last-invoice bands, with
 * a dialog listing the customers of one band. The constructor builds the designer controls, then
 * sets up the grid, the tooltips and the default universe. The host passes the period and branch
 * through CALTARIX_Aplicar_Contexto and then calls Carregar. Carregar queries Resumo_Movimentos
 * and hands the results to Exibir, which fills the text boxes, the base-date label, the grid and
 * the chart. Changing the radio reloads everything. A grid button runs a second query for one
 * band, using the same stored salesperson, period, branch and universe.
 */
using CALTARIX;
using BriveVan.Componentes.CALTARIXErro;
using BriveVan.Componentes.CALTARIXFormularios;
using BriveVan.Componentes.CALTARIXFormularios.Genericos;
using BriveVan.Componentes.Extensoes;
using BriveVan.Negocios.Comum.Vendedor;
using BriveVan.Objetos;
using DevExpress.Utils;
using DevExpress.XtraCharts;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using static BriveVan.Negocios.Comum.Vendedor.Resumo_Movimentos;

namespace BriveVan.Consultas.Central_Informacoes.Vendedor
{
    /// <summary>
    /// Holds no data of its own beyond the fields below. Call CALTARIX_Aplicar_Contexto before
    /// Carregar, because Carregar sends whatever dates and branch are stored at that moment.
    /// </summary>
    public class uscInfo_Vendedor_Resumo_Carteira : XtraUserControl
    {
        /// <summary>
        /// The two radio item values. InitializeComponent uses them as RadioGroupItem values, and
        /// CALTARIX_Universo compares the radio's value against the second one.
        /// </summary>
        private const string cntUniverso_Carteira = "CARTEIRA";
        private const string cntUniverso_Atendidos = "ATENDIDOS";

        /// <summary>
        /// Set only in the constructor and passed unchanged to both Carregar_Carteira and
        /// Carregar_Carteira_Clientes. It is not null-checked here.
        /// </summary>
        private clsVendedor myVendedor;
        /// <summary>
        /// The branch, the start date and the end date are written only by
        /// CALTARIX_Aplicar_Contexto. Until that call, the queries receive a null branch and
        /// DateTime.MinValue for both dates.
        /// </summary>
        private clsFilial myFilial = null;
        private DateTime myData_Inicial = DateTime.MinValue;
        private DateTime myData_Final = DateTime.MinValue;
        /// <summary>
        /// Read only by the radio handler. While it is true, a change of selection updates the
        /// explanation label without reloading.
        /// </summary>
        private bool myCarregando = false;

        /// <summary>
        /// Caption given to the first button of the grid's button editor in
        /// Inicializar_Componentes.
        /// </summary>
        private const string cntBotao_Ver_Clientes = "Ver clientes";

        /// <summary>
        /// Disposed in Dispose only when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private LayoutControl layoutControl_Carteira;
        private LayoutControlGroup Root;
        private RadioGroup radioGroup_Universo;
        private LayoutControlItem layoutControlItem_Universo;
        private LabelControl labelControl_Data_Base;
        private LayoutControlItem layoutControlItem_Data_Base;
        private GridControl gridControl_Recencia;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Recencia;
        private LayoutControlItem layoutControlItem_Recencia;
        private ChartControl chartControl_Recencia;
        private LayoutControlItem layoutControlItem_Grafico;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Faixa;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Qtde;
        /// <summary>
        /// Editor assigned to the Ver_Clientes column in the designer. Its ButtonClick handler in
        /// the constructor opens the band dialog.
        /// </summary>
        private RepositoryItemButtonEdit repositoryItemButtonEdit_Clientes;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Perc;
        /// <summary>
        /// Bound to Col_Ordem, the value that Exibir_Clientes_Faixa passes to the query to identify
        /// the band.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Ver_Clientes;
        private TextEdit textEdit_Qtde_Universo;
        private LayoutControlItem layoutControlItem_Qtde_Universo;
        private TextEdit textEdit_Qtde_Positivados;
        private LayoutControlItem layoutControlItem_Qtde_Positivados;
        private TextEdit textEdit_Perc_Positivacao;
        private LayoutControlItem layoutControlItem_Perc_Positivacao;
        private TextEdit textEdit_Perc_Positivacao_Compradores;
        private LayoutControlItem layoutControlItem_Perc_Positivacao_Compradores;
        private TextEdit textEdit_Qtde_Nunca_Compraram;
        private LayoutControlItem layoutControlItem_Qtde_Nunca_Compraram;
        private TextEdit textEdit_Qtde_Com_Compra_Janela;
        private LayoutControlItem layoutControlItem_Qtde_Com_Compra_Janela;
        private TextEdit textEdit_Qtde_Mantidos;
        private LayoutControlItem layoutControlItem_Qtde_Mantidos;
        private TextEdit textEdit_Qtde_Novos;
        private LayoutControlItem layoutControlItem_Qtde_Novos;
        private TextEdit textEdit_Qtde_Recuperados;
        private LayoutControlItem layoutControlItem_Qtde_Recuperados;
        private TextEdit textEdit_Qtde_Perdidos;
        private LayoutControlItem layoutControlItem_Qtde_Perdidos;
        private TextEdit textEdit_Perc_Retencao;
        private LayoutControlItem layoutControlItem_Perc_Retencao;
        private TextEdit textEdit_Perc_Churn;
        private LayoutControlItem layoutControlItem_Perc_Churn;
        /// <summary>
        /// Its text is always replaced by Exibir_Explicacao_Universo. The designer text is only a
        /// placeholder.
        /// </summary>
        private LabelControl labelControl_Info;
        private LayoutControlItem layoutControlItem1;
        private EmptySpaceItem emptySpaceItem1;
        private EmptySpaceItem emptySpaceItem2;

        /// <summary>
        /// Any EditValue other than cntUniverso_Atendidos, including null, falls back to Carteira.
        /// That makes Carteira the default universe.
        /// </summary>
        private eUniverso_Carteira CALTARIX_Universo
        {
            get
            {
                if (radioGroup_Universo.EditValue != null && radioGroup_Universo.EditValue.ToString() == cntUniverso_Atendidos)
                    return eUniverso_Carteira.Clientes_Atendidos;
                return eUniverso_Carteira.Carteira_Cadastro;
            }
        }
        /// <summary>
        /// Substitute editor for rows with no customers. Its buttons are cleared in
        /// Inicializar_Componentes and the grid uses it through CustomRowCellEdit.
        /// </summary>
        private RepositoryItemButtonEdit myBotao_Nenhum = new RepositoryItemButtonEdit{ TextEditStyle = TextEditStyles.DisableTextEditor };

        public uscInfo_Vendedor_Resumo_Carteira(clsVendedor vendedor)
        {
            // Stored before InitializeComponent, so the field is already set by the time any
            // handler can run.
            myVendedor = vendedor;
            // InitializeComponent must come first, because Inicializar_Componentes works on the
            // grid, the editor buttons and the radio that it creates.
            InitializeComponent();
            Inicializar_Componentes();

            // Attached after Inicializar_Componentes has set the initial EditValue. That first
            // selection therefore reaches neither this handler nor Carregar.
            radioGroup_Universo.EditValueChanged += (s, e) =>
            {
                Exibir_Explicacao_Universo();
                // The explanation label is refreshed before this guard, so it stays in step with
                // the radio even while myCarregando suppresses the reload during programmatic
                // changes.
                if (myCarregando) return;
                // Reloads with the stored context, so the new universe is applied to the last
                // period and branch received.
                Carregar();
            };
            // Fills the label for the initial Carteira selection, which happened before the
            // handler was attached.
            Exibir_Explicacao_Universo();

            // The grid cell editor is shared by all rows, so the clicked row is taken from the
            // focused row, not from the event arguments. A non-DadoCarteiraRecencia row yields
            // null and the click is ignored.
            repositoryItemButtonEdit_Clientes.ButtonClick += (s, e) =>
            {
                // GetFocusedRow returns the grid's bound item, which is an element of the list set
                // as DataSource in Exibir.
                Resumo_Movimentos.DadoCarteiraRecencia faixa = gridView_Recencia.GetFocusedRow() as Resumo_Movimentos.DadoCarteiraRecencia;
                if (faixa == null) return;
                Exibir_Clientes_Faixa(faixa);
            };
        }

        // ---------- clientes da faixa

        private void Exibir_Clientes_Faixa(Resumo_Movimentos.DadoCarteiraRecencia faixa)
        {
            // A band with no customers shows a notice instead of querying the database.
            // CustomRowCellEdit already hides the button for such rows, so this is a second guard.
            if (faixa.Col_Qtde == 0)
            {
                // FindForm supplies the owner window. The message quotes the band text, for
                // example: Nenhum cliente na faixa "X".
                Util.Mensagem.Exibir_Aviso("Nenhum cliente na faixa \"" + faixa.Col_Faixa + "\".", FindForm());
                return;
            }

            // Stays null only on the error paths, and each of those returns before the dialog is
            // built.
            DataTable dtClientes = null;
            // Starts the busy state. The finally block ends it on every path.
            this.CALTARIX_Trabalho_Iniciar();
            ConexaoSqlClient objCon = null;
            try
            {
                // Each drill-down opens its own connection from the logon connection string and
                // does not reuse the one from Carregar.
                objCon = new ConexaoSqlClient(Util.Logon.String_Conexao);
                Resumo_Movimentos Negocios_Movimentos = new Resumo_Movimentos(Util.Sessao.Sessao_Atual, objCon);
                // Uses the same salesperson, dates, branch and universe as Carregar, plus the
                // band's Col_Ordem. The list matches the grid counts only if Carregar ran after
                // the last CALTARIX_Aplicar_Contexto.
                Exception objErro = Negocios_Movimentos.Carregar_Carteira_Clientes(
                    myVendedor, myData_Inicial, myData_Final, myFilial,
                    CALTARIX_Universo, faixa.Col_Ordem);
                // A returned error is reported through caltarixErro, and the method returns
                // without opening a dialog.
                if (objErro != null)
                {
                    caltarixErro caltarix_erro = new caltarixErro();
                    caltarix_erro.CALTARIX_Processar_Erro(objErro, this);
                    return;
                }
                // The customer table is read only after Carregar_Carteira_Clientes returned no
                // error. The dialog is built after the finally block, so the connection is already
                // closed when the form is shown.
                dtClientes = Negocios_Movimentos.Resumo_Carteira_Clientes;
            }
            catch (Exception objErro)
            {
                // A thrown error takes the same reporting path. The return skips the dialog, and
                // finally still closes the connection.
                caltarixErro caltarix_erro = new caltarixErro();
                caltarix_erro.CALTARIX_Processar_Erro(objErro, this);
                return;
            }
            finally
            {
                // The connection is closed only if it actually opened, because the constructor or
                // the query may have failed before opening it. CALTARIX_Trabalho_Descansar always
                // runs, pairing with CALTARIX_Trabalho_Iniciar on every exit path, including the
                // early returns.
                if (objCon != null && objCon.Estado_Conexao == ConnectionState.Open) objCon.Fechar();
                this.CALTARIX_Trabalho_Descansar();
            }

            // Reads the radio again at this point. Since a radio change reloads, this matches the
            // universe the grid was built with.
            string sUniverso = CALTARIX_Universo == eUniverso_Carteira.Clientes_Atendidos
                ? "clientes atendidos" : "carteira do cadastro";
            // Band 7 gets the "never invoiced" wording instead of the last-invoice wording. The
            // description text is tied to that numeric Col_Ordem value.
            string sDescricao = faixa.Col_Ordem == 7
                ? "Clientes da " + sUniverso + " que nunca foram faturados até " + myData_Final.ToString("dd/MM/yyyy") + "."
                : "Clientes da " + sUniverso + " cujo último faturamento, contado até " + myData_Final.ToString("dd/MM/yyyy")
                  + ", está na faixa \"" + faixa.Col_Faixa + "\". "
                  + "Movimento compara os 12 meses até essa data com os 12 anteriores. "
                  + "O valor é o vendido nos últimos 12 meses.";

            // The title carries the band text and its count formatted with N0. The description
            // goes as the second argument, and the third is passed as null.
            frmGenerico_GridView objForm = CALTARIXFormularios.CALTARIX_Pegar_Janela_GridView_Informativa(
                "Clientes - Último faturamento: " + faixa.Col_Faixa + " (" + faixa.Col_Qtde.ToString("N0") + ")",
                sDescricao, null);

            // Each column takes a data field name, a header caption, an optional width, a format
            // string and a format type. Only Ultima_Compra, Dias_Sem_Comprar and Valor_12_Meses
            // have a non-empty format.
            objForm.CALTARIX_Adicionar_Coluna("Codigo", "Código", 80, "", FormatType.Numeric, false);
            // This call uses the overload without a width, so Cliente is the only column with no
            // fixed size here.
            objForm.CALTARIX_Adicionar_Coluna("Cliente", "Cliente", "", FormatType.Numeric, false);
            objForm.CALTARIX_Adicionar_Coluna("Cidade", "Cidade", 130, "", FormatType.Numeric, false);
            objForm.CALTARIX_Adicionar_Coluna("UF", "UF", 40, "", FormatType.Numeric, false);
            objForm.CALTARIX_Adicionar_Coluna("Telefone", "Telefone", 110, "", FormatType.Numeric, false);
            objForm.CALTARIX_Adicionar_Coluna("Ultima_Compra", "Último Faturamento", 95, "dd/MM/yyyy", FormatType.DateTime, false);
            objForm.CALTARIX_Adicionar_Coluna("Dias_Sem_Comprar", "Dias sem Faturamento", 90, "N0", FormatType.Numeric, false);
            objForm.CALTARIX_Adicionar_Coluna("Movimento", "Movimento", 150, "", FormatType.Numeric, false);
            objForm.CALTARIX_Adicionar_Coluna("Comprou_No_Periodo", "Faturado no Período", 90, "", FormatType.Numeric, false);
            // The only column whose last argument is true.
            objForm.CALTARIX_Adicionar_Coluna("Valor_12_Meses", "Vendido em 12 Meses", 130, "C2", FormatType.Numeric, true);
            // Loaded only after all ten columns are declared, so the table's data is shown through
            // those column definitions.
            objForm.CALTARIX_Carregar(dtClientes);

            // The size is set after loading so the window fits the ten columns. The form is
            // disposed right after ShowDialog because a modal dialog is not disposed on close.
            objForm.Size = new Size(1150, 560);
            // Blocks until the user closes the dialog. Owning it with FindForm keeps it above the
            // hosting window.
            objForm.ShowDialog(FindForm());
            objForm.Dispose();
        }

        // ---------- universo

        private void Exibir_Explicacao_Universo()
        {
            // Decided from the radio state, not from the loaded data. It can change before a
            // reload finishes.
            if (CALTARIX_Universo == eUniverso_Carteira.Clientes_Atendidos)
            {
                labelControl_Info.Text = "Clientes atendidos: quem já recebeu nota de venda deste vendedor, tenha ou não "
                    + "o vendedor no cadastro. Só vale a nota de venda emitida por ele. "
                    + "Positivação não se aplica, porque todo atendido já foi faturado.";
                return;
            }
            labelControl_Info.Text = "Carteira do cadastro: clientes ativos que têm este vendedor no cadastro. "
                + "Vale a nota de venda emitida por qualquer vendedor, porque a positivação mede o cliente, não o vendedor.";
        }

        /// <summary>
        /// Runs once from the constructor. It configures the grid, the button editors, the default
        /// universe and the tooltips.
        /// </summary>
        private void Inicializar_Componentes()
        {
            // The grid is marked editable overall. Otherwise the button cell would not react to
            // clicks, and the next call narrows editing back down to Col_Ordem.
            ExtGridView.GridView_Atributos atributos = new ExtGridView.GridView_Atributos()
            {
                Editavel = DefaultBoolean.True,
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
            gridView_Recencia.CALTARIX_Ajustar_UI(atributos);
            // Col_Ordem is the field behind the button column. It stays editable so the button can
            // be clicked, while the other columns are read-only.
            gridView_Recencia.CALTARIX_Definir_Campos_Editaveis(false, "Col_Ordem");

            // Turns the designer's single glyph button into the captioned "Ver clientes" button.
            // The button must exist before this runs, because it is accessed at index 0.
            repositoryItemButtonEdit_Clientes.Buttons[0].Kind = ButtonPredefines.Glyph;
            repositoryItemButtonEdit_Clientes.Buttons[0].Caption = cntBotao_Ver_Clientes;

            // This editor has its buttons removed so it can stand in for rows with zero customers.
            // It is added to the grid's RepositoryItems so the grid owns it alongside the
            // designer-created editor.
            myBotao_Nenhum.Buttons.Clear();
            // Registering it with the grid lets CustomRowCellEdit assign it to cells.
            gridControl_Recencia.RepositoryItems.Add(myBotao_Nenhum);

            // Runs for each cell as the grid decides its editor, so a reload with new counts shows
            // or hides buttons row by row.
            gridView_Recencia.CustomRowCellEdit += (s, e) =>
            {
                // Cells in the other three columns keep their own editors.
                if (e.Column != gridColumn_Ver_Clientes) return;
                // GetRow uses the cell's RowHandle, not the focused row, because this runs for
                // every visible row.
                Resumo_Movimentos.DadoCarteiraRecencia faixa = gridView_Recencia.GetRow(e.RowHandle) as
                    Resumo_Movimentos.DadoCarteiraRecencia;
                // Rows with no customers get a repository item whose buttons were cleared, so the
                // cell shows no "Ver clientes" button. Other rows keep the column's default button
                // editor.
                if (faixa != null && faixa.Col_Qtde == 0) e.RepositoryItem = myBotao_Nenhum;
            };

            // myCarregando is raised around this assignment because setting EditValue fires
            // EditValueChanged. Without the flag, the constructor would run Carregar before
            // CALTARIX_Aplicar_Contexto has supplied the period and branch, so both dates would
            // still be DateTime.MinValue.
            myCarregando = true;
            // Makes Carteira the selected universe at start. The Carregar_Carteira_Clientes and
            // Carregar_Carteira calls read this through CALTARIX_Universo.
            radioGroup_Universo.EditValue = cntUniverso_Carteira;
            myCarregando = false;
            // The radio tooltip repeats both universe definitions, and Exibir_Explicacao_Universo
            // writes the same text in the info label. Change the two together.
            BriveVan.Componentes.Extensoes.ExtSuperToolTip.CALTARIX_Criar_SuperToolTip(
                (BaseControl)radioGroup_Universo,
                "Clientes do vendedor",
                null,
                "Define quem entra na análise, porque cada empresa usa ou não o vendedor no cadastro do cliente." + Environment.NewLine
                + "Carteira do cadastro: clientes ativos que têm este vendedor no cadastro. "
                + "Vale a nota de venda emitida por qualquer vendedor, porque a positivação mede o cliente, não o vendedor." + Environment.NewLine
                + "Clientes atendidos: quem já recebeu nota de venda deste vendedor, tenha ou não o vendedor no cadastro. "
                + "Só vale a nota de venda emitida por ele.");

            // These tooltips only explain the figures. The control itself computes none of them
            // and simply displays the values of the DadoCarteira that Exibir receives.
            BriveVan.Componentes.Extensoes.ExtSuperToolTip.CALTARIX_Criar_SuperToolTip(
                (BaseControl)textEdit_Perc_Positivacao,
                "Positivação",
                null,
                "Clientes faturados no período sobre o total de clientes ativos da carteira." + Environment.NewLine
                + "Faturamento é nota de venda emitida. Não se aplica a clientes atendidos, onde "
                + "todos já foram faturados por definição.");

            BriveVan.Componentes.Extensoes.ExtSuperToolTip.CALTARIX_Criar_SuperToolTip(
                (BaseControl)textEdit_Perc_Positivacao_Compradores,
                "Positivação entre faturados",
                null,
                "A mesma positivação, contando só os clientes da carteira que já foram faturados alguma vez." + Environment.NewLine
                + "Carteira com muito cadastro que nunca virou cliente derruba a taxa sobre o total. "
                + "Esta mostra a cobertura sobre quem de fato é cliente.");

            // The tooltip says this count is the sum of mantidos, novos and recuperados. Exibir
            // shows each value as received and does not check that sum.
            BriveVan.Componentes.Extensoes.ExtSuperToolTip.CALTARIX_Criar_SuperToolTip(
                (BaseControl)textEdit_Qtde_Com_Compra_Janela,
                "Faturados em 12 meses",
                null,
                "Clientes com faturamento nos 12 meses que terminam no fim do período." + Environment.NewLine
                + "É a soma de mantidos, novos e recuperados.");

            BriveVan.Componentes.Extensoes.ExtSuperToolTip.CALTARIX_Criar_SuperToolTip(
                (BaseControl)textEdit_Qtde_Mantidos,
                "Mantidos",
                null,
                "Faturados nos últimos 12 meses e também nos 12 meses anteriores.");

            BriveVan.Componentes.Extensoes.ExtSuperToolTip.CALTARIX_Criar_SuperToolTip(
                (BaseControl)textEdit_Qtde_Novos,
                "Novos",
                null,
                "O primeiro faturamento da história do cliente caiu nos últimos 12 meses.");

            BriveVan.Componentes.Extensoes.ExtSuperToolTip.CALTARIX_Criar_SuperToolTip(
                (BaseControl)textEdit_Qtde_Recuperados,
                "Recuperados",
                null,
                "Faturados nos últimos 12 meses, não nos 12 anteriores, mas já tinham sido faturados antes disso.");

            BriveVan.Componentes.Extensoes.ExtSuperToolTip.CALTARIX_Criar_SuperToolTip(
                (BaseControl)textEdit_Qtde_Perdidos,
                "Perdidos",
                null,
                "Faturados nos 12 meses anteriores e não voltaram a ser faturados nos últimos 12.");

            BriveVan.Componentes.Extensoes.ExtSuperToolTip.CALTARIX_Criar_SuperToolTip(
                (BaseControl)textEdit_Perc_Retencao,
                "Retenção",
                null,
                "Dos clientes faturados nos 12 meses anteriores, quantos voltaram a ser faturados nos últimos 12.");

            // Retention and churn are both read from the data. Any complement relation between
            // them depends on Resumo_Movimentos, not on this control.
            BriveVan.Componentes.Extensoes.ExtSuperToolTip.CALTARIX_Criar_SuperToolTip(
                (BaseControl)textEdit_Perc_Churn,
                "Churn",
                null,
                "Dos clientes faturados nos 12 meses anteriores, quantos não voltaram a ser faturados. "
                + "É o complemento da retenção.");
        }

        // Recebe o período e a filial já desenhados na aba principal
        public void CALTARIX_Aplicar_Contexto(DateTime dtData_Inicial, DateTime dtData_Final, clsFilial objFilial)
        {
            // Only stores the values and does not reload. The caller has to call Carregar
            // afterwards to refresh the screen, and the band dialog reads these fields directly.
            myData_Inicial = dtData_Inicial;
            myData_Final = dtData_Final;
            myFilial = objFilial;
        }

        /// <summary>
        /// This builds a fresh connection and business object on each call. Errors, whether
        /// returned or thrown, go to caltarixErro and leave the previous values on screen. The
        /// connection is closed only if it opened.
        /// </summary>
        public void Carregar()
        {
            // Mirrors the open-query-close structure of Exibir_Clientes_Faixa, but has no early
            // return before the try.
            this.CALTARIX_Trabalho_Iniciar();
            ConexaoSqlClient objCon = null;
            try
            {
                objCon = new ConexaoSqlClient(Util.Logon.String_Conexao);
                Resumo_Movimentos Negocios_Movimentos = new Resumo_Movimentos(Util.Sessao.Sessao_Atual, objCon);
                // Runs with the stored salesperson, dates and branch, and with the universe
                // currently selected on the radio.
                Exception objErro = Negocios_Movimentos.Carregar_Carteira(myVendedor, myData_Inicial,
                    myData_Final, myFilial, CALTARIX_Universo);
                if (objErro != null)
                {
                    caltarixErro caltarix_erro = new caltarixErro();
                    caltarix_erro.CALTARIX_Processar_Erro(objErro, this);
                    return;
                }

                // Both results are read only after a null error. Exibir receives the summary
                // object and the band list together, so the grid, the chart and the text boxes
                // refresh as one.
                Exibir(Negocios_Movimentos.Resumo_Carteira, Negocios_Movimentos.Resumo_Carteira_Recencia);
            }
            catch (Exception objErro)
            {
                caltarixErro caltarix_erro = new caltarixErro();
                caltarix_erro.CALTARIX_Processar_Erro(objErro, this);
            }
            finally
            {
                // Closes the connection even when Exibir throws, since the display call sits
                // inside the try.
                if (objCon != null && objCon.Estado_Conexao == ConnectionState.Open) objCon.Fechar();
                this.CALTARIX_Trabalho_Descansar();
            }
        }

        // ---------- apresentacao

        private void Exibir(Resumo_Movimentos.DadoCarteira dado,
            System.Collections.Generic.List<Resumo_Movimentos.DadoCarteiraRecencia> recencia)
        {
            // In the Atendidos universe every customer has already been invoiced. For that reason
            // both positivation rates and the never-invoiced count show "Não se aplica" instead of
            // a number.
            bool bCarteira = dado.Col_Universo == eUniverso_Carteira.Carteira_Cadastro;

            // The label above the universe count is rewritten on every load, so it matches the
            // universe the data was computed for, not just the radio state.
            layoutControlItem_Qtde_Universo.Text = bCarteira ? "Clientes ativos na carteira:"
                : "Clientes já atendidos:";

            // Count fields use Formatar_Clientes to add the word cliente or clientes. The four
            // movement counts further down show a bare N0 number.
            textEdit_Qtde_Universo.Text = Formatar_Clientes(dado.Col_Qtde_Universo);
            textEdit_Qtde_Positivados.Text = Formatar_Clientes(dado.Col_Qtde_Positivados);
            // Percentages arrive already computed, and the format only rounds them. For example,
            // 45.678 shows as 45.68 % with the current culture's separators.
            textEdit_Perc_Positivacao.Text = bCarteira ? string.Format("{0:N2} %", dado.Col_Perc_Positivacao) : "Não se aplica";
            textEdit_Perc_Positivacao_Compradores.Text = bCarteira ? string.Format("{0:N2} %", dado.Col_Perc_Positivacao_Compradores) : "Não se aplica";
            textEdit_Qtde_Nunca_Compraram.Text = bCarteira ? Formatar_Clientes(dado.Col_Qtde_Nunca_Compraram) : "Não se aplica";
            textEdit_Qtde_Com_Compra_Janela.Text = Formatar_Clientes(dado.Col_Qtde_Com_Compra_Janela);
            // Mantidos, Novos, Recuperados and Perdidos are shown in both universes. Only the
            // positivation fields and the never-invoiced count depend on bCarteira.
            textEdit_Qtde_Mantidos.Text = dado.Col_Qtde_Mantidos.ToString("N0");
            textEdit_Qtde_Novos.Text = dado.Col_Qtde_Novos.ToString("N0");
            textEdit_Qtde_Recuperados.Text = dado.Col_Qtde_Recuperados.ToString("N0");
            textEdit_Qtde_Perdidos.Text = dado.Col_Qtde_Perdidos.ToString("N0");
            // Retention and churn keep two decimals, the same format as the positivation rates.
            textEdit_Perc_Retencao.Text = string.Format("{0:N2} %", dado.Col_Perc_Retencao);
            textEdit_Perc_Churn.Text = string.Format("{0:N2} %", dado.Col_Perc_Churn);

            // The churn window comes from the data's own base date, not from the selected period.
            // For example, with base 31/12/2024 the current window starts at Col_Janela_Inicio,
            // about 01/01/2024, and the previous one at Col_Janela_Anterior_Inicio, about
            // 01/01/2023.
            labelControl_Data_Base.Text = "Positivação considera o período selecionado. "
                + "Movimento e recência usam " + dado.Col_Data_Base.ToString("dd/MM/yyyy") + " como data-base: "
                + "os 12 meses de " + dado.Col_Janela_Inicio.ToString("dd/MM/yyyy")
                + " a " + dado.Col_Data_Base.ToString("dd/MM/yyyy")
                + " comparados aos 12 anteriores, a partir de " + dado.Col_Janela_Anterior_Inicio.ToString("dd/MM/yyyy") + ". "
                + "Assim um período curto não marca como perdido quem só não foi faturado naquele intervalo.";

            // The designer footer sums Col_Qtde and Col_Perc over this list, so the bands add up
            // to the universe total and to about 100 % when they cover every customer.
            gridControl_Recencia.DataSource = recencia;
            // The chart receives the same list instance as the grid, so both always show the same
            // bands.
            Exibir_Grafico(recencia);
        }

        /// <summary>
        /// The chart is rebuilt inside BeginInit/EndInit so it redraws once. EndInit runs in
        /// finally even on the empty-list early return. A null or empty list leaves the chart with
        /// no series.
        /// </summary>
        private void Exibir_Grafico(System.Collections.Generic.List<Resumo_Movimentos.DadoCarteiraRecencia> recencia)
        {
            // Suspends drawing while the series are swapped. The finally block guarantees the
            // matching EndInit call.
            chartControl_Recencia.BeginInit();
            try
            {
                // Clearing first means an empty result removes the previous load's bars, instead
                // of leaving them on screen.
                chartControl_Recencia.Series.Clear();
                if (recencia == null || recencia.Count == 0) return;

                // A single bar series. The legend is hidden further down because there is nothing
                // else to tell apart.
                Series serie = new Series("Clientes", ViewType.Bar);
                serie.DataSource = recencia;
                // Uses the same Col_Faixa and Col_Qtde properties as the grid's band and count
                // columns.
                serie.ArgumentDataMember = "Col_Faixa";
                serie.ValueDataMembers.AddRange(new string[] { "Col_Qtde" });
                // A qualitative scale keeps the bands in list order, with their text labels as
                // categories instead of values to be sorted or spaced.
                serie.ArgumentScaleType = ScaleType.Qualitative;
                // The crosshair shows the band and the count. For example, a band with 1234
                // customers reads as "<band>: 1,234 clientes", with separators that follow the
                // culture.
                serie.CrosshairLabelPattern = "{A}: {V:N0} clientes";
                serie.LabelsVisibility = DefaultBoolean.True;
                serie.Label.TextPattern = "{V:N0}";
                chartControl_Recencia.Series.Add(serie);

                // The diagram is read after the series is added, and the cast is checked, so a
                // diagram of another type simply skips the axis settings.
                XYDiagram diagram = chartControl_Recencia.Diagram as XYDiagram;
                if (diagram != null)
                {
                    diagram.AxisY.Label.TextPattern = "{V:N0}";
                    diagram.AxisY.Title.Text = "Clientes";
                    diagram.AxisY.Title.Visibility = DefaultBoolean.True;
                }
                chartControl_Recencia.Legend.Visibility = DefaultBoolean.False;
            }
            finally
            {
                // Runs on the empty-list return too, so the chart never stays in init mode.
                chartControl_Recencia.EndInit();
            }
        }

        /// <summary>
        /// The wording is singular only for exactly 1, so 0 shows as "0 clientes" and 1.234 as
        /// "1.234 clientes".
        /// </summary>
        private string Formatar_Clientes(int iQtde)
        {
            // Uses N0, so the thousands separator follows the current culture, for example 2 gives
            // "2 clientes".
            return string.Format("{0:N0} {1}", iQtde, iQtde == 1 ? "cliente" : "clientes");
        }

        /// <summary>
        /// Disposes components when disposing, then lets the base control release the child
        /// controls it holds.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Also reached when disposing is false, and then only the base Dispose runs.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out a 1100 by 400 control. The radio sits top left and the info label top right.
        /// Below them are two rows of read-only metric boxes, then the base-date label, then the
        /// recency grid at 429 pixels wide, with the chart filling the rest. The grid's
        /// Ver_Clientes column is bound to Col_Ordem and uses the button editor. The count and
        /// percent columns have Sum footer summaries.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uscInfo_Vendedor_Resumo_Carteira));
            this.layoutControl_Carteira = new DevExpress.XtraLayout.LayoutControl();
            this.labelControl_Info = new DevExpress.XtraEditors.LabelControl();
            this.radioGroup_Universo = new DevExpress.XtraEditors.RadioGroup();
            this.labelControl_Data_Base = new DevExpress.XtraEditors.LabelControl();
            this.gridControl_Recencia = new DevExpress.XtraGrid.GridControl();
            this.gridView_Recencia = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn_Faixa = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Qtde = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Perc = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Ver_Clientes = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemButtonEdit_Clientes = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.chartControl_Recencia = new DevExpress.XtraCharts.ChartControl();
            this.textEdit_Qtde_Universo = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Qtde_Positivados = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Perc_Positivacao = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Perc_Positivacao_Compradores = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Qtde_Nunca_Compraram = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Qtde_Com_Compra_Janela = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Qtde_Mantidos = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Qtde_Novos = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Qtde_Recuperados = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Qtde_Perdidos = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Perc_Retencao = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Perc_Churn = new DevExpress.XtraEditors.TextEdit();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_Universo = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Qtde_Universo = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Qtde_Positivados = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Perc_Positivacao = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Perc_Positivacao_Compradores = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Qtde_Nunca_Compraram = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Qtde_Com_Compra_Janela = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Qtde_Mantidos = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Qtde_Novos = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Qtde_Recuperados = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Qtde_Perdidos = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Perc_Retencao = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Perc_Churn = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Data_Base = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Recencia = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Grafico = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Carteira)).BeginInit();
            this.layoutControl_Carteira.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup_Universo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Recencia)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Recencia)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit_Clientes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chartControl_Recencia)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Qtde_Universo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Qtde_Positivados.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Perc_Positivacao.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Perc_Positivacao_Compradores.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Qtde_Nunca_Compraram.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Qtde_Com_Compra_Janela.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Qtde_Mantidos.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Qtde_Novos.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Qtde_Recuperados.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Qtde_Perdidos.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Perc_Retencao.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Perc_Churn.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Universo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Qtde_Universo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Qtde_Positivados)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Perc_Positivacao)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Perc_Positivacao_Compradores)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Qtde_Nunca_Compraram)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Qtde_Com_Compra_Janela)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Qtde_Mantidos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Qtde_Novos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Qtde_Recuperados)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Qtde_Perdidos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Perc_Retencao)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Perc_Churn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Data_Base)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Recencia)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Grafico)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl_Carteira
            // 
            this.layoutControl_Carteira.Controls.Add(this.labelControl_Info);
            this.layoutControl_Carteira.Controls.Add(this.radioGroup_Universo);
            this.layoutControl_Carteira.Controls.Add(this.labelControl_Data_Base);
            this.layoutControl_Carteira.Controls.Add(this.gridControl_Recencia);
            this.layoutControl_Carteira.Controls.Add(this.chartControl_Recencia);
            this.layoutControl_Carteira.Controls.Add(this.textEdit_Qtde_Universo);
            this.layoutControl_Carteira.Controls.Add(this.textEdit_Qtde_Positivados);
            this.layoutControl_Carteira.Controls.Add(this.textEdit_Perc_Positivacao);
            this.layoutControl_Carteira.Controls.Add(this.textEdit_Perc_Positivacao_Compradores);
            this.layoutControl_Carteira.Controls.Add(this.textEdit_Qtde_Nunca_Compraram);
            this.layoutControl_Carteira.Controls.Add(this.textEdit_Qtde_Com_Compra_Janela);
            this.layoutControl_Carteira.Controls.Add(this.textEdit_Qtde_Mantidos);
            this.layoutControl_Carteira.Controls.Add(this.textEdit_Qtde_Novos);
            this.layoutControl_Carteira.Controls.Add(this.textEdit_Qtde_Recuperados);
            this.layoutControl_Carteira.Controls.Add(this.textEdit_Qtde_Perdidos);
            this.layoutControl_Carteira.Controls.Add(this.textEdit_Perc_Retencao);
            this.layoutControl_Carteira.Controls.Add(this.textEdit_Perc_Churn);
            this.layoutControl_Carteira.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl_Carteira.Location = new System.Drawing.Point(0, 0);
            this.layoutControl_Carteira.Name = "layoutControl_Carteira";
            this.layoutControl_Carteira.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(889, 447, 650, 400);
            this.layoutControl_Carteira.Root = this.Root;
            this.layoutControl_Carteira.Size = new System.Drawing.Size(1100, 400);
            this.layoutControl_Carteira.TabIndex = 0;
            this.layoutControl_Carteira.Text = "layoutControl_Carteira";
            // 
            // labelControl_Info
            // 
            this.labelControl_Info.Appearance.BackColor = System.Drawing.SystemColors.Info;
            this.labelControl_Info.Appearance.Options.UseBackColor = true;
            this.labelControl_Info.Appearance.Options.UseTextOptions = true;
            this.labelControl_Info.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.labelControl_Info.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl_Info.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.labelControl_Info.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.labelControl_Info.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("labelControl_Info.ImageOptions.SvgImage")));
            this.labelControl_Info.ImageOptions.SvgImageSize = new System.Drawing.Size(24, 24);
            this.labelControl_Info.Location = new System.Drawing.Point(362, 2);
            this.labelControl_Info.Name = "labelControl_Info";
            this.labelControl_Info.Size = new System.Drawing.Size(736, 30);
            this.labelControl_Info.StyleController = this.layoutControl_Carteira;
            this.labelControl_Info.TabIndex = 26;
            this.labelControl_Info.Text = "#info";
            // 
            // radioGroup_Universo
            // 
            this.radioGroup_Universo.Location = new System.Drawing.Point(2, 20);
            this.radioGroup_Universo.Name = "radioGroup_Universo";
            this.radioGroup_Universo.Properties.Columns = 2;
            this.radioGroup_Universo.Properties.ItemHorzAlignment = DevExpress.XtraEditors.RadioItemHorzAlignment.Near;
            this.radioGroup_Universo.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(cntUniverso_Carteira, "Carteira do cadastro"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(cntUniverso_Atendidos, "Clientes atendidos")});
            this.radioGroup_Universo.Size = new System.Drawing.Size(356, 24);
            this.radioGroup_Universo.StyleController = this.layoutControl_Carteira;
            this.radioGroup_Universo.TabIndex = 0;
            // 
            // labelControl_Data_Base
            // 
            this.labelControl_Data_Base.Appearance.BackColor = System.Drawing.SystemColors.Info;
            this.labelControl_Data_Base.Appearance.Options.UseBackColor = true;
            this.labelControl_Data_Base.Appearance.Options.UseTextOptions = true;
            this.labelControl_Data_Base.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.labelControl_Data_Base.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.labelControl_Data_Base.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.labelControl_Data_Base.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.labelControl_Data_Base.Location = new System.Drawing.Point(2, 140);
            this.labelControl_Data_Base.Name = "labelControl_Data_Base";
            this.labelControl_Data_Base.Padding = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.labelControl_Data_Base.Size = new System.Drawing.Size(1096, 30);
            this.labelControl_Data_Base.StyleController = this.layoutControl_Carteira;
            this.labelControl_Data_Base.TabIndex = 0;
            this.labelControl_Data_Base.Text = "labelControl_Data_Base";
            // 
            // gridControl_Recencia
            // 
            this.gridControl_Recencia.Location = new System.Drawing.Point(2, 174);
            this.gridControl_Recencia.MainView = this.gridView_Recencia;
            this.gridControl_Recencia.Name = "gridControl_Recencia";
            this.gridControl_Recencia.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemButtonEdit_Clientes});
            this.gridControl_Recencia.Size = new System.Drawing.Size(425, 224);
            this.gridControl_Recencia.TabIndex = 0;
            this.gridControl_Recencia.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Recencia});
            // 
            // gridView_Recencia
            // 
            this.gridView_Recencia.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn_Faixa,
            this.gridColumn_Qtde,
            this.gridColumn_Perc,
            this.gridColumn_Ver_Clientes});
            this.gridView_Recencia.GridControl = this.gridControl_Recencia;
            this.gridView_Recencia.Name = "gridView_Recencia";
            this.gridView_Recencia.OptionsView.ColumnAutoWidth = false;
            this.gridView_Recencia.OptionsView.ShowFooter = true;
            this.gridView_Recencia.OptionsView.ShowGroupPanel = false;
            // 
            // gridColumn_Faixa
            // 
            this.gridColumn_Faixa.Caption = "Último faturamento";
            this.gridColumn_Faixa.FieldName = "Col_Faixa";
            this.gridColumn_Faixa.Name = "gridColumn_Faixa";
            this.gridColumn_Faixa.OptionsColumn.AllowEdit = false;
            this.gridColumn_Faixa.Visible = true;
            this.gridColumn_Faixa.VisibleIndex = 0;
            this.gridColumn_Faixa.Width = 100;
            // 
            // gridColumn_Qtde
            // 
            this.gridColumn_Qtde.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Qtde.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Qtde.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Qtde.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Qtde.Caption = "Clientes";
            this.gridColumn_Qtde.DisplayFormat.FormatString = "{0:N0}";
            this.gridColumn_Qtde.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Qtde.FieldName = "Col_Qtde";
            this.gridColumn_Qtde.Name = "gridColumn_Qtde";
            this.gridColumn_Qtde.OptionsColumn.AllowEdit = false;
            this.gridColumn_Qtde.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Col_Qtde", "{0:N0}")});
            this.gridColumn_Qtde.Visible = true;
            this.gridColumn_Qtde.VisibleIndex = 1;
            // 
            // gridColumn_Perc
            // 
            this.gridColumn_Perc.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Perc.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Perc.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Perc.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Perc.Caption = "% dos clientes";
            this.gridColumn_Perc.DisplayFormat.FormatString = "{0:N2} %";
            this.gridColumn_Perc.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Perc.FieldName = "Col_Perc";
            this.gridColumn_Perc.Name = "gridColumn_Perc";
            this.gridColumn_Perc.OptionsColumn.AllowEdit = false;
            this.gridColumn_Perc.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Col_Perc", "{0:N2} %")});
            this.gridColumn_Perc.Visible = true;
            this.gridColumn_Perc.VisibleIndex = 2;
            this.gridColumn_Perc.Width = 90;
            // 
            // gridColumn_Ver_Clientes
            // 
            this.gridColumn_Ver_Clientes.Caption = " ";
            this.gridColumn_Ver_Clientes.ColumnEdit = this.repositoryItemButtonEdit_Clientes;
            this.gridColumn_Ver_Clientes.FieldName = "Col_Ordem";
            this.gridColumn_Ver_Clientes.Name = "gridColumn_Ver_Clientes";
            this.gridColumn_Ver_Clientes.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.gridColumn_Ver_Clientes.OptionsColumn.FixedWidth = true;
            this.gridColumn_Ver_Clientes.OptionsFilter.AllowFilter = false;
            this.gridColumn_Ver_Clientes.Visible = true;
            this.gridColumn_Ver_Clientes.VisibleIndex = 3;
            this.gridColumn_Ver_Clientes.Width = 90;
            // 
            // repositoryItemButtonEdit_Clientes
            // 
            this.repositoryItemButtonEdit_Clientes.AutoHeight = false;
            this.repositoryItemButtonEdit_Clientes.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph)});
            this.repositoryItemButtonEdit_Clientes.Name = "repositoryItemButtonEdit_Clientes";
            this.repositoryItemButtonEdit_Clientes.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // chartControl_Recencia
            // 
            this.chartControl_Recencia.Legend.Name = "Default Legend";
            this.chartControl_Recencia.Location = new System.Drawing.Point(431, 174);
            this.chartControl_Recencia.Name = "chartControl_Recencia";
            this.chartControl_Recencia.SeriesSerializable = new DevExpress.XtraCharts.Series[0];
            this.chartControl_Recencia.Size = new System.Drawing.Size(667, 224);
            this.chartControl_Recencia.TabIndex = 0;
            // 
            // textEdit_Qtde_Universo
            // 
            this.textEdit_Qtde_Universo.Location = new System.Drawing.Point(2, 66);
            this.textEdit_Qtde_Universo.Name = "textEdit_Qtde_Universo";
            this.textEdit_Qtde_Universo.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_Qtde_Universo.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEdit_Qtde_Universo.Properties.ReadOnly = true;
            this.textEdit_Qtde_Universo.Size = new System.Drawing.Size(140, 20);
            this.textEdit_Qtde_Universo.StyleController = this.layoutControl_Carteira;
            this.textEdit_Qtde_Universo.TabIndex = 0;
            // 
            // textEdit_Qtde_Positivados
            // 
            this.textEdit_Qtde_Positivados.Location = new System.Drawing.Point(146, 66);
            this.textEdit_Qtde_Positivados.Name = "textEdit_Qtde_Positivados";
            this.textEdit_Qtde_Positivados.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.textEdit_Qtde_Positivados.Properties.Appearance.Options.UseFont = true;
            this.textEdit_Qtde_Positivados.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_Qtde_Positivados.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEdit_Qtde_Positivados.Properties.ReadOnly = true;
            this.textEdit_Qtde_Positivados.Size = new System.Drawing.Size(126, 20);
            this.textEdit_Qtde_Positivados.StyleController = this.layoutControl_Carteira;
            this.textEdit_Qtde_Positivados.TabIndex = 0;
            // 
            // textEdit_Perc_Positivacao
            // 
            this.textEdit_Perc_Positivacao.Location = new System.Drawing.Point(276, 66);
            this.textEdit_Perc_Positivacao.Name = "textEdit_Perc_Positivacao";
            this.textEdit_Perc_Positivacao.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.textEdit_Perc_Positivacao.Properties.Appearance.Options.UseFont = true;
            this.textEdit_Perc_Positivacao.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_Perc_Positivacao.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEdit_Perc_Positivacao.Properties.ReadOnly = true;
            this.textEdit_Perc_Positivacao.Size = new System.Drawing.Size(95, 20);
            this.textEdit_Perc_Positivacao.StyleController = this.layoutControl_Carteira;
            this.textEdit_Perc_Positivacao.TabIndex = 0;
            // 
            // textEdit_Perc_Positivacao_Compradores
            // 
            this.textEdit_Perc_Positivacao_Compradores.Location = new System.Drawing.Point(375, 66);
            this.textEdit_Perc_Positivacao_Compradores.Name = "textEdit_Perc_Positivacao_Compradores";
            this.textEdit_Perc_Positivacao_Compradores.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_Perc_Positivacao_Compradores.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEdit_Perc_Positivacao_Compradores.Properties.ReadOnly = true;
            this.textEdit_Perc_Positivacao_Compradores.Size = new System.Drawing.Size(173, 20);
            this.textEdit_Perc_Positivacao_Compradores.StyleController = this.layoutControl_Carteira;
            this.textEdit_Perc_Positivacao_Compradores.TabIndex = 0;
            // 
            // textEdit_Qtde_Nunca_Compraram
            // 
            this.textEdit_Qtde_Nunca_Compraram.Location = new System.Drawing.Point(552, 66);
            this.textEdit_Qtde_Nunca_Compraram.Name = "textEdit_Qtde_Nunca_Compraram";
            this.textEdit_Qtde_Nunca_Compraram.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_Qtde_Nunca_Compraram.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEdit_Qtde_Nunca_Compraram.Properties.ReadOnly = true;
            this.textEdit_Qtde_Nunca_Compraram.Size = new System.Drawing.Size(120, 20);
            this.textEdit_Qtde_Nunca_Compraram.StyleController = this.layoutControl_Carteira;
            this.textEdit_Qtde_Nunca_Compraram.TabIndex = 0;
            // 
            // textEdit_Qtde_Com_Compra_Janela
            // 
            this.textEdit_Qtde_Com_Compra_Janela.Location = new System.Drawing.Point(2, 112);
            this.textEdit_Qtde_Com_Compra_Janela.Name = "textEdit_Qtde_Com_Compra_Janela";
            this.textEdit_Qtde_Com_Compra_Janela.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_Qtde_Com_Compra_Janela.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEdit_Qtde_Com_Compra_Janela.Properties.ReadOnly = true;
            this.textEdit_Qtde_Com_Compra_Janela.Size = new System.Drawing.Size(140, 20);
            this.textEdit_Qtde_Com_Compra_Janela.StyleController = this.layoutControl_Carteira;
            this.textEdit_Qtde_Com_Compra_Janela.TabIndex = 0;
            // 
            // textEdit_Qtde_Mantidos
            // 
            this.textEdit_Qtde_Mantidos.Location = new System.Drawing.Point(146, 112);
            this.textEdit_Qtde_Mantidos.Name = "textEdit_Qtde_Mantidos";
            this.textEdit_Qtde_Mantidos.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_Qtde_Mantidos.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEdit_Qtde_Mantidos.Properties.ReadOnly = true;
            this.textEdit_Qtde_Mantidos.Size = new System.Drawing.Size(102, 20);
            this.textEdit_Qtde_Mantidos.StyleController = this.layoutControl_Carteira;
            this.textEdit_Qtde_Mantidos.TabIndex = 0;
            // 
            // textEdit_Qtde_Novos
            // 
            this.textEdit_Qtde_Novos.Location = new System.Drawing.Point(252, 112);
            this.textEdit_Qtde_Novos.Name = "textEdit_Qtde_Novos";
            this.textEdit_Qtde_Novos.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_Qtde_Novos.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEdit_Qtde_Novos.Properties.ReadOnly = true;
            this.textEdit_Qtde_Novos.Size = new System.Drawing.Size(75, 20);
            this.textEdit_Qtde_Novos.StyleController = this.layoutControl_Carteira;
            this.textEdit_Qtde_Novos.TabIndex = 0;
            // 
            // textEdit_Qtde_Recuperados
            // 
            this.textEdit_Qtde_Recuperados.Location = new System.Drawing.Point(331, 112);
            this.textEdit_Qtde_Recuperados.Name = "textEdit_Qtde_Recuperados";
            this.textEdit_Qtde_Recuperados.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_Qtde_Recuperados.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEdit_Qtde_Recuperados.Properties.ReadOnly = true;
            this.textEdit_Qtde_Recuperados.Size = new System.Drawing.Size(88, 20);
            this.textEdit_Qtde_Recuperados.StyleController = this.layoutControl_Carteira;
            this.textEdit_Qtde_Recuperados.TabIndex = 0;
            // 
            // textEdit_Qtde_Perdidos
            // 
            this.textEdit_Qtde_Perdidos.Location = new System.Drawing.Point(423, 112);
            this.textEdit_Qtde_Perdidos.Name = "textEdit_Qtde_Perdidos";
            this.textEdit_Qtde_Perdidos.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.textEdit_Qtde_Perdidos.Properties.Appearance.Options.UseFont = true;
            this.textEdit_Qtde_Perdidos.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_Qtde_Perdidos.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEdit_Qtde_Perdidos.Properties.ReadOnly = true;
            this.textEdit_Qtde_Perdidos.Size = new System.Drawing.Size(81, 20);
            this.textEdit_Qtde_Perdidos.StyleController = this.layoutControl_Carteira;
            this.textEdit_Qtde_Perdidos.TabIndex = 0;
            // 
            // textEdit_Perc_Retencao
            // 
            this.textEdit_Perc_Retencao.Location = new System.Drawing.Point(508, 112);
            this.textEdit_Perc_Retencao.Name = "textEdit_Perc_Retencao";
            this.textEdit_Perc_Retencao.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.textEdit_Perc_Retencao.Properties.Appearance.Options.UseFont = true;
            this.textEdit_Perc_Retencao.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_Perc_Retencao.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEdit_Perc_Retencao.Properties.ReadOnly = true;
            this.textEdit_Perc_Retencao.Size = new System.Drawing.Size(79, 20);
            this.textEdit_Perc_Retencao.StyleController = this.layoutControl_Carteira;
            this.textEdit_Perc_Retencao.TabIndex = 0;
            // 
            // textEdit_Perc_Churn
            // 
            this.textEdit_Perc_Churn.Location = new System.Drawing.Point(591, 112);
            this.textEdit_Perc_Churn.Name = "textEdit_Perc_Churn";
            this.textEdit_Perc_Churn.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.textEdit_Perc_Churn.Properties.Appearance.Options.UseFont = true;
            this.textEdit_Perc_Churn.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_Perc_Churn.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEdit_Perc_Churn.Properties.ReadOnly = true;
            this.textEdit_Perc_Churn.Size = new System.Drawing.Size(81, 20);
            this.textEdit_Perc_Churn.StyleController = this.layoutControl_Carteira;
            this.textEdit_Perc_Churn.TabIndex = 0;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Universo,
            this.layoutControlItem_Qtde_Universo,
            this.layoutControlItem_Qtde_Positivados,
            this.layoutControlItem_Perc_Positivacao,
            this.layoutControlItem_Perc_Positivacao_Compradores,
            this.layoutControlItem_Qtde_Nunca_Compraram,
            this.layoutControlItem_Qtde_Com_Compra_Janela,
            this.layoutControlItem_Qtde_Mantidos,
            this.layoutControlItem_Qtde_Novos,
            this.layoutControlItem_Qtde_Recuperados,
            this.layoutControlItem_Qtde_Perdidos,
            this.layoutControlItem_Perc_Retencao,
            this.layoutControlItem_Perc_Churn,
            this.layoutControlItem_Data_Base,
            this.layoutControlItem_Recencia,
            this.layoutControlItem_Grafico,
            this.layoutControlItem1,
            this.emptySpaceItem1,
            this.emptySpaceItem2});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.Root.Size = new System.Drawing.Size(1100, 400);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem_Universo
            // 
            this.layoutControlItem_Universo.Control = this.radioGroup_Universo;
            this.layoutControlItem_Universo.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Universo.MaxSize = new System.Drawing.Size(360, 46);
            this.layoutControlItem_Universo.MinSize = new System.Drawing.Size(360, 46);
            this.layoutControlItem_Universo.Name = "layoutControlItem_Universo";
            this.layoutControlItem_Universo.Size = new System.Drawing.Size(360, 46);
            this.layoutControlItem_Universo.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Universo.Text = "Clientes do vendedor:";
            this.layoutControlItem_Universo.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem_Universo.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem_Universo.TextSize = new System.Drawing.Size(106, 13);
            this.layoutControlItem_Universo.TextToControlDistance = 5;
            // 
            // layoutControlItem_Qtde_Universo
            // 
            this.layoutControlItem_Qtde_Universo.Control = this.textEdit_Qtde_Universo;
            this.layoutControlItem_Qtde_Universo.Location = new System.Drawing.Point(0, 46);
            this.layoutControlItem_Qtde_Universo.MaxSize = new System.Drawing.Size(144, 46);
            this.layoutControlItem_Qtde_Universo.MinSize = new System.Drawing.Size(144, 46);
            this.layoutControlItem_Qtde_Universo.Name = "layoutControlItem_Qtde_Universo";
            this.layoutControlItem_Qtde_Universo.Size = new System.Drawing.Size(144, 46);
            this.layoutControlItem_Qtde_Universo.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Qtde_Universo.Text = "Clientes ativos na carteira:";
            this.layoutControlItem_Qtde_Universo.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem_Qtde_Universo.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem_Qtde_Universo.TextSize = new System.Drawing.Size(129, 13);
            this.layoutControlItem_Qtde_Universo.TextToControlDistance = 5;
            // 
            // layoutControlItem_Qtde_Positivados
            // 
            this.layoutControlItem_Qtde_Positivados.Control = this.textEdit_Qtde_Positivados;
            this.layoutControlItem_Qtde_Positivados.Location = new System.Drawing.Point(144, 46);
            this.layoutControlItem_Qtde_Positivados.MaxSize = new System.Drawing.Size(130, 46);
            this.layoutControlItem_Qtde_Positivados.MinSize = new System.Drawing.Size(130, 46);
            this.layoutControlItem_Qtde_Positivados.Name = "layoutControlItem_Qtde_Positivados";
            this.layoutControlItem_Qtde_Positivados.Size = new System.Drawing.Size(130, 46);
            this.layoutControlItem_Qtde_Positivados.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Qtde_Positivados.Text = "Positivados no período:";
            this.layoutControlItem_Qtde_Positivados.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem_Qtde_Positivados.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem_Qtde_Positivados.TextSize = new System.Drawing.Size(112, 13);
            this.layoutControlItem_Qtde_Positivados.TextToControlDistance = 5;
            // 
            // layoutControlItem_Perc_Positivacao
            // 
            this.layoutControlItem_Perc_Positivacao.Control = this.textEdit_Perc_Positivacao;
            this.layoutControlItem_Perc_Positivacao.Location = new System.Drawing.Point(274, 46);
            this.layoutControlItem_Perc_Positivacao.MaxSize = new System.Drawing.Size(99, 46);
            this.layoutControlItem_Perc_Positivacao.MinSize = new System.Drawing.Size(99, 46);
            this.layoutControlItem_Perc_Positivacao.Name = "layoutControlItem_Perc_Positivacao";
            this.layoutControlItem_Perc_Positivacao.Size = new System.Drawing.Size(99, 46);
            this.layoutControlItem_Perc_Positivacao.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Perc_Positivacao.Text = "Positivação:";
            this.layoutControlItem_Perc_Positivacao.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem_Perc_Positivacao.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem_Perc_Positivacao.TextSize = new System.Drawing.Size(58, 13);
            this.layoutControlItem_Perc_Positivacao.TextToControlDistance = 5;
            // 
            // layoutControlItem_Perc_Positivacao_Compradores
            // 
            this.layoutControlItem_Perc_Positivacao_Compradores.Control = this.textEdit_Perc_Positivacao_Compradores;
            this.layoutControlItem_Perc_Positivacao_Compradores.Location = new System.Drawing.Point(373, 46);
            this.layoutControlItem_Perc_Positivacao_Compradores.MaxSize = new System.Drawing.Size(177, 46);
            this.layoutControlItem_Perc_Positivacao_Compradores.MinSize = new System.Drawing.Size(177, 46);
            this.layoutControlItem_Perc_Positivacao_Compradores.Name = "layoutControlItem_Perc_Positivacao_Compradores";
            this.layoutControlItem_Perc_Positivacao_Compradores.Size = new System.Drawing.Size(177, 46);
            this.layoutControlItem_Perc_Positivacao_Compradores.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Perc_Positivacao_Compradores.Text = "Positivação entre faturados:";
            this.layoutControlItem_Perc_Positivacao_Compradores.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem_Perc_Positivacao_Compradores.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem_Perc_Positivacao_Compradores.TextSize = new System.Drawing.Size(152, 13);
            this.layoutControlItem_Perc_Positivacao_Compradores.TextToControlDistance = 5;
            // 
            // layoutControlItem_Qtde_Nunca_Compraram
            // 
            this.layoutControlItem_Qtde_Nunca_Compraram.Control = this.textEdit_Qtde_Nunca_Compraram;
            this.layoutControlItem_Qtde_Nunca_Compraram.Location = new System.Drawing.Point(550, 46);
            this.layoutControlItem_Qtde_Nunca_Compraram.MaxSize = new System.Drawing.Size(124, 46);
            this.layoutControlItem_Qtde_Nunca_Compraram.MinSize = new System.Drawing.Size(124, 46);
            this.layoutControlItem_Qtde_Nunca_Compraram.Name = "layoutControlItem_Qtde_Nunca_Compraram";
            this.layoutControlItem_Qtde_Nunca_Compraram.Size = new System.Drawing.Size(124, 46);
            this.layoutControlItem_Qtde_Nunca_Compraram.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Qtde_Nunca_Compraram.Text = "Nunca faturados:";
            this.layoutControlItem_Qtde_Nunca_Compraram.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem_Qtde_Nunca_Compraram.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem_Qtde_Nunca_Compraram.TextSize = new System.Drawing.Size(90, 13);
            this.layoutControlItem_Qtde_Nunca_Compraram.TextToControlDistance = 5;
            // 
            // layoutControlItem_Qtde_Com_Compra_Janela
            // 
            this.layoutControlItem_Qtde_Com_Compra_Janela.Control = this.textEdit_Qtde_Com_Compra_Janela;
            this.layoutControlItem_Qtde_Com_Compra_Janela.Location = new System.Drawing.Point(0, 92);
            this.layoutControlItem_Qtde_Com_Compra_Janela.MaxSize = new System.Drawing.Size(144, 46);
            this.layoutControlItem_Qtde_Com_Compra_Janela.MinSize = new System.Drawing.Size(144, 46);
            this.layoutControlItem_Qtde_Com_Compra_Janela.Name = "layoutControlItem_Qtde_Com_Compra_Janela";
            this.layoutControlItem_Qtde_Com_Compra_Janela.Size = new System.Drawing.Size(144, 46);
            this.layoutControlItem_Qtde_Com_Compra_Janela.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Qtde_Com_Compra_Janela.Text = "Faturados em 12 meses:";
            this.layoutControlItem_Qtde_Com_Compra_Janela.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem_Qtde_Com_Compra_Janela.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem_Qtde_Com_Compra_Janela.TextSize = new System.Drawing.Size(128, 13);
            this.layoutControlItem_Qtde_Com_Compra_Janela.TextToControlDistance = 5;
            // 
            // layoutControlItem_Qtde_Mantidos
            // 
            this.layoutControlItem_Qtde_Mantidos.Control = this.textEdit_Qtde_Mantidos;
            this.layoutControlItem_Qtde_Mantidos.Location = new System.Drawing.Point(144, 92);
            this.layoutControlItem_Qtde_Mantidos.MaxSize = new System.Drawing.Size(106, 46);
            this.layoutControlItem_Qtde_Mantidos.MinSize = new System.Drawing.Size(106, 46);
            this.layoutControlItem_Qtde_Mantidos.Name = "layoutControlItem_Qtde_Mantidos";
            this.layoutControlItem_Qtde_Mantidos.Size = new System.Drawing.Size(106, 46);
            this.layoutControlItem_Qtde_Mantidos.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Qtde_Mantidos.Text = "Mantidos:";
            this.layoutControlItem_Qtde_Mantidos.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem_Qtde_Mantidos.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem_Qtde_Mantidos.TextSize = new System.Drawing.Size(47, 13);
            this.layoutControlItem_Qtde_Mantidos.TextToControlDistance = 5;
            // 
            // layoutControlItem_Qtde_Novos
            // 
            this.layoutControlItem_Qtde_Novos.Control = this.textEdit_Qtde_Novos;
            this.layoutControlItem_Qtde_Novos.Location = new System.Drawing.Point(250, 92);
            this.layoutControlItem_Qtde_Novos.MaxSize = new System.Drawing.Size(79, 46);
            this.layoutControlItem_Qtde_Novos.MinSize = new System.Drawing.Size(79, 46);
            this.layoutControlItem_Qtde_Novos.Name = "layoutControlItem_Qtde_Novos";
            this.layoutControlItem_Qtde_Novos.Size = new System.Drawing.Size(79, 46);
            this.layoutControlItem_Qtde_Novos.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Qtde_Novos.Text = "Novos:";
            this.layoutControlItem_Qtde_Novos.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem_Qtde_Novos.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem_Qtde_Novos.TextSize = new System.Drawing.Size(34, 13);
            this.layoutControlItem_Qtde_Novos.TextToControlDistance = 5;
            // 
            // layoutControlItem_Qtde_Recuperados
            // 
            this.layoutControlItem_Qtde_Recuperados.Control = this.textEdit_Qtde_Recuperados;
            this.layoutControlItem_Qtde_Recuperados.Location = new System.Drawing.Point(329, 92);
            this.layoutControlItem_Qtde_Recuperados.MaxSize = new System.Drawing.Size(92, 46);
            this.layoutControlItem_Qtde_Recuperados.MinSize = new System.Drawing.Size(92, 46);
            this.layoutControlItem_Qtde_Recuperados.Name = "layoutControlItem_Qtde_Recuperados";
            this.layoutControlItem_Qtde_Recuperados.Size = new System.Drawing.Size(92, 46);
            this.layoutControlItem_Qtde_Recuperados.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Qtde_Recuperados.Text = "Recuperados:";
            this.layoutControlItem_Qtde_Recuperados.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem_Qtde_Recuperados.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem_Qtde_Recuperados.TextSize = new System.Drawing.Size(67, 13);
            this.layoutControlItem_Qtde_Recuperados.TextToControlDistance = 5;
            // 
            // layoutControlItem_Qtde_Perdidos
            // 
            this.layoutControlItem_Qtde_Perdidos.Control = this.textEdit_Qtde_Perdidos;
            this.layoutControlItem_Qtde_Perdidos.Location = new System.Drawing.Point(421, 92);
            this.layoutControlItem_Qtde_Perdidos.MaxSize = new System.Drawing.Size(85, 46);
            this.layoutControlItem_Qtde_Perdidos.MinSize = new System.Drawing.Size(85, 46);
            this.layoutControlItem_Qtde_Perdidos.Name = "layoutControlItem_Qtde_Perdidos";
            this.layoutControlItem_Qtde_Perdidos.Size = new System.Drawing.Size(85, 46);
            this.layoutControlItem_Qtde_Perdidos.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Qtde_Perdidos.Text = "Perdidos:";
            this.layoutControlItem_Qtde_Perdidos.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem_Qtde_Perdidos.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem_Qtde_Perdidos.TextSize = new System.Drawing.Size(45, 13);
            this.layoutControlItem_Qtde_Perdidos.TextToControlDistance = 5;
            // 
            // layoutControlItem_Perc_Retencao
            // 
            this.layoutControlItem_Perc_Retencao.Control = this.textEdit_Perc_Retencao;
            this.layoutControlItem_Perc_Retencao.Location = new System.Drawing.Point(506, 92);
            this.layoutControlItem_Perc_Retencao.MaxSize = new System.Drawing.Size(83, 46);
            this.layoutControlItem_Perc_Retencao.MinSize = new System.Drawing.Size(83, 46);
            this.layoutControlItem_Perc_Retencao.Name = "layoutControlItem_Perc_Retencao";
            this.layoutControlItem_Perc_Retencao.Size = new System.Drawing.Size(83, 46);
            this.layoutControlItem_Perc_Retencao.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Perc_Retencao.Text = "Retenção:";
            this.layoutControlItem_Perc_Retencao.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem_Perc_Retencao.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem_Perc_Retencao.TextSize = new System.Drawing.Size(50, 13);
            this.layoutControlItem_Perc_Retencao.TextToControlDistance = 5;
            // 
            // layoutControlItem_Perc_Churn
            // 
            this.layoutControlItem_Perc_Churn.Control = this.textEdit_Perc_Churn;
            this.layoutControlItem_Perc_Churn.Location = new System.Drawing.Point(589, 92);
            this.layoutControlItem_Perc_Churn.MaxSize = new System.Drawing.Size(85, 46);
            this.layoutControlItem_Perc_Churn.MinSize = new System.Drawing.Size(85, 46);
            this.layoutControlItem_Perc_Churn.Name = "layoutControlItem_Perc_Churn";
            this.layoutControlItem_Perc_Churn.Size = new System.Drawing.Size(85, 46);
            this.layoutControlItem_Perc_Churn.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Perc_Churn.Text = "Churn:";
            this.layoutControlItem_Perc_Churn.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem_Perc_Churn.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem_Perc_Churn.TextSize = new System.Drawing.Size(33, 13);
            this.layoutControlItem_Perc_Churn.TextToControlDistance = 5;
            // 
            // layoutControlItem_Data_Base
            // 
            this.layoutControlItem_Data_Base.Control = this.labelControl_Data_Base;
            this.layoutControlItem_Data_Base.Location = new System.Drawing.Point(0, 138);
            this.layoutControlItem_Data_Base.MaxSize = new System.Drawing.Size(0, 34);
            this.layoutControlItem_Data_Base.MinSize = new System.Drawing.Size(104, 34);
            this.layoutControlItem_Data_Base.Name = "layoutControlItem_Data_Base";
            this.layoutControlItem_Data_Base.Size = new System.Drawing.Size(1100, 34);
            this.layoutControlItem_Data_Base.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Data_Base.TextVisible = false;
            // 
            // layoutControlItem_Recencia
            // 
            this.layoutControlItem_Recencia.Control = this.gridControl_Recencia;
            this.layoutControlItem_Recencia.Location = new System.Drawing.Point(0, 172);
            this.layoutControlItem_Recencia.MaxSize = new System.Drawing.Size(429, 0);
            this.layoutControlItem_Recencia.MinSize = new System.Drawing.Size(429, 24);
            this.layoutControlItem_Recencia.Name = "layoutControlItem_Recencia";
            this.layoutControlItem_Recencia.Size = new System.Drawing.Size(429, 228);
            this.layoutControlItem_Recencia.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Recencia.TextVisible = false;
            // 
            // layoutControlItem_Grafico
            // 
            this.layoutControlItem_Grafico.Control = this.chartControl_Recencia;
            this.layoutControlItem_Grafico.Location = new System.Drawing.Point(429, 172);
            this.layoutControlItem_Grafico.Name = "layoutControlItem_Grafico";
            this.layoutControlItem_Grafico.Size = new System.Drawing.Size(671, 228);
            this.layoutControlItem_Grafico.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.labelControl_Info;
            this.layoutControlItem1.Location = new System.Drawing.Point(360, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(740, 46);
            this.layoutControlItem1.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.Location = new System.Drawing.Point(674, 46);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(426, 46);
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.Location = new System.Drawing.Point(674, 92);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(426, 46);
            // 
            // uscInfo_Vendedor_Resumo_Carteira
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl_Carteira);
            this.Name = "uscInfo_Vendedor_Resumo_Carteira";
            this.Size = new System.Drawing.Size(1100, 400);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Carteira)).EndInit();
            this.layoutControl_Carteira.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup_Universo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Recencia)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Recencia)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit_Clientes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chartControl_Recencia)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Qtde_Universo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Qtde_Positivados.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Perc_Positivacao.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Perc_Positivacao_Compradores.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Qtde_Nunca_Compraram.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Qtde_Com_Compra_Janela.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Qtde_Mantidos.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Qtde_Novos.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Qtde_Recuperados.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Qtde_Perdidos.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Perc_Retencao.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Perc_Churn.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Universo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Qtde_Universo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Qtde_Positivados)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Perc_Positivacao)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Perc_Positivacao_Compradores)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Qtde_Nunca_Compraram)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Qtde_Com_Compra_Janela)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Qtde_Mantidos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Qtde_Novos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Qtde_Recuperados)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Qtde_Perdidos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Perc_Retencao)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Perc_Churn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Data_Base)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Recencia)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Grafico)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
