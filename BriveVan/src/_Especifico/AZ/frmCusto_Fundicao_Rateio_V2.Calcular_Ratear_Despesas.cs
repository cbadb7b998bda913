/*
 * Estimates foundry production costs for a form. It finds the lowest stage capacity, projects
 * period expenses onto that simulated output, and splits expenses across produced items. Expense
 * values are kept per month in a values table; changing the date range seeds missing expense rows
 * for a single month and reloads a grid that sums them across the range. Grid edits to the fixed
 * and variable parts are written straight back to that table and update the row's Total. The
 * simulation and both split routines read expense figures from gridView_Despesas, so that grid
 * must be loaded before they run, while the products grid supplies tonnage, appointment minutes
 * and produced quantity.
 */
#region Diretivas utilizadas

using System.Data;
using System.Drawing;
using System.Text;
using CALTARIX;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraCharts;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraLayout;
using DevExpress.XtraTab;
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using CALTARIX.Funcoes;
using CALTARIX.IO;
using CALTARIX.Winforms;
using BriveVan.Global;
using BriveVan;
using BriveVan.Componentes;
using BriveVan.Objetos;
using BriveVan.Negocios;

#endregion

namespace BriveVan._Especifico.AZ
{
    public partial class frmCusto_Fundicao_Rateio_V2 : RibbonForm
    {

        #region Funçoes

        /// <summary>
        /// Returns the smallest of six stage capacities and reports, through sGargalo, the label of
        /// the stage that gave it. Each comparison is strict, so on a tie the stage checked first
        /// keeps the label: injection 500, furnace 400 and deburring 400 yield 400 with the furnace
        /// label.
        /// </summary>
        private decimal Calcular_Capacidades(out string sGargalo)
        {
            decimal inCapacidade_Injecao = Calcular_Capacidade_Injecao();
            decimal inCapacidade_Forno = Calcular_Capacidade_Forno();
            decimal inCapacidade_Rebarbacao = Calcular_Capacidade_Rebarbacao();
            decimal inCapacidade_Revestimento = Calcular_Capacidade_Revestimento();
            decimal inCapacidade_Desceragem = Calcular_Capacidade_Desceragem();
            decimal inCapacidade_Tratamento = Calcular_Capacidade_Tratamento();

            // Injection is the starting candidate, so it is reported when no other stage is lower.
            decimal inMenor = inCapacidade_Injecao;

            sGargalo = "Injeção de Cera";

            if (inCapacidade_Forno < inMenor)
            {
                inMenor = inCapacidade_Forno;
                sGargalo = "Forno de Fusão";
            }

            if (inCapacidade_Rebarbacao < inMenor)
            {
                inMenor = inCapacidade_Rebarbacao;
                sGargalo = "Rebarbação e Montagem";
            }

            if (inCapacidade_Revestimento < inMenor)
            {
                inMenor = inCapacidade_Revestimento;
                sGargalo = "Revestimento";
            }

            if (inCapacidade_Desceragem < inMenor)
            {
                inMenor = inCapacidade_Desceragem;
                sGargalo = "Desceragem (Autoclave)";
            }

            if (inCapacidade_Tratamento < inMenor)
            {
                inMenor = inCapacidade_Tratamento;
                sGargalo = "Tratamento Térmico";
            }

            return inMenor;
        }

