/*
 * Shows a period's sales invoices in the upper grid and, for the focused invoice, its items,
 * receivables and exchanges in three tabbed grids below. A caller stores the filter with
 * Definir_Filtro and then binds the invoice table with Exibir. Each focus change reloads the
 * detail from the database through Movimentos_Caixa, except while myCarregando is set during a
 * rebind. The Redefinir button runs a prepare, confirm, receive, apply sequence through
 * Redefinir_Caixa and raises Nota_Redefinida only when it succeeds. The sales report menu is built
 * on Load, and its print handler generates report data from the stored filter.
 */
using CALTARIX;
using CALTARIX.Exceptions;
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using BriveVan.Negocios.Faturamento.Caixa;

using BriveVan.Componentes.CALTARIXCustomRPT;
using BriveVan.Componentes.Extensoes;
using BriveVan.Negocios.Faturamento.Relatorios;

namespace BriveVan.Faturamento.Caixa.Movimentos
{
    public partial class uscMovimentos_Caixa_Faturamento : DevExpress.XtraEditors.XtraUserControl
    {
        #region [EVENTOS]

        /// <summary>
        /// Raised only at the end of Redefinir, after a successful apply and after the connection
        /// is closed; cancelling or any error raises nothing.
        /// </summary>
        public event EventHandler Nota_Redefinida;

        #endregion [EVENTOS]

        #region [ATRIBUTOS]

        /// <summary>
        /// Filter state written by Definir_Filtro. MinValue and an empty string mean "not set yet",
        /// and Preparar_Relatorio_Vendas refuses to run while the start date or branch still holds
        /// them.
        /// </summary>
        private string myFiltro_Filial = string.Empty;
        private DateTime myFiltro_Inicial = DateTime.MinValue;
        private DateTime myFiltro_Final = DateTime.MinValue;
        /// <summary>
        /// Empty means no single cash opening was chosen, and Redefinir stops with a warning in
        /// that case.
        /// </summary>
        private string myAbertura_Pkey = string.Empty;
        /// <summary>
        /// Set while Exibir rebinds the invoice grid, so focus changes during binding do not each
        /// trigger a database load; Exibir loads the detail once itself afterwards.
        /// </summary>
        private bool myCarregando;
        /// <summary>
        /// Created on the first Load; a non-null value marks the menu as already built.
        /// </summary>
        private CALTARIXCustomRPT myCustomRPT_Vendas;

        #endregion [ATRIBUTOS]

        #region [CONSTRUTORES]

        public uscMovimentos_Caixa_Faturamento()
        {
            // Must run before the lines below, because they use the designer fields.
            this.InitializeComponent();
            this.Inicializar_Componentes();

            gridView_Notas.FocusedRowChanged += (s, e) => { if (!myCarregando) { Carregar_Detalhe(); } };
            gridView_Notas.DoubleClick += (s, e) => { Detalhar_Nota(gridView_Notas.GetFocusedDataRow()); };
            gridView_Trocas.DoubleClick += (s, e) => { Detalhar_Nota(gridView_Trocas.GetFocusedDataRow()); };
            gridView_Duplicatas.DoubleClick += (s, e) => { Detalhar_Titulo(); };
            simpleButton_Redefinir.Click += (s, e) => { Redefinir(); };

            // Hidden until Carregar_Relatorios_Vendas finds a report model.
            layoutControlItem_Relatorios_Vendas.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;

            this.Load += (s, e) => { Carregar_Relatorios_Vendas(); };
        }

        #endregion [CONSTRUTORES]

        #region [MÉTODOS]

        /// <summary>
        /// Dates are cut to midnight. A null or blank-padded key is normalised, so a null key
        /// becomes empty and blocks Redefinir.
        /// </summary>
        public void Definir_Filtro(String sFilial, DateTime dData_Inicial, DateTime dData_Final, String sCade_Pkey)
        {
            myAbertura_Pkey = (sCade_Pkey ?? String.Empty).Trim();
            myFiltro_Filial = sFilial;
            myFiltro_Inicial = dData_Inicial.Date;
            myFiltro_Final = dData_Final.Date;
        }

