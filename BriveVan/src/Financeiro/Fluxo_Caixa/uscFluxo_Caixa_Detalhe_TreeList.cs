/*
 * Shows a cash-flow process as a DevExpress tree list whose rows and columns are built by a
 * uscFluxo_Caixa_Detalhe_TreeList_Util helper. The constructor only wires events and grid options;
 * nothing is loaded until Carregar runs. Carregar clears the helper, builds the row sections and
 * period columns, fills and totals the data, then rebuilds the HTML notice panel, all over one
 * shared connection. Double-clicking a cell opens either a grid of bank movements for transfer and
 * difference rows or the source-data form for other rows. Row colours come from the designer's
 * format rules toggled by a checkbox, and fonts are cached and disposed with the control.
 */
using CALTARIX;
using CALTARIX.Extensions;
using BriveVan.Componentes;
using BriveVan.Componentes.CALTARIXFormularios;
using BriveVan.Componentes.CALTARIXFormularios.Genericos;
using BriveVan.Componentes.Extensoes;
using BriveVan.Objetos;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using static BriveVan.Util;

namespace BriveVan.Financeiro.Fluxo_Caixa
{    public partial class uscFluxo_Caixa_Detalhe_TreeList : UserControl
    {
        /// <summary>
        /// Period breakdown fixed at construction. It picks which Criar_Colunas_* pair
        /// Carregar_Estrutura calls and which loader Carregar_Dados uses; Semanal and Trimestral
        /// share Carregar_Dados_Por_Intervalo.
        /// </summary>
        public enum eTipoQuebra
        {
            Mensal,
            Diario,
            Semanal,
            Trimestral
        }

        /// <summary>
        /// Read by Carregar_Estrutura, Carregar_Dados and Atualizar_Painel, and never changed after
        /// the constructor.
        /// </summary>
        eTipoQuebra myTipoQuebra;
        /// <summary>
        /// Process whose ID, Modo, Periodo_Inicio, Periodo_Fim and Data_Criacao drive the columns,
        /// the stored procedure parameters and the cut-off label.
        /// </summary>
        clsFluxo_Caixa myFluxo_Caixa;
        /// <summary>
        /// Created in Inicializar_Componentes and bound to treeList_Fluxo; Carregar and the panel
        /// code depend on it.
        /// </summary>
        uscFluxo_Caixa_Detalhe_TreeList_Util myUtil;

        // cache de fontes derivadas (dispensar no Dispose! fonte e' GDI handle)
        Dictionary<string, System.Drawing.Font> myFontes = new Dictionary<string, System.Drawing.Font>();

        /// <summary>
        /// Raised by the Fechar ribbon button; the control does not close itself, so the host must
        /// subscribe to act on it.
        /// </summary>
        public event EventHandler<EventArgs> CALTARIX_Fechar_Tela;

        /// <summary>
        /// The fields are assigned before InitializeComponent, and Inicializar_Componentes runs
        /// last because it needs both the designer controls and myFluxo_Caixa. No data is loaded
        /// here; the caller must call Carregar.
        /// </summary>
        public uscFluxo_Caixa_Detalhe_TreeList(clsFluxo_Caixa objFluxo_Caixa, eTipoQuebra TipoQuebra)
        {
            myFluxo_Caixa = objFluxo_Caixa;
            myTipoQuebra = TipoQuebra;
            InitializeComponent();

            treeList_Fluxo.NodeCellStyle += TreeList_Fluxo_NodeCellStyle;
            treeList_Fluxo.DoubleClick += TreeList_Fluxo_DoubleClick;
            // Atualizar repeats the full Carregar, wrapped between CALTARIX_Trabalho_Iniciar and
            // CALTARIX_Trabalho_Descansar on the control.
            barButtonItem_Atualizar.ItemClick += (s, e) =>
            {
                this.CALTARIX_Trabalho_Iniciar();
                Carregar();
                this.CALTARIX_Trabalho_Descansar();
            };
            // The null-conditional call makes the button a no-op when nobody has subscribed.
            barButtonItem_Fechar.ItemClick += (s, e) => { CALTARIX_Fechar_Tela?.Invoke(this, new EventArgs()); };

            // Each toggle re-enables or disables all colour rules at once, so the checkbox state
            // is the single switch for row colours.
            checkEdit_Cores.CheckedChanged += (s, e) =>
            {
                Aplicar_Esquema_Cores();
            };
            // The cached fonts wrap GDI handles and belong to the cache, so they are released
            // here. Callers of Pegar_Fonte must not dispose what it returns.
            this.Disposed += (s, e) =>
            {
                foreach (var objFonte in myFontes.Values) objFonte.Dispose();
                myFontes.Clear();
            };

            Inicializar_Componentes();
        }

        /// <summary>
        /// Called from every cell paint, so it returns one shared Font per key rather than creating
        /// a new one each time. The key uses the base font's name, size and unit plus the requested
        /// style as an int, so Bold (1) and Bold|Italic (3) on the same 8.25 pt Tahoma give two
        /// entries. The base font's own style is not in the key, and the Font(Font, FontStyle)
        /// constructor replaces the style rather than adding to it.
        /// </summary>
        System.Drawing.Font Pegar_Fonte(System.Drawing.Font objFonte_Base, System.Drawing.FontStyle Estilo)
        {
            var strChave = string.Format("{0}|{1}|{2}|{3}", objFonte_Base.Name, objFonte_Base.Size, objFonte_Base.Unit, (int)Estilo);
            if (!myFontes.TryGetValue(strChave, out var objFonte))
            {
                objFonte = new System.Drawing.Font(objFonte_Base, Estilo);
                myFontes.Add(strChave, objFonte);
            }
            return objFonte;
        }

        /// <summary>
        /// Needs a focused node and a focused column carrying a Tag. The designer columns,
        /// including Descricao, have no Tag, so double-clicking them does nothing.
        /// </summary>
        void TreeList_Fluxo_DoubleClick(object sender, EventArgs e)
        {
            if (treeList_Fluxo.FocusedNode == null) return;
            if (treeList_Fluxo.FocusedColumn == null || treeList_Fluxo.FocusedColumn.Tag == null) return;

            // Column tags are read as ColunaMetaDado, and the row's Tipo cell is cast to eTipoRow.
            // These are the same Tipo numbers that the designer format rules compare against.
            var objMeta = treeList_Fluxo.FocusedColumn.Tag as ColunaMetaDado;
            var objTipoRow = (uscFluxo_Caixa_Detalhe_TreeList_Util.eTipoRow)Convert.ToInt32(treeList_Fluxo.FocusedNode["Tipo"]);

            // Transfer and difference rows are handled first. A true result, which includes
            // "nothing to show", stops here so the source-data form never opens for those rows.
            if (Detalhar_Diferenca(objMeta, objTipoRow, treeList_Fluxo.FocusedNode)) return;

            frmFluxo_Caixa_Fonte_Dados objFrm = new frmFluxo_Caixa_Fonte_Dados();
            // The form is shown only when its Carregar accepts the process, column, row type and
            // the row's TAG_Chave.
            if (objFrm.Carregar(myFluxo_Caixa, objMeta, objTipoRow, treeList_Fluxo.FocusedNode["TAG_Chave"].ToString()))
            {
                objFrm.ShowDialog();
            }
        }

        // periodo de realizado (inicio, fim) de uma coluna de meta dado
        static void Pegar_Recorte_Coluna(ColunaMetaDado objMeta, out DateTime dInicio, out DateTime dFim)
        {
            // Month columns cover the whole calendar month regardless of the day in Data. A
            // February column in a leap year gives day 1 to day 29, since the first of the next
            // month minus one day is taken.
            if (objMeta.Periodo == ColunaMetaDado.ePeriodo.Mes)
            {
                dInicio = new DateTime(objMeta.Data.Year, objMeta.Data.Month, 1);
                dFim = dInicio.AddMonths(1).AddDays(-1);
            }
            else if (objMeta.Periodo == ColunaMetaDado.ePeriodo.Dia)
            {
                // Day columns start and end on the same date, which later makes the window title
                // show a single date.
                dInicio = objMeta.Data.Date;
                dFim = objMeta.Data.Date;
            }
            else // Semana ou Trimestre: data ate data_fim
            {
                // Week and quarter columns use Data_Fim, so partial weeks or quarters at the ends
                // of the period keep their shortened range.
                dInicio = objMeta.Data.Date;
                dFim = objMeta.Data_Fim.Date;
            }
        }

        // Abre um detalhe de diferenca/transferencia e exibe numa janela de grid
        bool Detalhar_Diferenca(ColunaMetaDado objMeta, uscFluxo_Caixa_Detalhe_TreeList_Util.eTipoRow objTipo, DevExpress.XtraTreeList.Nodes.TreeListNode objNode)
        {
            string strCategoria;
            int nSinal;
            bool bPorConta;
            string strTitulo;

            // Maps each detail row type to a category letter sent as @Categoria and a sign of 1 on
            // credit or ingress rows, -1 on debit or disbursement rows, and 0 on combined rows. It
            // also sets whether the node's TAG_Chave is sent as @Chave (the per-account child
            // rows) or DBNull for all accounts. The category letter also picks the hint text and
            // the extra grid columns below.
            switch (objTipo)
            {
                case uscFluxo_Caixa_Detalhe_TreeList_Util.eTipoRow.TransrerenciasEntreContas:
                    strCategoria = "T"; nSinal = 0; bPorConta = false; strTitulo = "Transferências entre contas";
                    break;
                case uscFluxo_Caixa_Detalhe_TreeList_Util.eTipoRow.TransrerenciasEntreContas_Creditos:
                    strCategoria = "T"; nSinal = 1; bPorConta = false; strTitulo = "Transferências entre contas - créditos";
                    break;
                case uscFluxo_Caixa_Detalhe_TreeList_Util.eTipoRow.TransrerenciasEntreContas_Creditos_ContaBancaria:
                    strCategoria = "T"; nSinal = 1; bPorConta = true; strTitulo = "Transferências entre contas - créditos";
                    break;
                case uscFluxo_Caixa_Detalhe_TreeList_Util.eTipoRow.TransrerenciasEntreContas_Debitos:
                    strCategoria = "T"; nSinal = -1; bPorConta = false; strTitulo = "Transferências entre contas - débitos";
                    break;
                case uscFluxo_Caixa_Detalhe_TreeList_Util.eTipoRow.TransrerenciasEntreContas_Debitos_ContaBancaria:
                    strCategoria = "T"; nSinal = -1; bPorConta = true; strTitulo = "Transferências entre contas - débitos";
                    break;
                case uscFluxo_Caixa_Detalhe_TreeList_Util.eTipoRow.Diferencas_MovtoBancarioDireto:
                    strCategoria = "D"; nSinal = 0; bPorConta = false; strTitulo = "Movimento bancário sem título";
                    break;
                case uscFluxo_Caixa_Detalhe_TreeList_Util.eTipoRow.Diferencas_MovtoBancarioDireto_Creditos:
                    strCategoria = "D"; nSinal = 1; bPorConta = false; strTitulo = "Movimento bancário sem título - créditos";
                    break;
                case uscFluxo_Caixa_Detalhe_TreeList_Util.eTipoRow.Diferencas_MovtoBancarioDireto_Creditos_ContaBancaria:
                    strCategoria = "D"; nSinal = 1; bPorConta = true; strTitulo = "Movimento bancário sem título - créditos";
                    break;
                case uscFluxo_Caixa_Detalhe_TreeList_Util.eTipoRow.Diferencas_MovtoBancarioDireto_Debitos:
                    strCategoria = "D"; nSinal = -1; bPorConta = false; strTitulo = "Movimento bancário sem título - débitos";
                    break;
                case uscFluxo_Caixa_Detalhe_TreeList_Util.eTipoRow.Diferencas_MovtoBancarioDireto_Debitos_ContaBancaria:
                    strCategoria = "D"; nSinal = -1; bPorConta = true; strTitulo = "Movimento bancário sem título - débitos";
                    break;
                case uscFluxo_Caixa_Detalhe_TreeList_Util.eTipoRow.Diferencas_BaixaForaFiltro:
                    strCategoria = "F"; nSinal = 0; bPorConta = false; strTitulo = "Baixas fora dos filtros do processo";
                    break;
                case uscFluxo_Caixa_Detalhe_TreeList_Util.eTipoRow.Diferencas_BaixaForaFiltro_ContaBancaria:
                    strCategoria = "F"; nSinal = 0; bPorConta = true; strTitulo = "Baixas fora dos filtros do processo";
                    break;
                case uscFluxo_Caixa_Detalhe_TreeList_Util.eTipoRow.Diferencas_BaixaSemMovtoBancario:
                    strCategoria = "S"; nSinal = 0; bPorConta = false; strTitulo = "Baixas sem movimento bancário";
                    break;
                case uscFluxo_Caixa_Detalhe_TreeList_Util.eTipoRow.Diferencas_BaixaSemMovtoBancario_Ingressos:
                    strCategoria = "S"; nSinal = 1; bPorConta = false; strTitulo = "Baixas sem movimento bancário - ingressos";
                    break;
                case uscFluxo_Caixa_Detalhe_TreeList_Util.eTipoRow.Diferencas_BaixaSemMovtoBancario_Ingressos_ContaFluxo:
                    strCategoria = "S"; nSinal = 1; bPorConta = true; strTitulo = "Baixas sem movimento bancário - ingressos";
                    break;
                case uscFluxo_Caixa_Detalhe_TreeList_Util.eTipoRow.Diferencas_BaixaSemMovtoBancario_Desembolso:
                    strCategoria = "S"; nSinal = -1; bPorConta = false; strTitulo = "Baixas sem movimento bancário - desembolsos";
                    break;
                case uscFluxo_Caixa_Detalhe_TreeList_Util.eTipoRow.Diferencas_BaixaSemMovtoBancario_Desembolso_ContaFluxo:
                    strCategoria = "S"; nSinal = -1; bPorConta = true; strTitulo = "Baixas sem movimento bancário - desembolsos";
                    break;
                // These parent rows return true so a double-click on them does nothing, instead of
                // falling through to the source-data form.
                case uscFluxo_Caixa_Detalhe_TreeList_Util.eTipoRow.Diferencas:
                case uscFluxo_Caixa_Detalhe_TreeList_Util.eTipoRow.Diferencas_DataConciliacaoSaldo:
                    return true; // linhas-mae nao detalham
                // Any other row type returns false, so the caller opens frmFluxo_Caixa_Fonte_Dados
                // instead.
                default:
                    return false;
            }

            DateTime? dDataInicio = null;
            DateTime? dDataFim = null;
            bool bTotalCelula = false;

            // A realized data cell is limited to its own column's range.
            if (objMeta.Tipo == ColunaMetaDado.eTipo.Dados_Realizado)
            {
                Pegar_Recorte_Coluna(objMeta, out var dInicioCol, out var dFimCol);
                dDataInicio = dInicioCol;
                dDataFim = dFimCol;
            }
            else if (objMeta.Tipo == ColunaMetaDado.eTipo.SubTotal || objMeta.Tipo == ColunaMetaDado.eTipo.Total)
            {
                // totais de realizado: janela = periodo realizado do processo (da primeira a ultima coluna de realizado)
                bTotalCelula = true;
                // Takes the union of every realized column: the earliest start and the latest end.
                // With realized month columns for January and February, the window runs from
                // January 1 to the last day of February.
                foreach (DevExpress.XtraTreeList.Columns.TreeListColumn objColuna in treeList_Fluxo.Columns)
                {
                    var objMetaColuna = objColuna.Tag as ColunaMetaDado;
                    if (objMetaColuna == null || objMetaColuna.Tipo != ColunaMetaDado.eTipo.Dados_Realizado) continue;

                    Pegar_Recorte_Coluna(objMetaColuna, out var dInicioCol, out var dFimCol);
                    if (!dDataInicio.HasValue || dInicioCol < dDataInicio.Value) dDataInicio = dInicioCol;
                    if (!dDataFim.HasValue || dFimCol > dDataFim.Value) dDataFim = dFimCol;
                }
                // A process with no realized columns has no window to query, so the click ends
                // without a dialog.
                if (!dDataInicio.HasValue) return true; // nao ha realizado no processo
            }
            else
            {
                // Forecast, overdue and other column types return true, so neither this grid nor
                // the source-data form opens.
                return true; // demais colunas nao detalham
            }

            // le os movimentos e monta o grid da celula
            var objConexao = new ConexaoSqlClient(Logon.String_Conexao);
            DataTable objTabela;
            try
            {
                var objStoredProcedure = new CALTARIX.Stored_Procedure("sp_uscFluxo_Caixa_Detalhe_Diferencas_Movimentos");
                objStoredProcedure.Adicionar_Parametro("@flxcx_id", SqlDbType.Int, myFluxo_Caixa.ID, false);
                objStoredProcedure.Adicionar_Parametro("@Categoria", SqlDbType.Char, strCategoria, false);
                objStoredProcedure.Adicionar_Parametro("@Sinal", SqlDbType.SmallInt, nSinal, false);
                if (bPorConta)
                    objStoredProcedure.Adicionar_Parametro("@Chave", SqlDbType.VarChar, objNode["TAG_Chave"].ToString(), false);
                else
                    objStoredProcedure.Adicionar_Parametro("@Chave", SqlDbType.VarChar, DBNull.Value, false);

                if (dDataInicio.HasValue)
                {
                    objStoredProcedure.Adicionar_Parametro("@Data_Inicio", SqlDbType.DateTime, dDataInicio.Value.CALTARIX_Hora_Inicial(), false);
                    objStoredProcedure.Adicionar_Parametro("@Data_Fim", SqlDbType.DateTime, dDataFim.Value.CALTARIX_Hora_Final(), false);
                }
                else
                {
                    objStoredProcedure.Adicionar_Parametro("@Data_Inicio", SqlDbType.DateTime, DBNull.Value, false);
                    objStoredProcedure.Adicionar_Parametro("@Data_Fim", SqlDbType.DateTime, DBNull.Value, false);
                }

                objConexao.Carregar_Stored_Procedure(objStoredProcedure);
                // Only the first result table is used, and its column names must match the field
                // names added to the grid below.
                objTabela = objStoredProcedure.Retorno_DataSet.Tables[0];
            }
            finally
            {
                objConexao.Fechar();
            }

            // An empty result shows a warning and still returns true, so the source-data form is
            // not opened as a fallback.
            if (objTabela.Rows.Count == 0)
            {
                Mensagem.Exibir_Aviso("Não há movimentos nesta célula.", this.FindForm());
                return true;
            }

            // Total cells get a fixed phrase because their window spans all realized columns.
            // Otherwise a day column shows one date and a month column shows its first and last
            // day joined by " a ".
            var strPeriodo = bTotalCelula ? "período realizado do processo"
                : (dDataInicio.Value == dDataFim.Value ? dDataInicio.Value.ToString("dd/MM/yyyy") : string.Format("{0:dd/MM/yyyy} a {1:dd/MM/yyyy}", dDataInicio.Value, dDataFim.Value));

            string strDica;
            // The default branch covers category "T", the only letter not listed.
            switch (strCategoria)
            {
                case "S": strDica = "Baixas de títulos que entraram no movimento de títulos mas não passaram pelo banco. O valor vem com o sinal invertido, porque elas não mexem no saldo."; break;
                case "F": strDica = "Movimentos do banco de baixas que ficaram fora do movimento de títulos, porque o tipo de movimento financeiro ou a filial não foram escolhidos na geração do processo."; break;
                case "D": strDica = "Lançamentos conciliados direto no banco, sem título: tarifas, juros, pagamentos feitos na conta e transferências lançadas à mão."; break;
                default: strDica = "Transferências conciliadas entre as contas bancárias do processo."; break;
            }

            // The title combines the row title, the node's Descricao and the period text in the
            // form "title - description (period)".
            var objFrmGenerico = CALTARIXFormularios.CALTARIX_Pegar_Janela_GridView_Informativa(
                string.Format("{0} - {1} ({2})", strTitulo, objNode["Descricao"], strPeriodo),
                strDica,
                null);
            objFrmGenerico.CALTARIX_Adicionar_Coluna("Data", "Data", 85, "dd/MM/yyyy", DevExpress.Utils.FormatType.DateTime, false);
            // For category "S" the Conta and Descricao fields get the captions "Plano de Contas"
            // and "Cliente / Fornecedor" instead of the bank-account and history captions.
            objFrmGenerico.CALTARIX_Adicionar_Coluna("Conta", strCategoria == "S" ? "Plano de Contas" : "Conta Bancária", 240, "", DevExpress.Utils.FormatType.Numeric, false);
            objFrmGenerico.CALTARIX_Adicionar_Coluna("Documento", "Documento", 110, "", DevExpress.Utils.FormatType.Numeric, false);
            objFrmGenerico.CALTARIX_Adicionar_Coluna("Descricao", strCategoria == "S" ? "Cliente / Fornecedor" : "Histórico", 260, "", DevExpress.Utils.FormatType.Numeric, false);
            // colunas extras conforme a categoria
            if (strCategoria == "F") objFrmGenerico.CALTARIX_Adicionar_Coluna("Titulo", "Títulos da Baixa", 140, "", DevExpress.Utils.FormatType.Numeric, false);
            if (strCategoria == "F" || strCategoria == "S") objFrmGenerico.CALTARIX_Adicionar_Coluna("Tipo_Movimento", "Tipo de Movimento", 160, "", DevExpress.Utils.FormatType.Numeric, false);
            // Valor is the only column added with the last argument set to true.
            objFrmGenerico.CALTARIX_Adicionar_Coluna("Valor", "Valor", 110, "N2", DevExpress.Utils.FormatType.Numeric, true);
            objFrmGenerico.CALTARIX_Carregar(objTabela);
            objFrmGenerico.Size = new System.Drawing.Size(1150, 560);
            objFrmGenerico.ShowDialog(this.FindForm());
            // The form is disposed once its modal dialog closes. Returning true tells the
            // double-click handler the click was handled.
            objFrmGenerico.Dispose();
            return true;
        }

        /// <summary>
        /// Runs for every painted cell. Every cell gets a vertical gradient mode. Parent rows are
        /// bold, with bold italic for the PV and PC forecast groups. On leaf rows, the PV client
        /// and PC supplier rows are italic, and subtotal, overdue and total cells are emphasised.
        /// </summary>
        void TreeList_Fluxo_NodeCellStyle(object sender, DevExpress.XtraTreeList.GetCustomNodeCellStyleEventArgs e)
        {
            e.Appearance.GradientMode = LinearGradientMode.Vertical;

            var objTipoRow = (uscFluxo_Caixa_Detalhe_TreeList_Util.eTipoRow)Convert.ToInt32(e.Node["Tipo"]);

            // Parent nodes are styled the same in every column, including Descricao.
            if( e.Node.HasChildren )
            {
                if (objTipoRow == uscFluxo_Caixa_Detalhe_TreeList_Util.eTipoRow.MovimentoTitulos_Ingressos_PV_Previsto)
                {
                    e.Appearance.Font = Pegar_Fonte(e.Appearance.Font, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic);
                }
                else if (objTipoRow == uscFluxo_Caixa_Detalhe_TreeList_Util.eTipoRow.MovimentoTitulos_Desembolsos_PC_Previsto)
                {
                    e.Appearance.Font = Pegar_Fonte(e.Appearance.Font, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic);
                }
                else
                {
                    e.Appearance.Font = Pegar_Fonte(e.Appearance.Font, System.Drawing.FontStyle.Bold);
                }
            }else
            {
                if (objTipoRow == uscFluxo_Caixa_Detalhe_TreeList_Util.eTipoRow.MovimentoTitulos_Ingressos_PV_Previsto_Cliente)
                {
                    e.Appearance.Font = Pegar_Fonte(e.Appearance.Font, System.Drawing.FontStyle.Italic);
                }
                else if (objTipoRow == uscFluxo_Caixa_Detalhe_TreeList_Util.eTipoRow.MovimentoTitulos_Desembolsos_PC_Previsto_Fornecedor)
                {
                    e.Appearance.Font = Pegar_Fonte(e.Appearance.Font, System.Drawing.FontStyle.Italic);
                }

                // On leaf rows the Descricao column keeps the italic or default font and is never
                // bolded.
                if (e.Column.FieldName != "Descricao")
                {
                    // Columns without a Tag, which are the designer columns, keep the leaf font.
                    if (e.Column.Tag != null)
                    {
                        var objMeta = e.Column.Tag as ColunaMetaDado;

                        // Bold|Italic is passed explicitly for the client and supplier rows
                        // because Pegar_Fonte replaces the style. Asking for Bold alone would drop
                        // the italic set just above.
                        if (objMeta.Tipo == ColunaMetaDado.eTipo.SubTotal)
                        {
                            if (objTipoRow == uscFluxo_Caixa_Detalhe_TreeList_Util.eTipoRow.MovimentoTitulos_Ingressos_PV_Previsto_Cliente)
                            {
                                e.Appearance.Font = Pegar_Fonte(e.Appearance.Font, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic);
                            }
                            else if (objTipoRow == uscFluxo_Caixa_Detalhe_TreeList_Util.eTipoRow.MovimentoTitulos_Desembolsos_PC_Previsto_Fornecedor)
                            {
                                e.Appearance.Font = Pegar_Fonte(e.Appearance.Font, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic);
                            }
                            else
                            {
                                e.Appearance.Font = Pegar_Fonte(e.Appearance.Font, System.Drawing.FontStyle.Bold);
                            }
                        }
                        else if (objMeta.Tipo == ColunaMetaDado.eTipo.Dados_Vencidos)
                        {
                            if (objTipoRow == uscFluxo_Caixa_Detalhe_TreeList_Util.eTipoRow.MovimentoTitulos_Ingressos_PV_Previsto_Cliente)
                            {
                                e.Appearance.Font = Pegar_Fonte(e.Appearance.Font, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic);
                            }
                            else if (objTipoRow == uscFluxo_Caixa_Detalhe_TreeList_Util.eTipoRow.MovimentoTitulos_Desembolsos_PC_Previsto_Fornecedor)
                            {
                                e.Appearance.Font = Pegar_Fonte(e.Appearance.Font, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic);
                            }
                            else
                            {
                                e.Appearance.Font = Pegar_Fonte(e.Appearance.Font, System.Drawing.FontStyle.Bold);
                            }
                        }
                        else if (objMeta.Tipo == ColunaMetaDado.eTipo.Total)
                        {
                            if (objTipoRow == uscFluxo_Caixa_Detalhe_TreeList_Util.eTipoRow.MovimentoTitulos_Ingressos_PV_Previsto_Cliente)
                            {
                                e.Appearance.Font = Pegar_Fonte(e.Appearance.Font, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic);
                            }
                            else if (objTipoRow == uscFluxo_Caixa_Detalhe_TreeList_Util.eTipoRow.MovimentoTitulos_Desembolsos_PC_Previsto_Fornecedor)
                            {
                                e.Appearance.Font = Pegar_Fonte(e.Appearance.Font, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic);
                            }
                            else
                            {
                                e.Appearance.Font = Pegar_Fonte(e.Appearance.Font, System.Drawing.FontStyle.Bold);
                            }
                        }
                    }
                }
            }
        }

        void Inicializar_Componentes()
        {
            // The helper is bound to the same tree list and process that Carregar later fills.
            myUtil = new uscFluxo_Caixa_Detalhe_TreeList_Util(treeList_Fluxo, myFluxo_Caixa);

            barButtonItem_Atualizar.ImageOptions.Image = CALTARIX.Resources.Icones_16.Atualizar;
            barButtonItem_Atualizar.ImageOptions.LargeImage = CALTARIX.Resources.Icones_32.Atualizar;

            // The grid is read-only, with filtering and the filter editor enabled. The Matches
            // filter mode is applied to the tree.
            treeList_Fluxo.OptionsBehavior.Editable = false;
            treeList_Fluxo.OptionsBehavior.EnableFiltering = true;
            treeList_Fluxo.OptionsFilter.AllowFilterEditor = true;
            treeList_Fluxo.OptionsFilter.FilterMode = DevExpress.XtraTreeList.FilterMode.Matches;
            treeList_Fluxo.OptionsView.AutoWidth = false;
            treeList_Fluxo.OptionsView.ShowVertLines = true;
            treeList_Fluxo.OptionsView.ShowHorzLines = false;
            treeList_Fluxo.OptionsView.ShowIndicator = false;

            // Overrides the designer width of 367 with 250 and keeps the description column pinned
            // to the left while the period columns scroll.
            treeList_Fluxo.Columns["Descricao"].Width = 250;
            treeList_Fluxo.Columns["Descricao"].Fixed = DevExpress.XtraTreeList.Columns.FixedStyle.Left;

            treeList_Fluxo.BestFitColumns();

            // The options bar is bound to this tree list and shows only the expand, collapse,
            // export and print buttons.
            caltarixOpcoesGridView.CALTARIX_TreeList_Controlado = treeList_Fluxo;
            caltarixOpcoesGridView.CALTARIX_Exibir_Botao_Colunas = false;
            caltarixOpcoesGridView.CALTARIX_Exibir_Botao_Desmarcar = false;
            caltarixOpcoesGridView.CALTARIX_Exibir_Botao_Editar = false;
            caltarixOpcoesGridView.CALTARIX_Exibir_Botao_Expandir = true;
            caltarixOpcoesGridView.CALTARIX_Exibir_Botao_Exportar = true;
            caltarixOpcoesGridView.CALTARIX_Exibir_Botao_Imprimir = true;
            caltarixOpcoesGridView.CALTARIX_Exibir_Botao_Marcar = false;
            caltarixOpcoesGridView.CALTARIX_Exibir_Botao_Processar = false;
            caltarixOpcoesGridView.CALTARIX_Exibir_Botao_Recolher = true;

            // The designer leaves checkEdit_Cores unchecked, so this first call starts with every
            // colour rule disabled.
            Aplicar_Esquema_Cores();

            // Replaces the designer placeholder with the process's Data_Criacao in the current
            // culture's short date format.
            labelControl_Data_Corte.Text = myFluxo_Caixa.Data_Criacao.ToString("d");
        }

        /// <summary>
        /// Enables or disables all 18 designer rules together. Each string must match a rule Name
        /// set in the designer, so renaming a rule there means changing it here too.
        /// </summary>
        void Aplicar_Esquema_Cores()
        {
            treeList_Fluxo.CALTARIX_Trabalho_Iniciar();

            treeList_Fluxo.FormatRules["Format_Caixa_Inicial"].Enabled = checkEdit_Cores.Checked;
            treeList_Fluxo.FormatRules["Format_Caixa_Inicial_Conta"].Enabled = checkEdit_Cores.Checked;
            treeList_Fluxo.FormatRules["Format_Caixa_Inicial_Conta_Previsto"].Enabled = checkEdit_Cores.Checked;
            treeList_Fluxo.FormatRules["Format_Titulos"].Enabled = checkEdit_Cores.Checked;
            treeList_Fluxo.FormatRules["Format_Cor_Ingressos"].Enabled = checkEdit_Cores.Checked;
            treeList_Fluxo.FormatRules["Format_Cor_Ingressos_Grupo"].Enabled = checkEdit_Cores.Checked;
            treeList_Fluxo.FormatRules["Format_Cor_Ingressos_Conta"].Enabled = checkEdit_Cores.Checked;
            treeList_Fluxo.FormatRules["Format_Cor_Desembolsos"].Enabled = checkEdit_Cores.Checked;
            treeList_Fluxo.FormatRules["Format_Cor_Desembolsos_Grupo"].Enabled = checkEdit_Cores.Checked;
            treeList_Fluxo.FormatRules["Format_Cor_Desembolsos_Conta"].Enabled = checkEdit_Cores.Checked;
            treeList_Fluxo.FormatRules["Format_Caixa_Final"].Enabled = checkEdit_Cores.Checked;
            treeList_Fluxo.FormatRules["Format_Caixa_Final_Conta"].Enabled = checkEdit_Cores.Checked;
            treeList_Fluxo.FormatRules["Format_Caixa_Final_Conta_Previsto"].Enabled = checkEdit_Cores.Checked;
            treeList_Fluxo.FormatRules["Format_Cor_Previsto_PV"].Enabled = checkEdit_Cores.Checked;
            treeList_Fluxo.FormatRules["Format_Cor_Previsto_PV_Cliente"].Enabled = checkEdit_Cores.Checked;
            treeList_Fluxo.FormatRules["Format_Cor_Previsto_PC"].Enabled = checkEdit_Cores.Checked;
            treeList_Fluxo.FormatRules["Format_Cor_Previsto_PC_Fornecedor"].Enabled = checkEdit_Cores.Checked;
            treeList_Fluxo.FormatRules["Format_Cor_Duplicatas_Descontadas"].Enabled = checkEdit_Cores.Checked;
            treeList_Fluxo.CALTARIX_Trabalho_Descansar();
        }

        /// <summary>
        /// The order is fixed: the helper is cleared, then the row sections and columns are built,
        /// then data is loaded and totalled, and then the panel is rebuilt, all on one connection.
        /// The tree is hidden while it is rebuilt and shown again before the connection is closed.
        /// </summary>
        public void Carregar()
        {
            ConexaoSqlClient objConexao = new ConexaoSqlClient(Logon.String_Conexao);
            treeList_Fluxo.Visible = false;
            myUtil.Limpar();
            Carregar_Estrutura(objConexao);
            Carregar_Dados( objConexao);
            Atualizar_Painel(objConexao);
            treeList_Fluxo.Visible = true;
            objConexao.Fechar();
        }

        /// <summary>
        /// Builds HTML lines for labelControl_Vencidos, which has AllowHtmlString set, joined with
        /// &lt;br&gt;. When no line has text, the layout item is hidden.
        /// </summary>
        void Atualizar_Painel(ConexaoSqlClient objConexao)
        {
            var objLinhas = new List<string>();

            // Aviso de que os filtros do processo estao desatualizados
            var strDesatualizado = uscFluxo_Caixa_Detalhe_TreeList_Util.Montar_Texto_Painel_Desatualizado(objConexao, myFluxo_Caixa);
            // The outdated-filters notice is added only when the helper returns non-empty text.
            if (!string.IsNullOrEmpty(strDesatualizado)) objLinhas.Add(strDesatualizado);

            // Aviso de que o plano da visao semanal/trimestral pode ter pontas parciais, com a data junto do rotulo da coluna
            if (myTipoQuebra == eTipoQuebra.Semanal)
                objLinhas.Add("<b>Visão semanal</b> — semanas de segunda a domingo; as das pontas do período e a da data de corte podem ser parciais (datas no título da coluna).");
            else if (myTipoQuebra == eTipoQuebra.Trimestral)
                objLinhas.Add("<b>Visão trimestral</b> — trimestres civis (jan-mar, abr-jun, jul-set e out-dez); os das pontas do período e o da data de corte podem ser parciais, com as datas no título da coluna.");

            // Diferencas: processos antigos nao guardam a decomposicao - avisa que precisa regerar pra ver a diferenca separada por origem
            if (myUtil.Tem_Secao_Diferencas && !myUtil.Diferencas_Detalhadas)
                objLinhas.Add("<b>Diferenças não detalhadas</b> — este processo foi gerado antes do detalhamento do movimento bancário sem título e das baixas fora dos filtros. Gere um novo processo para ver a diferença separada por origem.");

            // Painel dos vencidos na data de corte
            decimal dValorTotal, dValorSemDataVencimento;
            // When Pegar_Vencidos returns false, no overdue line is added at all.
            if (myUtil.Pegar_Vencidos(out dValorTotal, out dValorSemDataVencimento))
            {
                var strVencidos = uscFluxo_Caixa_Detalhe_TreeList_Util.Montar_Texto_Painel_Vencidos(myFluxo_Caixa, dValorTotal, dValorSemDataVencimento);
                if (!string.IsNullOrEmpty(strVencidos))
                {
                    objLinhas.Add(strVencidos);
                    // This blank entry is dropped from the joined text but still counted for the
                    // height below, which leaves extra room under the overdue line.
                    objLinhas.Add(string.Empty);
                }
            }

            // Empty entries are filtered here so no blank <br> lines are emitted.
            var strTextoPainel = string.Join("<br>", objLinhas.Where(x => !string.IsNullOrEmpty(x)));

            labelControl_Vencidos.Text = strTextoPainel;
            layoutControlItem4.Visibility = (string.IsNullOrEmpty(strTextoPainel) ? DevExpress.XtraLayout.Utils.LayoutVisibility.Never : DevExpress.XtraLayout.Utils.LayoutVisibility.Always);
            if (!string.IsNullOrEmpty(strTextoPainel))
            {
                // The height is 20 pixels per list entry, including the blank one. The outdated
                // notice, the weekly note, the overdue text and its blank entry give 4 entries and
                // 80 pixels for 3 visible lines.
                layoutControlItem4.MinSize = new System.Drawing.Size(5, (20 * objLinhas.Count));
                layoutControlItem4.MaxSize = new System.Drawing.Size(0, (20 * objLinhas.Count));
            }
        }

        void Carregar_Estrutura(ConexaoSqlClient objConexao)
        {
            // BeginUpdate and EndUpdate bracket the whole build, so rows and columns are laid out
            // once at the end.
            treeList_Fluxo.BeginUpdate();

            // Row sections are generated in display order: initial cash position, title movements,
            // transfers and differences, final cash position, then discounted duplicates.
            myUtil.Gerar_Linha_Posicao_Caixa_Inicial(objConexao);

            myUtil.Gerar_Linha_Movimentos_Titulos(objConexao);

            // Forecast-only processes have no transfer or difference rows, so Detalhar_Diferenca
            // never sees those row types for them.
            if ((clsFluxo_Caixa.eModo)myFluxo_Caixa.Modo != clsFluxo_Caixa.eModo.Previsto)
                myUtil.Gerar_Linha_Transferencias_e_Diferencas(objConexao);

            myUtil.Gerar_Linha_Posicao_Caixa_Final(objConexao);

            myUtil.Gerar_Linha_Duplicatas_Descontadas(objConexao);

            if (myTipoQuebra == eTipoQuebra.Mensal)
            {
                // In Ambos mode the realized columns are created before the forecast ones, which
                // fixes their left-to-right order. Every Criar_Colunas_* call gets Data_Criacao as
                // the cut-off date between the two.
                if ((clsFluxo_Caixa.eModo)myFluxo_Caixa.Modo == clsFluxo_Caixa.eModo.Ambos)
                {
                    myUtil.Criar_Colunas_Meses_Realizado(myFluxo_Caixa.Periodo_Inicio, myFluxo_Caixa.Periodo_Fim, myFluxo_Caixa.Data_Criacao);
                    myUtil.Criar_Colunas_Meses_Previsto(myFluxo_Caixa.Periodo_Inicio, myFluxo_Caixa.Periodo_Fim, myFluxo_Caixa.Data_Criacao);
                }
                else if ((clsFluxo_Caixa.eModo)myFluxo_Caixa.Modo == clsFluxo_Caixa.eModo.Previsto)
                {
                    myUtil.Criar_Colunas_Meses_Previsto(myFluxo_Caixa.Periodo_Inicio, myFluxo_Caixa.Periodo_Fim, myFluxo_Caixa.Data_Criacao);
                }
                else if ((clsFluxo_Caixa.eModo)myFluxo_Caixa.Modo == clsFluxo_Caixa.eModo.Realizado)
                {
                    myUtil.Criar_Colunas_Meses_Realizado(myFluxo_Caixa.Periodo_Inicio, myFluxo_Caixa.Periodo_Fim, myFluxo_Caixa.Data_Criacao);
                }
            }
            else if (myTipoQuebra == eTipoQuebra.Diario)
            {
                if ((clsFluxo_Caixa.eModo)myFluxo_Caixa.Modo == clsFluxo_Caixa.eModo.Ambos)
                {
                    myUtil.Criar_Colunas_Dias_Realizado(myFluxo_Caixa.Periodo_Inicio, myFluxo_Caixa.Periodo_Fim, myFluxo_Caixa.Data_Criacao);
                    myUtil.Criar_Colunas_Dias_Previsto(myFluxo_Caixa.Periodo_Inicio, myFluxo_Caixa.Periodo_Fim, myFluxo_Caixa.Data_Criacao);
                }
                else if ((clsFluxo_Caixa.eModo)myFluxo_Caixa.Modo == clsFluxo_Caixa.eModo.Previsto)
                {
                    myUtil.Criar_Colunas_Dias_Previsto(myFluxo_Caixa.Periodo_Inicio, myFluxo_Caixa.Periodo_Fim, myFluxo_Caixa.Data_Criacao);
                }
                else if ((clsFluxo_Caixa.eModo)myFluxo_Caixa.Modo == clsFluxo_Caixa.eModo.Realizado)
                {
                    myUtil.Criar_Colunas_Dias_Realizado(myFluxo_Caixa.Periodo_Inicio, myFluxo_Caixa.Periodo_Fim, myFluxo_Caixa.Data_Criacao);
                }
            }
            else if (myTipoQuebra == eTipoQuebra.Semanal)
            {
                if ((clsFluxo_Caixa.eModo)myFluxo_Caixa.Modo == clsFluxo_Caixa.eModo.Ambos)
                {
                    myUtil.Criar_Colunas_Semanas_Realizado(myFluxo_Caixa.Periodo_Inicio, myFluxo_Caixa.Periodo_Fim, myFluxo_Caixa.Data_Criacao);
                    myUtil.Criar_Colunas_Semanas_Previsto(myFluxo_Caixa.Periodo_Inicio, myFluxo_Caixa.Periodo_Fim, myFluxo_Caixa.Data_Criacao);
                }
                else if ((clsFluxo_Caixa.eModo)myFluxo_Caixa.Modo == clsFluxo_Caixa.eModo.Previsto)
                {
                    myUtil.Criar_Colunas_Semanas_Previsto(myFluxo_Caixa.Periodo_Inicio, myFluxo_Caixa.Periodo_Fim, myFluxo_Caixa.Data_Criacao);
                }
                else if ((clsFluxo_Caixa.eModo)myFluxo_Caixa.Modo == clsFluxo_Caixa.eModo.Realizado)
                {
                    myUtil.Criar_Colunas_Semanas_Realizado(myFluxo_Caixa.Periodo_Inicio, myFluxo_Caixa.Periodo_Fim, myFluxo_Caixa.Data_Criacao);
                }
            }
            else if (myTipoQuebra == eTipoQuebra.Trimestral)
            {
                if ((clsFluxo_Caixa.eModo)myFluxo_Caixa.Modo == clsFluxo_Caixa.eModo.Ambos)
                {
                    myUtil.Criar_Colunas_Trimestres_Realizado(myFluxo_Caixa.Periodo_Inicio, myFluxo_Caixa.Periodo_Fim, myFluxo_Caixa.Data_Criacao);
                    myUtil.Criar_Colunas_Trimestres_Previsto(myFluxo_Caixa.Periodo_Inicio, myFluxo_Caixa.Periodo_Fim, myFluxo_Caixa.Data_Criacao);
                }
                else if ((clsFluxo_Caixa.eModo)myFluxo_Caixa.Modo == clsFluxo_Caixa.eModo.Previsto)
                {
                    myUtil.Criar_Colunas_Trimestres_Previsto(myFluxo_Caixa.Periodo_Inicio, myFluxo_Caixa.Periodo_Fim, myFluxo_Caixa.Data_Criacao);
                }
                else if ((clsFluxo_Caixa.eModo)myFluxo_Caixa.Modo == clsFluxo_Caixa.eModo.Realizado)
                {
                    myUtil.Criar_Colunas_Trimestres_Realizado(myFluxo_Caixa.Periodo_Inicio, myFluxo_Caixa.Periodo_Fim, myFluxo_Caixa.Data_Criacao);
                }
            }

            // Subtotal and overdue columns exist only when the process has forecast columns. The
            // total column is added in every mode and ends up last.
            if ((clsFluxo_Caixa.eModo)myFluxo_Caixa.Modo == clsFluxo_Caixa.eModo.Ambos ||
                (clsFluxo_Caixa.eModo)myFluxo_Caixa.Modo == clsFluxo_Caixa.eModo.Previsto)
            {
                myUtil.Criar_Coluna_Subtotal_e_Vencidos();
            }

            myUtil.Criar_Coluna_Total();

            treeList_Fluxo.EndUpdate();
        }

        void Carregar_Dados(ConexaoSqlClient objConexao)
        {
            // Semanal and Trimestral use the same interval-based loader, since their column ranges
            // come from Data to Data_Fim.
            if (myTipoQuebra == eTipoQuebra.Mensal)
            {
                myUtil.Carregar_Dados_Mensal(objConexao);
            }
            else if (myTipoQuebra == eTipoQuebra.Diario)
            {
                myUtil.Carregar_Dados_Diario(objConexao);
            }
            else if (myTipoQuebra == eTipoQuebra.Semanal || myTipoQuebra == eTipoQuebra.Trimestral)
            {
                myUtil.Carregar_Dados_Por_Intervalo(objConexao);
            }

            // Differences are loaded after the period values and before any totals, so the row
            // totals include them.
            myUtil.Carregar_Dados_Diferencas();

            // Per-row totals come before empty cells are zeroed and before group totals, and the
            // group totals run last. Reordering these calls changes what each step reads.
            myUtil.Totalizar_Linhas();

            myUtil.Zerar_Campos_Vazios();

            myUtil.Totalizar_Grupos();
        }
    }
}