        /// <summary>
        /// Fills the simulation tab as a chain: capacity and bottleneck, simulated weight, period
        /// expenses by category, their scaling to simulated weight, a yield adjustment, then a unit
        /// cost. Each step reads controls written by the step before, so the order of these
        /// assignments matters.
        /// </summary>
        private void Calcular_Producao()
        {
            decimal inCapacidade_Mes = 0;

            decimal inEnergia_Eletrica = 0;
            decimal inMateria_Prima = 0;
            decimal inGas_Tratamento_Termico = 0;
            decimal inGas_Rendimento = 0;
            decimal inLigas = 0;

            string sGargalo = string.Empty;

            // Calcular Capacidade Produção
            inCapacidade_Mes = this.Calcular_Capacidades(out sGargalo);
            this.textEdit_Gargalo.Text = sGargalo;

            #region Capacidade de Produção
            // Calcular Capacidade produção o mês
            this.evranoTextEditNumero_Capacidade_Producao_Mes.Valor = inCapacidade_Mes;
            #endregion

            #region Produção Simulada
            // Calcular total produzido (Simulado)
            this.evranoTextEditNumero_Total_Produzido_Simulado.Valor = inCapacidade_Mes * this.evranoTextEditNumero_Peso_Liquido_Unit.Valor;
            #endregion

            #region Despesas no Período da Amostra (Desconsiderar Energia e Insumos borrachas)
            //Total do Periodo
            this.evranoTextEditNumero_Total_Produzido_Periodo.Valor = Convert.ToDecimal(gridView_Produtos.Columns["Tonelagem"].SummaryItem.SummaryValue);
            // Walks the expense rows the view holds and sorts each variable part into a category
            // by its expense id. Rows matching no branch add nothing here but still count in the
            // Total column summary read after the loop. Because the branches form an else-if
            // chain, a row goes to the first matching id only.
            for (int i = 0; i <= gridView_Despesas.DataRowCount - 1; i++)
            {
                // Eletricidade
                if ((int)gridView_Despesas.GetRowCellValue(i, "azfdv_azfrd_id") == 7)
                {
                    // This category is assigned rather than added, so when several rows carry id 7
                    // the last one read is kept.
                    inEnergia_Eletrica = Convert.ToDecimal(gridView_Despesas.GetRowCellValue(i, "azfdv_parcela_variavel"));
                }
                else // Materia Prima
                if ((int)gridView_Despesas.GetRowCellValue(i, "azfdv_azfrd_id") == 4)
                {
                    inMateria_Prima += Convert.ToDecimal(gridView_Despesas.GetRowCellValue(i, "azfdv_parcela_variavel"));
                }
                else // Ligas
                if ((int)gridView_Despesas.GetRowCellValue(i, "azfdv_azfrd_id") == 3)
                {
                    inLigas += Convert.ToDecimal(gridView_Despesas.GetRowCellValue(i, "azfdv_parcela_variavel"));
                }
                else // Gás Forno Rendimento
                if ((int)gridView_Despesas.GetRowCellValue(i, "azfdv_azfrd_id") == myID_Gas_Rendimento)
                {
                    inGas_Rendimento += Convert.ToDecimal(gridView_Despesas.GetRowCellValue(i, "azfdv_parcela_variavel"));
                } else// Gás Forno Tratamento
                if ((int)gridView_Despesas.GetRowCellValue(i, "azfdv_azfrd_id") == myID_Gas_Tratamento_Termico)
                {
                    inGas_Tratamento_Termico += Convert.ToDecimal(gridView_Despesas.GetRowCellValue(i, "azfdv_parcela_variavel"));
                }

            }

            this.evranoTextEditNumero_Energia_Eletrica_Periodo.Valor = inEnergia_Eletrica;
            this.evranoTextEditNumero_Materia_Prima_Periodo.Valor = inMateria_Prima;
            this.evranoTextEditNumero_Gas_Tratamento_Periodo.Valor = inGas_Tratamento_Termico;
            this.evranoTextEditNumero_Gas_Rendimento_Periodo.Valor = inGas_Rendimento;
            this.evranoTextEditNumero_Custo_Ligas_Periodo.Valor = inLigas;
            // The period total is the grid's Total column summary, which holds both the fixed and
            // the variable parts of every expense row, including rows outside the five categories.
            this.evranoTextEditNumero_Custo_Total_Periodo.Valor = Convert.ToDecimal(gridView_Despesas.Columns["Total"].SummaryItem.SummaryValue);

            // Calcular Despesas Simulação (Desconsiderar Energia e Insumos borrachas)
            this.evranoTextEditNumero_Custo_Ligas_Simulado.Valor = this.evranoTextEditNumero_Custo_Kg_Metal.Valor * this.evranoTextEditNumero_Total_Produzido_Simulado.Valor;
            // The period cost is scaled by simulated weight over period weight. Example: 10,000 in
            // the period with 5,000 of energy and 12,000 simulated gives 6,000. A period weight of
            // zero sets these simulated values to zero.
            if (this.evranoTextEditNumero_Total_Produzido_Periodo.Valor != 0)
            {
                this.evranoTextEditNumero_Energia_Eletrica_Simulado.Valor = (this.evranoTextEditNumero_Total_Produzido_Simulado.Valor * this.evranoTextEditNumero_Energia_Eletrica_Periodo.Valor) / this.evranoTextEditNumero_Total_Produzido_Periodo.Valor;
                this.evranoTextEditNumero_Materia_Prima_Simulado.Valor = (this.evranoTextEditNumero_Total_Produzido_Simulado.Valor * this.evranoTextEditNumero_Materia_Prima_Periodo.Valor) / this.evranoTextEditNumero_Total_Produzido_Periodo.Valor;
                this.evranoTextEditNumero_Gas_Rendimento_Simulado.Valor = (this.evranoTextEditNumero_Total_Produzido_Simulado.Valor * this.evranoTextEditNumero_Gas_Rendimento_Periodo.Valor) / this.evranoTextEditNumero_Total_Produzido_Periodo.Valor;
                this.evranoTextEditNumero_Gas_Tratamento_Simulado.Valor = (this.evranoTextEditNumero_Total_Produzido_Simulado.Valor * this.evranoTextEditNumero_Gas_Tratamento_Periodo.Valor) / this.evranoTextEditNumero_Total_Produzido_Periodo.Valor;
            }
            else
            {
                this.evranoTextEditNumero_Energia_Eletrica_Simulado.Valor = 0;
                this.evranoTextEditNumero_Materia_Prima_Simulado.Valor = 0;
                this.evranoTextEditNumero_Gas_Rendimento_Simulado.Valor = 0;
                this.evranoTextEditNumero_Gas_Tratamento_Simulado.Valor = 0;
            }

            // Swaps each category's period value for its simulated value and keeps every other
            // expense at its period amount. Example: a period total of 50,000 with the five
            // categories summing 20,000 and their simulated values summing 26,000 gives 56,000.
            this.evranoTextEditNumero_Custo_Total_Simulado.Valor = this.evranoTextEditNumero_Custo_Total_Periodo.Valor - this.evranoTextEditNumero_Energia_Eletrica_Periodo.Valor - this.evranoTextEditNumero_Materia_Prima_Periodo.Valor - this.evranoTextEditNumero_Custo_Ligas_Periodo.Valor - this.evranoTextEditNumero_Gas_Rendimento_Periodo.Valor - this.evranoTextEditNumero_Gas_Tratamento_Periodo.Valor + this.evranoTextEditNumero_Energia_Eletrica_Simulado.Valor + this.evranoTextEditNumero_Materia_Prima_Simulado.Valor + this.evranoTextEditNumero_Custo_Ligas_Simulado.Valor + this.evranoTextEditNumero_Gas_Rendimento_Simulado.Valor + this.evranoTextEditNumero_Gas_Tratamento_Simulado.Valor;
            #endregion

            // The yield step runs only with a positive average period yield; otherwise the
            // _Rendimento fields keep whatever values they already held.
            if (this.evranoTextEditNumero_Rendimento_Medio_Periodo.Valor > 0)
            {
                #region Rendimento
                // Scales by the ratio of expected loss to period loss, each taken as 100 minus a
                // yield percentage. Example: 6,000 of simulated energy, an expected yield of 92
                // and a period yield of 90 give 6,000 × 8 / 10 = 4,800.
                this.evranoTextEditNumero_Energia_Eletrica_Simulado_Rendimento.Valor = this.evranoTextEditNumero_Energia_Eletrica_Simulado.Valor * (100 - this.evranoTextEditNumero_Rendimento_Previsto.Valor) / (100 - this.evranoTextEditNumero_Rendimento_Medio_Periodo.Valor);
                this.evranoTextEditNumero_Materia_Prima_Simulado_Rendimento.Valor = this.evranoTextEditNumero_Materia_Prima_Simulado.Valor * (100 - this.evranoTextEditNumero_Rendimento_Previsto.Valor) / (100 - this.evranoTextEditNumero_Rendimento_Medio_Periodo.Valor);
                this.evranoTextEditNumero_Gas_Rendimento_Simulado_Rendimento.Valor = this.evranoTextEditNumero_Gas_Rendimento_Simulado.Valor * (100 - this.evranoTextEditNumero_Rendimento_Previsto.Valor) / (100 - this.evranoTextEditNumero_Rendimento_Medio_Periodo.Valor);

                // Only the three yield-adjusted categories are swapped; treatment gas and alloys
                // stay at the simulated values already inside Custo_Total_Simulado.
                this.evranoTextEditNumero_Custo_Total_Simulado_Rendimento.Valor = this.evranoTextEditNumero_Custo_Total_Simulado.Valor - this.evranoTextEditNumero_Energia_Eletrica_Simulado.Valor - this.evranoTextEditNumero_Materia_Prima_Simulado.Valor - this.evranoTextEditNumero_Gas_Rendimento_Simulado.Valor + this.evranoTextEditNumero_Energia_Eletrica_Simulado_Rendimento.Valor + this.evranoTextEditNumero_Materia_Prima_Simulado_Rendimento.Valor + this.evranoTextEditNumero_Gas_Rendimento_Simulado_Rendimento.Valor;
                #endregion
            }
            #region Custo Unitario
            // Unit cost divides the yield-adjusted total by monthly capacity, so 48,000 over a
            // capacity of 1,200 gives 40. A zero or negative capacity sets it to zero.
            if (this.evranoTextEditNumero_Capacidade_Producao_Mes.Valor > 0)
            {
                this.evranoTextEditNumero_Custo_Unitario.Valor = this.evranoTextEditNumero_Custo_Total_Simulado_Rendimento.Valor / this.evranoTextEditNumero_Capacidade_Producao_Mes.Valor;
            }
            else
            {
                this.evranoTextEditNumero_Custo_Unitario.Valor = 0;
            }
            #endregion
        }