        private void Carregar_Relatorios_Vendas()
        {
            // Makes repeated Load calls no-ops.
            if (myCustomRPT_Vendas != null) { return; }

            this.dropDownButton_Relatorios_Vendas.ImageOptions.Image = CALTARIX.Resources.Icones_16.Imprimir;
            this.myCustomRPT_Vendas = new CALTARIXCustomRPT();
            this.myCustomRPT_Vendas.CALTARIX_Imprimir_Modo_SingleKey += (s, e) => { Preparar_Relatorio_Vendas(e); };

            try
            {
                // The menu is keyed by this control's full type name. If no model exists,
                // Possui_Modelo is false and the button stays hidden. On an error the object stays
                // assigned, so a later Load does not retry.
                this.myCustomRPT_Vendas.Carregar_PopupMenu(this.dropDownButton_Relatorios_Vendas, typeof(uscMovimentos_Caixa_Faturamento).FullName, "Relatórios de Vendas", true);

                if (this.myCustomRPT_Vendas.Possui_Modelo) { this.layoutControlItem_Relatorios_Vendas.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always; }
            }
            catch (Exception e)
            {
                Util.Erros.Processar_Erro(e);
            }
        }

        /// <summary>
        /// Print handler for the report menu. Only the success path at the end sets e.Cancelar to
        /// false; every early return leaves it untouched.
        /// </summary>
        private void Preparar_Relatorio_Vendas(CALTARIXCustomRPT.CALTARIXImprimirEventArgs e)
        {
            // Clears any busy indicator before the warning or question dialogs below.
            Util.Trabalho.Descansar();

            if (myFiltro_Inicial == DateTime.MinValue || myFiltro_Filial == String.Empty)
            {
                Util.Mensagem.Exibir_Aviso("Atualize a tela antes de gerar o relatório.");
                return;
            }

            // Yes keeps the stored branch; No passes an empty string as the branch filter to both
            // Gerar and Formula_Selecao.
            string sFiltro_Filial = Util.Mensagem.Exibir_Pergunta_Sim_Nao("Deseja gerar apenas da filial selecionada? (Não = todas as filiais)") == DialogResult.Yes ? myFiltro_Filial : String.Empty;

            Util.Trabalho.Iniciar();

            Guid objGerar_Grupo = Guid.Empty;
            Exception objErro = null;

            try
            {
                // Gerar can either return an error or throw one; both paths end in objErro. The
                // group id it outputs is later passed to Formula_Selecao together with the same
                // dates and branch.
                objErro = Relatorio_Vendas_Rebate.Gerar(myFiltro_Inicial, myFiltro_Final, sFiltro_Filial, false, out objGerar_Grupo);
            }
            catch (Exception ex)
            {
                objGerar_Grupo = Guid.Empty;
                objErro = ex;
            }

            if (objErro != null)
            {
                Util.Trabalho.Descansar();
                Util.Erros.Processar_Erro(objErro);
                return;
            }

            e.SelectionFormula = Relatorio_Vendas_Rebate.Formula_Selecao(myFiltro_Inicial, myFiltro_Final, sFiltro_Filial, objGerar_Grupo);
            e.caltarixCrystalReports.CALTARIX_Adicionar_Formula("f_periodo", Relatorio_Vendas_Rebate.Formula_Periodo(myFiltro_Inicial, myFiltro_Final));
            e.Cancelar = false;
        }

        /// <summary>
        /// The three detail grids get read-only settings without filtering. The same attribute
        /// object is then changed to enable auto filter and column filtering for the invoice grid
        /// only, so those two changes must stay after the first three calls.
        /// </summary>
        private void Inicializar_Componentes()
        {
            ExtGridView.GridView_Atributos objAtributos = new ExtGridView.GridView_Atributos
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
                Exibir_Foco_Na_Selecao = true,
                Exibir_Painel_Busca = false,
                Permitir_Filtrar_Coluna = false
            };

