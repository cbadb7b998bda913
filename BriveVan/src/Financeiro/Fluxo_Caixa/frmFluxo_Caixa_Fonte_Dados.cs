// Written from its caller: the cash-flow tree (uscFluxo_Caixa_Detalhe_TreeList, double-click on a cell that is no transfer or
// difference row) creates it, calls Carregar(run, column, row type, row key) and shows it only when that returns true. It
// lists the source rows behind the cell (titles, sales and purchase orders, discounted duplicates) from
// sp_frmFluxo_Caixa_Fonte_Dados_Carregar, asked with the run, the row's type and key and the column's cut: a period column
// gives its days within the run's period, on the actual side up to the cut-off date (the run's creation) and on the
// projected side from it; the overdue column asks the overdue rows with no dates; SubTotal and TOTAL ask the whole period,
// TOTAL with the overdue rows too. Balance rows (opening and closing cash) have no source rows, so nothing opens for them.
using System;
using System.Data;
using System.Windows.Forms;
using BriveVan.Objetos;
using CALTARIX;
using CALTARIX.Extensions;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using eTipoRow = BriveVan.Financeiro.Fluxo_Caixa.uscFluxo_Caixa_Detalhe_TreeList_Util.eTipoRow;

namespace BriveVan.Financeiro.Fluxo_Caixa
{
    public class frmFluxo_Caixa_Fonte_Dados : XtraForm
    {
        private readonly LabelControl labelControl_Titulo = new LabelControl { Dock = DockStyle.Top, Padding = new Padding(6), Name = "labelControl_Titulo" };
        private readonly GridControl gridControl_Fonte = new GridControl { Dock = DockStyle.Fill, Name = "gridControl_Fonte" };
        private readonly GridView gridView_Fonte;

        public frmFluxo_Caixa_Fonte_Dados()
        {
            Text = "Fluxo de Caixa - Origem do Valor";
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new System.Drawing.Size(1000, 520);

            gridView_Fonte = new GridView(gridControl_Fonte);
            gridControl_Fonte.MainView = gridView_Fonte;
            gridView_Fonte.OptionsBehavior.Editable = false;
            gridView_Fonte.OptionsView.ShowFooter = true;
            string[,] aColunas = { { "Data", "Data" }, { "Origem", "Origem" }, { "Documento", "Documento" },
                                   { "Descricao", "Cliente / Fornecedor" }, { "Conta", "Plano de Contas" }, { "Valor", "Valor" } };
            for (int i = 0; i < aColunas.GetLength(0); i++)
                gridView_Fonte.Columns.Add(new GridColumn { FieldName = aColunas[i, 0], Caption = aColunas[i, 1], Visible = true, VisibleIndex = i });
            gridView_Fonte.Columns["Data"].DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            gridView_Fonte.Columns["Data"].DisplayFormat.FormatString = "dd/MM/yyyy";
            gridView_Fonte.Columns["Valor"].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridView_Fonte.Columns["Valor"].DisplayFormat.FormatString = "N2";
            gridView_Fonte.Columns["Valor"].SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            gridView_Fonte.Columns["Valor"].SummaryItem.DisplayFormat = "{0:N2}";

            Controls.Add(gridControl_Fonte);
            Controls.Add(labelControl_Titulo);
        }