        #endregion

        #region Eventos

        /// <summary>
        /// Runs on either date change unless myCarregando is set. Expenses stay editable only when
        /// both dates fall in the same year and month, matching the edit handler, which saves under
        /// the start date's month alone. Seeding and reloading then share one connection, which is
        /// closed afterwards.
        /// </summary>
        private void dateEdit_Periodo_DateTimeChanged(object sender, EventArgs e)
        {
            if (myCarregando == false)
            {
                Util.Trabalho.Iniciar(true);
                this.gridView_Despesas.OptionsBehavior.Editable = dateEdit_Periodo_Inicial.DateTime.Year == dateEdit_Periodo_Final.DateTime.Year && dateEdit_Periodo_Inicial.DateTime.Month == dateEdit_Periodo_Final.DateTime.Month;
                
                ConexaoSqlClient objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                // Seeding must come before the reload so newly inserted zero rows appear in the
                // grid.
                Carregar_Despesas(objConexao);
                Atualizar_Grid_Despesas(objConexao);
                objConexao.Fechar();
                objConexao = null;
                
                Util.Trabalho.Descansar();
            }
        }

        #region Ratear despesas

        /// <summary>
        /// Splits expenses over the rows of dsQry in place, writing four cost columns on each row.
        /// Fixed parts are split by tonnage share. Variable parts are split by the share of tonnage
        /// plus appointment minutes, but rows with expense id 7 are totalled separately and left
        /// out of that split. Expense totals come from gridView_Despesas, not from the dataset.
        /// </summary>
        private void Ratear(ref DataSet dsQry)
        {
            decimal inTotal_Tonelagem = 0;
            decimal inTotal_Minutos = 0;
            decimal inTotal_Despesa_Parcela_Fixa = 0;
            decimal inTotal_Despesa_Parcela_Variavel = 0;
            decimal inTotal_Despesa_Parcela_Eletrica = 0;
            // The first pass builds the totals that every row's share is measured against.
            foreach (DataRow rw in dsQry.Tables[0].Rows)
            {
                inTotal_Tonelagem += Convert.ToDecimal(rw["Tonelagem"]);
                inTotal_Minutos += Convert.ToDecimal(rw["Minutos_Apontamento"]);
            }

            // Every expense row adds its fixed part; its variable part goes either to the id-7
            // total or to the total that is actually split.
            for (int i = 0; i <= gridView_Despesas.DataRowCount - 1; i++)
            {
                inTotal_Despesa_Parcela_Fixa += Convert.ToDecimal(gridView_Despesas.GetRowCellValue(i, "azfdv_parcela_fixa"));
                
                if ((int)gridView_Despesas.GetRowCellValue(i, "azfdv_azfrd_id") == 7)
                {
                    inTotal_Despesa_Parcela_Eletrica += Convert.ToDecimal(gridView_Despesas.GetRowCellValue(i, "azfdv_parcela_variavel"));
                }
                else
                {
                    inTotal_Despesa_Parcela_Variavel += Convert.ToDecimal(gridView_Despesas.GetRowCellValue(i, "azfdv_parcela_variavel"));
                }

            }

            decimal inRateio_Custo_Fixo = 0, inRateio_Custo_Variavel = 0;
            decimal inTonelagem = 0, inMinutos = 0, inProduzido = 0;

            foreach (DataRow rw in dsQry.Tables[0].Rows)
            {
                inTonelagem = Convert.ToDecimal(rw["Tonelagem"]);
                inMinutos = Convert.ToDecimal(rw["Minutos_Apontamento"]);
                inProduzido = Convert.ToDecimal(rw["prom_qty_produzido"]);

                // Example: a row with 2 of 10 total tonnage receives 20% of the fixed total. With
                // 100 of 400 minutes, its variable weight is (2 + 100) / (10 + 400), about 24.9%.
                if (inTotal_Tonelagem > 0)
                    inRateio_Custo_Fixo = inTonelagem / inTotal_Tonelagem * inTotal_Despesa_Parcela_Fixa;
                else
                    inRateio_Custo_Fixo = 0;

                // The test is on a product, so it passes when both factors are positive and fails
                // when either one is zero, leaving every row a zero variable share.
                if ((inTotal_Tonelagem + inTotal_Minutos) * inTotal_Despesa_Parcela_Variavel > 0)
                    inRateio_Custo_Variavel = (inTonelagem + inMinutos) / (inTotal_Tonelagem + inTotal_Minutos) * inTotal_Despesa_Parcela_Variavel;
                else
                    inRateio_Custo_Variavel = 0;

                rw["Rateio_Custo_Fixo"] = Convert.ToDecimal(inRateio_Custo_Fixo);
                rw["Rateio_Custo_Variavel"] = inRateio_Custo_Variavel;
                // When both tests pass, the row costs summed over all rows give back the fixed
                // total and the split variable total.
                rw["Custo_Total"] = inRateio_Custo_Fixo + inRateio_Custo_Variavel;
                // A zero prom_qty_produzido gives a unit cost of zero.
                rw["Custo_Unitario"] = inProduzido != 0 ? (inRateio_Custo_Fixo + inRateio_Custo_Variavel) / inProduzido : 0m;
            }
        }