            ExtGridView.CALTARIX_Ajustar_UI(gridView_Itens, objAtributos);
            ExtGridView.CALTARIX_Ajustar_UI(gridView_Duplicatas, objAtributos);
            ExtGridView.CALTARIX_Ajustar_UI(gridView_Trocas, objAtributos);

            objAtributos.Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.True;
            objAtributos.Permitir_Filtrar_Coluna = true;
            ExtGridView.CALTARIX_Ajustar_UI(gridView_Notas, objAtributos);
        }

        /// <summary>
        /// A null table is accepted and hides Total Rebatido. Otherwise every row must have a
        /// GridCol_Possui_Rebate value convertible to int; any row equal to 1 shows the column at
        /// index 6.
        /// </summary>
        public void Exibir(DataTable dtNotas)
        {
            this.myCarregando = true;

            try
            {
                gridControl_Notas.DataSource = dtNotas;

                bool bPossui_Rebate = dtNotas != null && dtNotas.AsEnumerable().Any(dr => Convert.ToInt32(dr["GridCol_Possui_Rebate"]) == 1);

                this.Exibir_Coluna(this.gridColumn_Notas_Total_Rebatido, bPossui_Rebate, 6);
            }
            finally
            {
                this.myCarregando = false;
            }

            // Runs after the flag is cleared and loads the detail once for the focused row; an
            // empty table leaves no focused row, so the detail grids are cleared.
            Carregar_Detalhe();
        }

        private void Exibir_Coluna(DevExpress.XtraGrid.Columns.GridColumn objColuna, bool bVisivel, int iPosicao)
        {
            // VisibleIndex is set again each time, so a hidden column comes back at the same
            // position.
            if (bVisivel) { objColuna.Visible = true; objColuna.VisibleIndex = iPosicao; }
            else { objColuna.Visible = false; }
        }

        /// <summary>
        /// Opens a new connection on every call and closes it in finally, but only if it is still
        /// open.
        /// </summary>
        private void Carregar_Detalhe()
        {
            DataRow drNota = gridView_Notas.GetFocusedDataRow();

            if (drNota == null)
            {
                this.Exibir_Detalhe(null);
                return;
            }

            Movimentos_Caixa.Nota_Detalhe objDetalhe = null;
            Exception objErro = null;

            Util.Trabalho.Iniciar();

            ConexaoSqlClient objConn = null;

            try
            {
                objConn = new ConexaoSqlClient(Util.Logon.String_Conexao);
                // Uses the trimmed GridCol_Pkey of the focused invoice.
                objErro = new Movimentos_Caixa(Util.Sessao.Sessao_Atual, objConn).Carregar_Nota_Detalhe(drNota["GridCol_Pkey"].ToString().Trim(), out objDetalhe);
            }
            catch (Exception ex)
            {
                objErro = ex;
            }
            finally
            {
                if (objConn != null && objConn.Estado_Conexao == ConnectionState.Open) { objConn.Fechar(); }
                Util.Trabalho.Descansar();
            }

            if (objErro != null)
            {
                // Clears the detail first, so after an error the tabs never show the previous
                // invoice's data.
                this.Exibir_Detalhe(null);
                Util.Erros.Processar_Erro(objErro);
                return;
            }

            this.Exibir_Detalhe(objDetalhe);
        }

