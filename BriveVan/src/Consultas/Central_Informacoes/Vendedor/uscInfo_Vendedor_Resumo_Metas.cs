/*
 * Shows a seller's sales goals against what was achieved for a chosen year, as summary boxes, a
 * monthly grid and a chart. Setup fills the year list and picks the invoicing comparison, and no
 * data is read until Carregar is called. Carregar opens a connection, asks the business object for
 * the year's totals and monthly rows, and caches them in myDado and myMeses. Exibir renders only
 * from that cache. A year change reloads from the database, while a comparison change only
 * re-renders, which is why the two handlers call different methods.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraCharts;
using BriveVan.Componentes;

namespace BriveVan.Consultas.Central_Informacoes.Vendedor
{
    public partial class uscInfo_Vendedor_Resumo_Metas : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// These strings must equal the values of the radio items set in the designer, because
        /// Exibir compares the radio's EditValue text against this constant.
        /// </summary>
        private const string cntComparar_Faturamento = "FATURAMENTO";
        private const string cntComparar_Vendas = "VENDAS";

        private BriveVan.Objetos.clsVendedor myVendedor;
        /// <summary>
        /// Totals from the last successful load. Exibir does nothing while this is null, so
        /// toggling the comparison before any load is harmless.
        /// </summary>
        private BriveVan.Negocios.Comum.Vendedor.Resumo_Movimentos.DadoMetas myDado;
        /// <summary>
        /// Monthly rows from the last successful load, shared as the data source of both the grid
        /// and both chart series.
        /// </summary>
        private List<BriveVan.Negocios.Comum.Vendedor.Resumo_Movimentos.DadoMetaMes> myMeses;
        /// <summary>
        /// Set while setup assigns the initial year and comparison, so the change handlers skip
        /// Carregar and Exibir during that window.
        /// </summary>
        private bool myCarregando = false;

        /// <summary>
        /// The combo items are ints added in setup. An empty EditValue converts to 0 through
        /// Convert.ToInt32.
        /// </summary>
        public int CALTARIX_Ano
        {
            get { return Convert.ToInt32(comboBoxEdit_Ano.EditValue); }
        }

        /// <summary>
        /// The handlers are attached only after setup has set the initial values, and the
        /// myCarregando guard also covers them. The constructor itself loads nothing.
        /// </summary>
        public uscInfo_Vendedor_Resumo_Metas(BriveVan.Objetos.clsVendedor vendedor)
        {
            myVendedor = vendedor;

            InitializeComponent();
            Inicializar_Componentes();

            // Changing the year needs fresh database totals, so it runs the full load.
            comboBoxEdit_Ano.EditValueChanged += (s, e) => { if (!myCarregando) Carregar(); };
            // Both realized series are already in the cache, so switching the comparison only
            // redraws.
            radioGroup_Comparar.EditValueChanged += (s, e) => { if (!myCarregando) Exibir(); };
        }

        private void Inicializar_Componentes()
        {
            // The grid is read-only, with a footer so the per-column Sum summaries from the
            // designer are visible.
            var atributos = new BriveVan.Componentes.Extensoes.ExtGridView.GridView_Atributos
            {
                Editavel = DevExpress.Utils.DefaultBoolean.False,
                Quebrar_Linha_Header = DevExpress.Utils.DefaultBoolean.True,
                Quebrar_Linha_Row = false,
                Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Horizontais = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Linhas_Verticais = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Rodape = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Checkbox_Selecao = false,
                Exibir_Foco_Na_Selecao = false,
                Exibir_Painel_Busca = false,
                Permitir_Filtrar_Coluna = false
            };

            BriveVan.Componentes.Extensoes.ExtGridView.CALTARIX_Ajustar_UI(gridView_Meses, atributos);

            myCarregando = true;

            // The list offers the current year and the two before it. For a current year Y the
            // items are Y, Y-1 and Y-2, and Y is selected.
            int ano = DateTime.Now.Year;

            comboBoxEdit_Ano.Properties.Items.Clear();
            comboBoxEdit_Ano.Properties.Items.Add(ano);
            comboBoxEdit_Ano.Properties.Items.Add(ano - 1);
            comboBoxEdit_Ano.Properties.Items.Add(ano - 2);

            comboBoxEdit_Ano.EditValue = ano;
            radioGroup_Comparar.EditValue = cntComparar_Faturamento;

            myCarregando = false;

            BriveVan.Componentes.Extensoes.ExtSuperToolTip.CALTARIX_Criar_SuperToolTip(textEdit_Meta_Anual,
                "Meta do exercício",
                null,
                "Soma dos doze campos de meta mensal do cadastro do vendedor." + Environment.NewLine
                + "Esses campos não têm exercício: são reescritos quando vira o ano, então a comparação com um ano anterior usa a meta que está cadastrada hoje.");

            BriveVan.Componentes.Extensoes.ExtSuperToolTip.CALTARIX_Criar_SuperToolTip(textEdit_Meta_Acumulada,
                "Meta até o mês",
                null,
                "No exercício corrente, soma as metas de janeiro até o mês de hoje - é a comparação justa com o realizado parcial." + Environment.NewLine
                + "Em exercício fechado, equivale à meta do ano inteiro.");
        }

        /// <summary>
        /// Passing a seller replaces the stored one. Passing null reloads for the seller already
        /// held, with the year read from the combo.
        /// </summary>
        public void Carregar(BriveVan.Objetos.clsVendedor vendedor = null)
        {
            if (vendedor != null)
                myVendedor = vendedor;

            // Starts the busy state, which the finally block ends on every path, including the
            // early return on error.
            BriveVan.Componentes.Extensoes.ExtControl.CALTARIX_Trabalho_Iniciar(this);

            CALTARIX.ConexaoSqlClient objConexao = null;

            try
            {
                objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

                BriveVan.Negocios.Comum.Vendedor.Resumo_Movimentos negocio = new BriveVan.Negocios.Comum.Vendedor.Resumo_Movimentos(Util.Sessao.Sessao_Atual,
                                                                                                                                      objConexao);

                // Errors come back as a returned Exception rather than a throw. On that path the
                // cached data and the grid keep the previous load's contents.
                Exception erro = negocio.Carregar_Metas(myVendedor, CALTARIX_Ano);
                if (erro != null)
                {
                    BriveVan.Componentes.CALTARIXErro.caltarixErro objErro = new BriveVan.Componentes.CALTARIXErro.caltarixErro();
                    objErro.CALTARIX_Processar_Erro(erro, this);

                    return;
                }

                myDado = negocio.Resumo_Metas;
                myMeses = negocio.Resumo_Metas_Meses;

                // The grid is bound before Exibir so that the column visibility set there applies
                // to the new rows.
                gridControl_Meses.DataSource = myMeses;

                Exibir();
            }
            catch (Exception exception)
            {
                BriveVan.Componentes.CALTARIXErro.caltarixErro objErro = new BriveVan.Componentes.CALTARIXErro.caltarixErro();
                objErro.CALTARIX_Processar_Erro(exception, this);
            }
            finally
            {
                // The connection is closed only if it reached the Open state. A failure in the
                // constructor leaves objConexao null.
                if (objConexao != null && objConexao.Estado_Conexao == System.Data.ConnectionState.Open) objConexao.Fechar();
                BriveVan.Componentes.Extensoes.ExtControl.CALTARIX_Trabalho_Descansar(this);
            }
        }

        private void Exibir()
        {
            if (myDado == null) return;

            // A null selection counts as invoicing. Any value other than the invoicing constant
            // shows orders.
            bool bFaturamento = (radioGroup_Comparar.EditValue == null || radioGroup_Comparar.EditValue.ToString() == cntComparar_Faturamento);

            decimal dRealizadoAno = bFaturamento ? myDado.Col_Realizado_Faturamento_Ano : myDado.Col_Realizado_Pedidos_Ano;
            decimal dRealizadoAcumulado = bFaturamento ? myDado.Col_Realizado_Faturamento_Acumulado : myDado.Col_Realizado_Pedidos_Acumulado;

            textEdit_Meta_Anual.Text = myDado.Col_Meta_Anual.ToString("C2");
            textEdit_Realizado_Ano.Text = dRealizadoAno.ToString("C2");
            textEdit_Atingimento_Ano.Text = Formatar_Atingimento(myDado.Col_Meta_Anual, dRealizadoAno);
            // A negative result means the goal was missed. For example, a goal of 10,000 and a
            // realized total of 8,500 give -1,500.
            textEdit_Diferenca_Ano.Text = (dRealizadoAno - myDado.Col_Meta_Anual).ToString("C2");

            textEdit_Meta_Acumulada.Text = myDado.Col_Meta_Acumulada.ToString("C2");
            textEdit_Realizado_Acumulado.Text = dRealizadoAcumulado.ToString("C2");
            textEdit_Atingimento_Acumulado.Text = Formatar_Atingimento(myDado.Col_Meta_Acumulada, dRealizadoAcumulado);

            Exibir_Colunas(bFaturamento);

            Exibir_Grafico(bFaturamento);

            Exibir_Aviso();
        }

        /// <summary>
        /// BeginInit and EndInit wrap the rebuild in try/finally, so the early return for an empty
        /// month list still ends initialization.
        /// </summary>
        private void Exibir_Grafico(bool bFaturamento)
        {
            chartControl_Metas.BeginInit();

            try
            {
                // The old series are removed first, so an empty or null month list leaves an empty
                // chart instead of stale bars.
                chartControl_Metas.Series.Clear();

                if (myMeses == null || myMeses.Count == 0)
                    return;

                string sCampoRealizado = bFaturamento ? "Col_Realizado_Faturamento" : "Col_Realizado_Pedidos";
                string sTituloRealizado = bFaturamento ? "Realizado em faturamento" : "Realizado em pedidos";

                // Barras do realizado mensal - o que o vendedor fez em cada mes.
                Series serieRealizado = new Series(sTituloRealizado, ViewType.Bar);
                serieRealizado.DataSource = myMeses;
                serieRealizado.ArgumentDataMember = "Col_Mes_Nome";
                serieRealizado.ValueDataMembers.AddRange(new string[] { sCampoRealizado });
                // A qualitative argument scale plots the month names as categories in list order.
                serieRealizado.ArgumentScaleType = ScaleType.Qualitative;
                serieRealizado.CrosshairLabelPattern = "{S}: {V:C2}";

                chartControl_Metas.Series.Add(serieRealizado);

                // Linha da meta, sobreposta para comparar mes a mes.
                Series serieMeta = new Series("Meta", ViewType.Line);
                serieMeta.DataSource = myMeses;
                serieMeta.ArgumentDataMember = "Col_Mes_Nome";
                serieMeta.ValueDataMembers.AddRange(new string[] { "Col_Meta" });
                serieMeta.ArgumentScaleType = ScaleType.Qualitative;
                serieMeta.CrosshairLabelPattern = "{S}: {V:C2}";

                chartControl_Metas.Series.Add(serieMeta);

                // The diagram can be reached only as an XYDiagram once XY series exist, hence the
                // cast check.
                XYDiagram diagrama = chartControl_Metas.Diagram as XYDiagram;
                if (diagrama != null)
                {
                    diagrama.AxisY.Label.TextPattern = "{V:n0}";
                    diagrama.AxisY.Title.Text = "Valor";
                    diagrama.AxisY.Title.Visibility = DevExpress.Utils.DefaultBoolean.True;
                }

                chartControl_Metas.Legend.AlignmentHorizontal = LegendAlignmentHorizontal.Right;
                chartControl_Metas.Legend.AlignmentVertical = LegendAlignmentVertical.TopOutside;
            }
            finally
            {
                chartControl_Metas.EndInit();
            }
        }

        /// <summary>
        /// Only one realized/achievement/difference set is shown at a time. The chosen set gets
        /// visible positions 2 to 4, right after Month (0) and Goal (1).
        /// </summary>
        private void Exibir_Colunas(bool bFaturamento)
        {
            gridColumn_Realizado_Pedidos.Visible = !bFaturamento;
            gridColumn_Atingimento_Pedidos.Visible = !bFaturamento;
            gridColumn_Diferenca_Pedidos.Visible = !bFaturamento;

            gridColumn_Realizado_Faturamento.Visible = bFaturamento;
            gridColumn_Atingimento_Faturamento.Visible = bFaturamento;
            gridColumn_Diferenca_Faturamento.Visible = bFaturamento;

            if (bFaturamento)
            {
                gridColumn_Realizado_Faturamento.VisibleIndex = 2;
                gridColumn_Atingimento_Faturamento.VisibleIndex = 3;
                gridColumn_Diferenca_Faturamento.VisibleIndex = 4;
            }
            else
            {
                gridColumn_Realizado_Pedidos.VisibleIndex = 2;
                gridColumn_Atingimento_Pedidos.VisibleIndex = 3;
                gridColumn_Diferenca_Pedidos.VisibleIndex = 4;
            }
        }

        /// <summary>
        /// Depends on myDado being non-null, which Exibir checks before calling this. A missing
        /// goal takes priority over the past-year notice.
        /// </summary>
        private void Exibir_Aviso()
        {
            string sAviso = string.Empty;

            if (!myDado.Col_Tem_Meta)
                sAviso = "As metas simples não foram preenchidas para este vendedor. Informe os valores mensais no cadastro do vendedor, aba Metas de Venda e Faturamento.";
            else if (!myDado.Col_Ano_Corrente)
                sAviso = string.Format("Exercício de {0}: o realizado é daquele ano, mas a meta é a que está cadastrada hoje - o cadastro não guarda meta por exercício.", myDado.Col_Ano);

            labelControl_Aviso.Text = sAviso;

            // An empty message hides the layout item entirely, so the layout reclaims the space
            // instead of showing a blank box.
            layoutControlItem_Aviso.Visibility = (string.IsNullOrEmpty(sAviso)
                                                    ? DevExpress.XtraLayout.Utils.LayoutVisibility.Never
                                                    : DevExpress.XtraLayout.Utils.LayoutVisibility.Always);
        }

        private string Formatar_Atingimento(decimal dMeta, decimal dRealizado)
        {
            // A zero goal would make the decimal division throw, so "N/A" is shown instead. For
            // example, a goal of 20,000 and a realized total of 15,000 give 75 formatted with two
            // decimals and a percent sign.
            if (dMeta == 0) return "N/A";

            return string.Format("{0:N2} %", (dRealizado / dMeta) * 100);
        }
    }
}