        /// <summary>
        /// The query of a cell's source rows, or null where the cell has none: no column data, a balance row, or a
        /// period column that lies outside its side of the cut-off date.
        /// </summary>
        public static Stored_Procedure Montar_Consulta(clsFluxo_Caixa objFluxo_Caixa, ColunaMetaDado objMeta, eTipoRow objTipoRow, string sChave)
        {
            if (objMeta == null) return null;
            switch (objTipoRow)
            {
                case eTipoRow.MovimentoTitulos:
                case eTipoRow.MovimentoTitulos_Ingressos:
                case eTipoRow.MovimentoTitulos_Ingressos_Grupo:
                case eTipoRow.MovimentoTitulos_Ingressos_ContaFluxo:
                case eTipoRow.MovimentoTitulos_Ingressos_PV_Previsto:
                case eTipoRow.MovimentoTitulos_Ingressos_PV_Previsto_Cliente:
                case eTipoRow.MovimentoTitulos_Desembolsos:
                case eTipoRow.MovimentoTitulos_Desembolsos_Grupo:
                case eTipoRow.MovimentoTitulos_Desembolsos_ContaFluxo:
                case eTipoRow.MovimentoTitulos_Desembolsos_PC_Previsto:
                case eTipoRow.MovimentoTitulos_Desembolsos_PC_Previsto_Fornecedor:
                case eTipoRow.Duplicatas_Descontadas:
                    break;
                default:
                    return null;
            }

            DateTime dPeriodo_Inicio = objFluxo_Caixa.Periodo_Inicio.CALTARIX_Hora_Inicial();
            DateTime dPeriodo_Fim = objFluxo_Caixa.Periodo_Fim.CALTARIX_Hora_Final();
            object objRealizado = DBNull.Value;
            object objVencido = false;
            object objInicio = dPeriodo_Inicio;
            object objFim = dPeriodo_Fim;

            switch (objMeta.Tipo)
            {
                case ColunaMetaDado.eTipo.Dados_Realizado:
                case ColunaMetaDado.eTipo.Dados_Previsto:
                    DateTime dInicio, dFim;
                    if (objMeta.Periodo == ColunaMetaDado.ePeriodo.Mes)
                    {
                        dInicio = new DateTime(objMeta.Data.Year, objMeta.Data.Month, 1);
                        dFim = dInicio.AddMonths(1).AddDays(-1);
                    }
                    else if (objMeta.Periodo == ColunaMetaDado.ePeriodo.Dia)
                    {
                        dInicio = objMeta.Data.Date;
                        dFim = objMeta.Data.Date;
                    }
                    else
                    {
                        dInicio = objMeta.Data.Date;
                        dFim = objMeta.Data_Fim.Date;
                    }
                    dInicio = dInicio.CALTARIX_Hora_Inicial();
                    dFim = dFim.CALTARIX_Hora_Final();

                    // The actual side ends with the cut-off day and the projected side starts on it, as the columns are made.
                    bool bRealizado = objMeta.Tipo == ColunaMetaDado.eTipo.Dados_Realizado;
                    if (dInicio < dPeriodo_Inicio) dInicio = dPeriodo_Inicio;
                    if (dFim > dPeriodo_Fim) dFim = dPeriodo_Fim;
                    if (bRealizado && dFim > objFluxo_Caixa.Data_Criacao.CALTARIX_Hora_Final()) dFim = objFluxo_Caixa.Data_Criacao.CALTARIX_Hora_Final();
                    if (!bRealizado && dInicio < objFluxo_Caixa.Data_Criacao.CALTARIX_Hora_Inicial()) dInicio = objFluxo_Caixa.Data_Criacao.CALTARIX_Hora_Inicial();
                    if (dInicio > dFim) return null;

                    objRealizado = bRealizado;
                    objInicio = dInicio;
                    objFim = dFim;
                    break;
                case ColunaMetaDado.eTipo.Dados_Vencidos:
                    objRealizado = false;
                    objVencido = true;
                    objInicio = DBNull.Value;
                    objFim = DBNull.Value;
                    break;
                case ColunaMetaDado.eTipo.Total:
                    objVencido = DBNull.Value;
                    break;
            }

            Stored_Procedure objSP = new Stored_Procedure("sp_frmFluxo_Caixa_Fonte_Dados_Carregar");
            objSP.Adicionar_Parametro("@flxcx_id", SqlDbType.Int, objFluxo_Caixa.ID, false);
            objSP.Adicionar_Parametro("@Tipo_Row", SqlDbType.Int, (int)objTipoRow, false);
            objSP.Adicionar_Parametro("@Chave", SqlDbType.VarChar, string.IsNullOrWhiteSpace(sChave) ? (object)DBNull.Value : sChave.Trim(), false);
            objSP.Adicionar_Parametro("@Realizado", SqlDbType.Bit, objRealizado, false);
            objSP.Adicionar_Parametro("@Vencido", SqlDbType.Bit, objVencido, false);
            objSP.Adicionar_Parametro("@Data_Inicio", SqlDbType.DateTime, objInicio, false);
            objSP.Adicionar_Parametro("@Data_Fim", SqlDbType.DateTime, objFim, false);
            return objSP;
        }

        /// <summary>
        /// Loads the cell's source rows; false (nothing to show) where the cell has none or the load failed.
        /// </summary>
        public bool Carregar(clsFluxo_Caixa objFluxo_Caixa, ColunaMetaDado objMeta, eTipoRow objTipoRow, string sChave)
        {
            Stored_Procedure objSP = Montar_Consulta(objFluxo_Caixa, objMeta, objTipoRow, sChave);
            if (objSP == null) return false;

            DataTable dtFonte;
            ConexaoSqlClient objConexao = null;
            try
            {
                Util.Trabalho.Iniciar(true);
                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                objConexao.Carregar_Stored_Procedure(objSP);
                dtFonte = objSP.Retorno_DataSet.Tables[0];
            }
            catch (Exception ex)
            {
                Util.Trabalho.Descansar();
                Util.Erros.Processar_Erro(ex, null);
                return false;
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open) objConexao.Fechar();
                Util.Trabalho.Descansar();
            }

            if (dtFonte.Rows.Count == 0)
            {
                Util.Mensagem.Exibir_Aviso("Não há lançamentos nesta célula.");
                return false;
            }

            string sPeriodo = objMeta.Tipo == ColunaMetaDado.eTipo.Dados_Vencidos ? "vencidos em aberto"
                : objMeta.Tipo == ColunaMetaDado.eTipo.SubTotal || objMeta.Tipo == ColunaMetaDado.eTipo.Total ? "período do processo"
                : string.Format("{0:dd/MM/yyyy} a {1:dd/MM/yyyy}", objSP.Parametros.Find(p => p.Nome_Parametro == "@Data_Inicio").Valor,
                                objSP.Parametros.Find(p => p.Nome_Parametro == "@Data_Fim").Valor);
            labelControl_Titulo.Text = string.Format("Fluxo de Caixa {0} - {1}", objFluxo_Caixa.ID, sPeriodo);
            gridControl_Fonte.DataSource = dtFonte;
            return true;
        }
    }
}