        /// <summary>
        /// A null detail clears all three grids. The rebate columns appear if any receivable has a
        /// non-zero percentage, for example rows with 0 and 2.5 show them. The exchange tab caption
        /// carries the row count, for example 3 rows give "Devolução / Troca (3)".
        /// </summary>
        private void Exibir_Detalhe(Movimentos_Caixa.Nota_Detalhe objDetalhe)
        {
            gridControl_Itens.DataSource = objDetalhe?.Itens;
            gridControl_Duplicatas.DataSource = objDetalhe?.Duplicatas;
            gridControl_Trocas.DataSource = objDetalhe?.Trocas;

            bool bPossui_Rebate = objDetalhe != null && objDetalhe.Duplicatas.AsEnumerable().Any(dr => Convert.ToDecimal(dr["GridCol_Rebate_Percentual"]) != 0M);

            this.Exibir_Coluna(gridColumn_Duplicatas_Rebate_Percentual, bPossui_Rebate, 3);
            this.Exibir_Coluna(gridColumn_Duplicatas_Rebate_Valor, bPossui_Rebate, 4);

            int iQtd_Trocas = objDetalhe == null ? 0 : objDetalhe.Trocas.Rows.Count;
            this.layoutControlGroup_Trocas.Text = iQtd_Trocas == 0 ? "Devolução / Troca" : String.Format("Devolução / Troca ({0})", iQtd_Trocas);
        }

        /// <summary>
        /// Shared by the invoice and exchange grids, so both row sets need a GridCol_ID convertible
        /// to int.
        /// </summary>
        private void Detalhar_Nota(DataRow drNota)
        {
            if (drNota == null) { return; }

            Exception ex = Util.Navegacao_Rapida.Detalhar_Tela_Nota_Fiscal_Propria(this.FindForm(), Convert.ToInt32(drNota["GridCol_ID"]), true);
            if (ex != null) { Util.Erros.Processar_Erro(ex); }
        }

        private void Detalhar_Titulo()
        {
            DataRow drTitulo = gridView_Duplicatas.GetFocusedDataRow();
            if (drTitulo == null) { return; }

            Exception ex = Util.Navegacao_Rapida.Detalhar_Tela_Titulo_Receber(this.FindForm(), Convert.ToInt32(drTitulo["GridCol_ID"]), true);
            if (ex != null) { Util.Erros.Processar_Erro(ex); }

            // Reloads the detail after the receivable screen returns, so its changes appear here.
            Carregar_Detalhe();
        }