        /// <summary>
        /// Asks for confirmation, then performs the same split as Ratear directly on the products
        /// grid cells. Unlike Ratear, every expense's variable part, including id 7, enters the
        /// variable total.
        /// </summary>
        private void barButtonItem_Ratear_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao("Confirma rateio das despesas?") == DialogResult.No)
                return;

            Util.Trabalho.Iniciar(true);

            decimal inTotal_Tonelagem = 0;
            decimal inTotal_Minutos = 0;
            decimal inTotal_Despesa_Parcela_Fixa = 0;
            decimal inTotal_Despesa_Parcela_Variavel = 0;
            // Totals use gridView_Produtos.DataRowCount, so only the rows the view currently holds
            // after filtering are counted, and only those rows receive a share.
            for (int i = 0; i <= gridView_Produtos.DataRowCount - 1; i++)
            {
                inTotal_Tonelagem += Convert.ToDecimal(gridView_Produtos.GetRowCellValue(i, "Tonelagem"));
                inTotal_Minutos += Convert.ToDecimal(gridView_Produtos.GetRowCellValue(i, "Minutos_Apontamento"));
            }

            for (int i = 0; i <= gridView_Despesas.DataRowCount - 1; i++)
            {
                inTotal_Despesa_Parcela_Fixa += Convert.ToDecimal(gridView_Despesas.GetRowCellValue(i, "azfdv_parcela_fixa"));
                inTotal_Despesa_Parcela_Variavel += Convert.ToDecimal(gridView_Despesas.GetRowCellValue(i, "azfdv_parcela_variavel"));
            }

            decimal inRateio_Custo_Fixo = 0, inRateio_Custo_Variavel = 0;
            decimal inTonelagem = 0, inMinutos = 0, inProduzido = 0;
            for (int i = 0; i <= gridView_Produtos.DataRowCount - 1; i++)
            {
                inTonelagem = Convert.ToDecimal(gridView_Produtos.GetRowCellValue(i, "Tonelagem"));
                inMinutos = Convert.ToDecimal(gridView_Produtos.GetRowCellValue(i, "Minutos_Apontamento"));
                inProduzido = Convert.ToDecimal(gridView_Produtos.GetRowCellValue(i, "prom_qty_produzido"));

                if (inTotal_Tonelagem > 0)
                    inRateio_Custo_Fixo = inTonelagem / inTotal_Tonelagem * inTotal_Despesa_Parcela_Fixa;
                else
                    inRateio_Custo_Fixo = 0;

                // Only the combined weight is tested here, so a zero variable total still runs the
                // division and yields zero shares.
                if (inTotal_Tonelagem + inTotal_Minutos > 0)
                    inRateio_Custo_Variavel = (inTonelagem + inMinutos) / (inTotal_Tonelagem + inTotal_Minutos) * inTotal_Despesa_Parcela_Variavel;
                else
                    inRateio_Custo_Variavel = 0;

                gridView_Produtos.SetRowCellValue(i, "Rateio_Custo_Fixo", Convert.ToDecimal(inRateio_Custo_Fixo));
                gridView_Produtos.SetRowCellValue(i, "Rateio_Custo_Variavel", inRateio_Custo_Variavel);
                gridView_Produtos.SetRowCellValue(i, "Custo_Total", inRateio_Custo_Fixo + inRateio_Custo_Variavel);
                // A zero prom_qty_produzido gives a unit cost of zero.
                if (inProduzido != 0)
                    gridView_Produtos.SetRowCellValue(i, "Custo_Unitario", (inRateio_Custo_Fixo + inRateio_Custo_Variavel) / inProduzido);
                else
                    gridView_Produtos.SetRowCellValue(i, "Custo_Unitario", 0m);
            }