        /// <summary>
        /// Validates the focused invoice and chosen opening, asks Redefinir_Caixa to prepare,
        /// confirms with the user, collects new payment forms, then applies the change.
        /// </summary>
        private void Redefinir()
        {
            DataRow drNota = gridView_Notas.GetFocusedDataRow();

            if (drNota == null)
            {
                Util.Trabalho.Descansar();
                Util.Mensagem.Exibir_Aviso("Escolha a nota que vai ser redefinida.");
                return;
            }

            if (this.myAbertura_Pkey == String.Empty)
            {
                Util.Trabalho.Descansar();
                Util.Mensagem.Exibir_Aviso("Escolha na grade a abertura de caixa em que o recebimento vai ser lançado (sem o período todo).");
                return;
            }

            Util.Trabalho.Iniciar();

            Boolean bRedefiniu = false;
            ConexaoSqlClient objConn = null;

            try
            {
                objConn = new ConexaoSqlClient(Util.Logon.String_Conexao);

                Redefinir_Caixa objRedefinir = new Redefinir_Caixa(Util.Sessao.Sessao_Atual, objConn);

                Redefinir_Caixa.Preparacao objPreparacao;
                Exception ex = objRedefinir.Preparar(drNota["GridCol_Pkey"].ToString().Trim(), this.myAbertura_Pkey, out objPreparacao);
                if (ex != null)
                {
                    Util.Trabalho.Descansar();
                    Util.Erros.Processar_Erro(ex);
                    return;
                }

                System.Globalization.CultureInfo objCultura = System.Globalization.CultureInfo.GetCultureInfo("pt-BR");

                // One line per current receivable: document, due date as dd/MM/yyyy, value in
                // pt-BR format (1234.5 becomes "1.234,50"), and the payment form only when it is
                // not blank.
                string sDuplicatas = String.Join(Environment.NewLine, objPreparacao.Atuais.Rows.Cast<DataRow>().Select(x =>
                    String.Format("{0}   {1:dd/MM/yyyy}   {2}", x["GridCol_Documento"], Convert.ToDateTime(x["GridCol_Vencimento"]), Convert.ToDecimal(x["GridCol_Valor"]).ToString("N2", objCultura))
                        + (x["GridCol_Forma"].ToString().Trim() == String.Empty ? String.Empty : "   " + x["GridCol_Forma"].ToString().Trim())));

                Util.Trabalho.Descansar();

                string sDestino;

                // The message depends on whether the chosen opening is already closed, because in
                // that case the total goes to the currently open register of the same account.
                if (!objPreparacao.Abertura_Fechada)
                {
                    sDestino = "O total de " + objPreparacao.Total.ToString("N2", objCultura) + " é lançado no caixa escolhido (" + objPreparacao.Destino_Descricao + ", conta caixa " + objPreparacao.Conta_Caixa_Codigo + "), nas formas que você informar a seguir.";
                }
                else
                {
                    sDestino = "ATENÇÃO: o caixa escolhido (" + objPreparacao.Abertura_Descricao + ") já foi fechado. Os recebimentos atuais da nota são excluídos e o extrato desse caixa muda. Os valores contados no fechamento dele continuam como estão." + Environment.NewLine
                        + "O total de " + objPreparacao.Total.ToString("N2", objCultura) + " é lançado no caixa aberto agora na mesma conta (" + objPreparacao.Destino_Descricao + ", conta caixa " + objPreparacao.Conta_Caixa_Codigo + "), nas formas que você informar a seguir. Se a troca envolver dinheiro, confira os dois caixas.";
                }

                DialogResult dlgResposta = Util.Mensagem.Exibir_Pergunta_Sim_Nao_Longa("Redefinir as duplicatas da nota " + objPreparacao.Numero + "?" + Environment.NewLine + Environment.NewLine
                    + "Estas duplicatas e os recebimentos delas são excluídos:" + Environment.NewLine + sDuplicatas + Environment.NewLine + Environment.NewLine + sDestino);

                // Any answer but Yes returns here; finally still closes the connection, and
                // bRedefiniu stays false, so no event is raised.
                if (dlgResposta != DialogResult.Yes) { return; }

                Lancamentos_Recebimento objRecebimento;
                ex = BriveVan.Faturamento.Manutencao_Faturamento.frmCaixa_Recebimento.Receber(this.FindForm(), objPreparacao.Proposta, out objRecebimento);
                if (ex != null)
                {
                    Util.Trabalho.Descansar();
                    Util.Erros.Processar_Erro(ex);
                    return;
                }

                // A null result without an error means the receipt form was cancelled, and nothing
                // has been changed yet.
                if (objRecebimento == null) { return; }

                Util.Trabalho.Iniciar();

                Redefinir_Caixa.Resultado objResultado;
                // This is the only call that applies changes; the string names this method as the
                // caller.
                ex = objRedefinir.Redefinir(objPreparacao, objRecebimento, "uscMovimentos_Caixa_Faturamento.Redefinir", out objResultado);

                Util.Trabalho.Descansar();

                if (ex != null)
                {
                    Util.Erros.Processar_Erro(ex);
                    return;
                }

                bRedefiniu = true;

                Util.Mensagem.Exibir_Informacao(String.Format("Duplicatas da nota {0} redefinidas. {1} título(s) gerado(s) no recebimento do caixa.", objPreparacao.Numero, objResultado.Titulos_Gerados));
            }
            catch (Exception ex)
            {
                Util.Trabalho.Descansar();
                Util.Erros.Processar_Erro(ex);
            }
            finally
            {
                // Also runs on every early return inside the try block.
                if (objConn != null && objConn.Estado_Conexao == ConnectionState.Open) { objConn.Fechar(); }
                Util.Trabalho.Descansar();
            }

            // Kept outside the try, so exceptions from subscribers are not caught by the handler
            // above, and it runs after the connection is closed.
            if (bRedefiniu) { Nota_Redefinida?.Invoke(this, EventArgs.Empty); }
        }

        #endregion [MÉTODOS]
    }
}