            Util.Trabalho.Descansar();
        }

        #endregion

        /// <summary>
        /// Reloads the products grid on a fresh connection. The simulation is recomputed only when
        /// its tab is selected, since it reads the products grid's Tonelagem summary.
        /// </summary>
        private void simpleButton_Atualizar_Grid_Click(object sender, EventArgs e)
        {
            Util.Trabalho.Iniciar(true);
            ConexaoSqlClient objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
            
            Atualizar_Grid_Produtos(objConexao);

            objConexao.Fechar();
            objConexao = null;
            if (xtraTabControl_Rateio.SelectedTabPage == xtraTabPage_Simulacao)
            {
                Calcular_Producao();
            }
            Util.Trabalho.Descansar();
        }

        #region Grid Despesas

        /// <summary>
        /// Rejects an edit in either money column before it is committed, so only values that
        /// Numeros.Eh_Numero accepts reach CellValueChanged and its Convert.ToDecimal.
        /// </summary>
        private void gridView_Despesas_ValidatingEditor(object sender, DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs e)
        {
            GridView view = (GridView)sender;

            if (view.FocusedColumn.FieldName == "azfdv_parcela_fixa" || view.FocusedColumn.FieldName == "azfdv_parcela_variavel")
            {
                if (Numeros.Eh_Numero(e.Value.ToString()) == false)
                {
                    e.ErrorText = "Valor inválido";
                    e.Valid = false;
                }
            }
        }

        /// <summary>
        /// Saves an edited fixed or variable part to the values row for the start date's month and
        /// this row's expense id, then recomputes the row's Total from both parts. Both the focused
        /// column and e.Column must be one of the two parts, so if the Total write below raises
        /// this event again, it issues no update.
        /// </summary>
        private void gridView_Despesas_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            GridView view = (GridView)sender;

            String[] myList = { "azfdv_parcela_fixa", "azfdv_parcela_variavel" };
            bool verifyType = false;

            foreach (string myString in myList)
            {
                // The comparison ignores case by upper-casing both names.
                if (myString.ToUpper() == view.FocusedColumn.FieldName.ToUpper())
                {
                    verifyType = true;
                }
            }

            if (verifyType)
            {
                if (e.Column.FieldName == "azfdv_parcela_fixa" || e.Column.FieldName == "azfdv_parcela_variavel")
                {
                    ConexaoSqlClient objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                    SQLEdit objEdit = new SQLEdit();

                    // The month key is the first day of the start month in yyyy-MM-01 form, the
                    // same form Carregar_Despesas inserts, so this WHERE clause finds the seeded
                    // row.
                    objEdit.Edit("AZF_Custo_Fundicao_Rateio_Despesas_Valores", string.Format("WHERE azfdv_ano_mes = '{0}' AND azfdv_azfrd_id = {1}", dateEdit_Periodo_Inicial.DateTime.ToString("yyyy-MM-01"), view.GetRowCellValue(e.RowHandle, "azfdv_azfrd_id").ToString()), SQLEdit.eType.Alterar);
                    objEdit.Fd(e.Column.FieldName, Convert.ToDecimal(e.Value));
                    objEdit.CreateSQL();
                    objConexao.Executar_Sql(objEdit.SQL);

                    // Total is rebuilt from the row's current two parts, since only one of them
                    // changed.
                    decimal inTotal = Convert.ToDecimal(view.GetRowCellValue(e.RowHandle, "azfdv_parcela_fixa")) + Convert.ToDecimal(view.GetRowCellValue(e.RowHandle, "azfdv_parcela_variavel"));
                    view.SetRowCellValue(e.RowHandle, "Total", inTotal);
                }
            }
        }

        /// <summary>
        /// Cancels opening the editor on any column other than the two parts, so names, ids and
        /// Total cannot be typed into in the grid.
        /// </summary>
        private void gridView_Despesas_ShowingEditor(object sender, CancelEventArgs e)
        {
            GridView view = (GridView)sender;

            String[] myList = { "azfdv_parcela_fixa", "azfdv_parcela_variavel" };
            bool verifyType = false;

            foreach (string myString in myList)
            {
                if (myString.ToUpper() == view.FocusedColumn.FieldName.ToUpper())
                {
                    verifyType = true;
                }
            }

            if (verifyType == false)
                e.Cancel = true;
        }

        #endregion

        #region Inicializar componentes
        /// <summary>
        /// Prepares the form once: ribbon images and close button, read-only flags on the computed
        /// number fields, default dates of today, the appointment period, and the material list.
        /// </summary>
        private void Inicializar_Componentes()
        {
            #region RibbonControl
            // Imagens
            ribbon_Principal.Images = CALTARIX.Winforms.Util.Criar_ImageCollection_16();
            ribbon_Principal.LargeImages = CALTARIX.Winforms.Util.Criar_ImageCollection_32();

            barButtonItem_Ratear.ImageIndex = 10;
            barButtonItem_Ratear.LargeImageIndex = 10;
            simpleButton_Atualizar_Grid.Image = CALTARIX.Resources.Icones_32.Atualizar;

            // Botão sair
            CALTARIX.Winforms.Util.Funcoes_RibbonControl.Criar_Botao_Fechar(ribbon_Principal.Pages[0]).ItemClick += new ItemClickEventHandler(frmCusto_Fundicao_Rateio_ItemClick);

            #endregion

            // The fields below hold values set by code, so typing into them is blocked.
            this.evranoTextEditNumero_Capacidade_Producao_Mes.Controle_TextEdit.Properties.ReadOnly = true;
            this.evranoTextEditNumero_Total_Produzido_Simulado.Controle_TextEdit.Properties.ReadOnly = true;
            this.evranoTextEditNumero_Custo_Kg_Metal.Controle_TextEdit.Properties.ReadOnly = true;
            this.evranoTextEditNumero_Total_Produzido_Periodo.Controle_TextEdit.Properties.ReadOnly = true;
            this.evranoTextEditNumero_Rendimento_Medio_Periodo.Controle_TextEdit.Properties.ReadOnly = true;

            this.evranoTextEditNumero_Energia_Eletrica_Periodo.Controle_TextEdit.Properties.ReadOnly = true;
            this.evranoTextEditNumero_Energia_Eletrica_Simulado.Controle_TextEdit.Properties.ReadOnly = true;
            this.evranoTextEditNumero_Materia_Prima_Periodo.Controle_TextEdit.Properties.ReadOnly = true;
            this.evranoTextEditNumero_Materia_Prima_Simulado.Controle_TextEdit.Properties.ReadOnly = true;
            this.evranoTextEditNumero_Gas_Rendimento_Periodo.Controle_TextEdit.Properties.ReadOnly = true;
            this.evranoTextEditNumero_Gas_Rendimento_Simulado.Controle_TextEdit.Properties.ReadOnly = true;
            this.evranoTextEditNumero_Gas_Tratamento_Periodo.Controle_TextEdit.Properties.ReadOnly = true;
            this.evranoTextEditNumero_Gas_Tratamento_Simulado.Controle_TextEdit.Properties.ReadOnly = true;
            this.evranoTextEditNumero_Energia_Eletrica_Simulado_Rendimento.Controle_TextEdit.Properties.ReadOnly = true;
            this.evranoTextEditNumero_Materia_Prima_Simulado_Rendimento.Controle_TextEdit.Properties.ReadOnly = true;
            this.evranoTextEditNumero_Gas_Rendimento_Simulado_Rendimento.Controle_TextEdit.Properties.ReadOnly = true;
            

            this.evranoTextEditNumero_Custo_Ligas_Simulado.Controle_TextEdit.Properties.ReadOnly = true;
            this.evranoTextEditNumero_Custo_Ligas_Periodo.Controle_TextEdit.Properties.ReadOnly = true;
            this.evranoTextEditNumero_Custo_Unitario.Controle_TextEdit.Properties.ReadOnly = true;
             

            this.evranoTextEditNumero_Custo_Total_Periodo.Controle_TextEdit.Properties.ReadOnly = true;
            this.evranoTextEditNumero_Custo_Total_Simulado.Controle_TextEdit.Properties.ReadOnly = true;
            this.evranoTextEditNumero_Custo_Total_Simulado_Rendimento.Controle_TextEdit.Properties.ReadOnly = true;
            

            // The flag wraps only the final-date assignment, so that change does not reload
            // expenses. The start date is set after it and loads them once for the current month.
            myCarregando = true;
            dateEdit_Periodo_Final.DateTime = DateTime.Now;
            myCarregando = false;
            dateEdit_Periodo_Inicial.DateTime = DateTime.Now;

            this.evranoPeriodo_Apontamento.CALTARIX_Data_Inicial = DateTime.Now;
            this.evranoPeriodo_Apontamento.CALTARIX_Data_Final = DateTime.Now;
            this.evranoPeriodo_Apontamento.CALTARIX_Exibir_CheckEdit = false;

            // Disabling free text means only listed materials can be chosen.
            comboBoxEdit_Material.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            
            ConexaoSqlClient objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
            string sQry = "SELECT * FROM AZ_Fundicao_Material ORDER BY azmtr_ordem";
            DataSet dsQry = objConexao.Carregar_DataSet(sQry);
            // Each material goes both into the combo and into dtMateriais under the same trimmed
            // name, pairing the name with its azmtr_custo_kg value.
            foreach (DataRow r in dsQry.Tables[0].Rows)
            {
                comboBoxEdit_Material.Properties.Items.Add(r["azmtr_material"].ToString().Trim());
                dtMateriais.Add(r["azmtr_material"].ToString().Trim(), Convert.ToDecimal(r["azmtr_custo_kg"]));
            }
            

        }

        #endregion

        #region Eventos de componentes

        /// <summary>
        /// Handles the exit button that Inicializar_Componentes adds to the ribbon's first page.
        /// </summary>
        private void frmCusto_Fundicao_Rateio_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.Close();
        }

        #endregion

        #region SQL

        /// <summary>
        /// Seeds one zero-valued row for each expense type that lacks a row for the start month,
        /// but only when the range lies in a single month; wider ranges insert nothing. The NOT IN
        /// subquery means repeated runs add no duplicate rows.
        /// </summary>
        private void Carregar_Despesas(ConexaoSqlClient objConexao)
        {
            StringBuilder objSQL = new StringBuilder();

            if ((dateEdit_Periodo_Inicial.DateTime.Year == dateEdit_Periodo_Final.DateTime.Year) && (dateEdit_Periodo_Inicial.DateTime.Month == dateEdit_Periodo_Final.DateTime.Month))
            {
                objSQL.Append("INSERT INTO AZF_Custo_Fundicao_Rateio_Despesas_Valores ");
                // The four selected values fill the table's columns by position: the month key,
                // the expense id and two zeros.
                objSQL.AppendFormat("SELECT '{0}', azfrd_id, 0, 0 ", dateEdit_Periodo_Inicial.DateTime.ToString("yyyy-MM-01"));
                objSQL.Append("FROM AZF_Custo_Fundicao_Rateio_Despesas ");
                objSQL.Append("WHERE azfrd_id NOT IN (");
                objSQL.Append("    SELECT azfdv_azfrd_id");
                objSQL.Append("    FROM AZF_Custo_Fundicao_Rateio_Despesas_Valores");
                objSQL.AppendFormat("    WHERE azfdv_ano_mes = '{0}'", dateEdit_Periodo_Inicial.DateTime.ToString("yyyy-MM-01"));
                objSQL.Append(")");

                objConexao.Executar_Sql(objSQL.ToString());
            }
        }

        /// <summary>
        /// Reloads the expenses grid with one row per expense name. Both parts are summed over
        /// every month from the first day of the start month through 23:59:59 of the day that
        /// Pegar_Dia_Final returns for the final date.
        /// </summary>
        private void Atualizar_Grid_Despesas(ConexaoSqlClient objConexao)
        {

            // The binding is cleared first so the grid releases the old table before the new one
            // is bound.
            gridControl_Despesas.DataSource = null;

            StringBuilder objSQL = new StringBuilder();

            objSQL.Append("SELECT azfrd_despesa,");
            objSQL.Append("    SUM(ISNULL(azfdv_parcela_fixa, 0)) AS azfdv_parcela_fixa,");
            objSQL.Append("    SUM(ISNULL(azfdv_parcela_variavel, 0)) AS azfdv_parcela_variavel,");
            // Grouping is by name, so MAX picks one month and one id for each group. That id is
            // the value the edit and split code compare against.
            objSQL.Append("    MAX(CAST(azfdv_ano_mes AS DATE)) AS azfdv_ano_mes,");
            objSQL.Append("    MAX(azfdv_azfrd_id) AS azfdv_azfrd_id,");
            objSQL.Append("    (SUM(ISNULL(azfdv_parcela_fixa, 0)) + SUM(ISNULL(azfdv_parcela_variavel, 0))) AS Total ");
            objSQL.Append("FROM AZF_Custo_Fundicao_Rateio_Despesas_Valores ");
            objSQL.Append("INNER JOIN AZF_Custo_Fundicao_Rateio_Despesas ON azfdv_azfrd_id = azfrd_id ");
            objSQL.AppendFormat("WHERE azfdv_ano_mes BETWEEN '{0}' AND '{1}' ", dateEdit_Periodo_Inicial.DateTime.ToString("yyyy-MM-01 00:00:00"), CALTARIX.Funcoes.Datas.Pegar_Dia_Final(dateEdit_Periodo_Final.DateTime).ToString("yyyy-MM-dd 23:59:59"));
            objSQL.Append("GROUP BY azfrd_despesa ");
            objSQL.Append("ORDER BY azfrd_despesa");

            DataSet dsQry = objConexao.Carregar_DataSet(objSQL.ToString());
            // Column names from this query, including Total, are the ones that the summaries and
            // cell reads elsewhere in the form use.
            gridControl_Despesas.DataSource = dsQry.Tables[0];

        }
        #endregion

        #endregion
    }
}
