using CALTARIX;
using CALTARIX.Exceptions;
using BriveVan.Componentes.Extensoes;
using BriveVan.Negocios.DFe.Nota_Fiscal_Propria;
using BriveVan.Negocios.Faturamento;
using BriveVan.Objetos;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout.Utils;
using System.Data;
using System.Windows.Forms;

namespace BriveVan.Faturamento.Manutencao_Notas.Nota_Fiscal_Propria {

    /// <summary>
    /// Aba "Impostos" da nota fiscal própria: reúne os blocos de impostos, mostra os totais da nota
    /// e permite recalcular e salvar (inclusive aplicando a cotação de exportação).
    /// </summary>
    public partial class uscNota_Fiscal_Propria_Impostos : XtraUserControl {

        #region "Campos"

        /// <summary>
        /// Total_Nota as loaded. Atualizar_Objeto compares the field against this, so a total the
        /// user never touched is not written back.
        /// </summary>
        decimal myTotal_Carregado;
        Negocios.DFe.Nota_Fiscal_Propria.Nota_Fiscal_Propria myNota_Fiscal;

        // Blocos compostos.
        private uscNota_Fiscal_Propria_Impostos_ICMS myUscICMS =
            new uscNota_Fiscal_Propria_Impostos_ICMS();
        private uscNota_Fiscal_Propria_Impostos_Federais myUscFederais =
            new uscNota_Fiscal_Propria_Impostos_Federais();
        private uscNota_Fiscal_Propria_Impostos_Operacao myUscOperacao =
            new uscNota_Fiscal_Propria_Impostos_Operacao();
        private uscNota_Fiscal_Propria_Impostos_Retencoes myUscRetencoes =
            new uscNota_Fiscal_Propria_Impostos_Retencoes();
        private uscNota_Fiscal_Propria_Impostos_Despesas myUscDespesas =
            new uscNota_Fiscal_Propria_Impostos_Despesas();
        private uscNota_Fiscal_Propria_Impostos_IBSCBS myUscIBSCBS =
            new uscNota_Fiscal_Propria_Impostos_IBSCBS();

        /// <summary>
        /// Starts locked. Until Bloquear(false) is called, Aplicar_Cotacao does nothing and the
        /// tab's expenses are left out of the recalculation.
        /// </summary>
        private bool myBloqueado = true;

        #endregion

        #region "Eventos"

        /// <summary>
        /// Disparado depois de um recálculo da nota fiscal concluído.
        /// </summary>
        public event System.EventHandler Recalculou;

        #endregion

        #region "Construtores"

        public uscNota_Fiscal_Propria_Impostos() {
            InitializeComponent();

            // Must follow InitializeComponent, because the panels and buttons it uses are created
            // there.
            Inicializar_Componentes();
        }

        #endregion

        #region "Métodos"

        private void Inicializar_Componentes() {

            // Blocos de impostos.
            Adicionar_Bloco(panelControl_ICMS, myUscICMS);
            Adicionar_Bloco(panelControl_Federais, myUscFederais);
            Adicionar_Bloco(panelControl_Operacao, myUscOperacao);
            Adicionar_Bloco(panelControl_Retencoes, myUscRetencoes);
            Adicionar_Bloco(panelControl_Despesas, myUscDespesas);
            Adicionar_Bloco(panelControl_IBSCBS, myUscIBSCBS);

            // Campos da nota e do recálculo.
            textEdit_Total_Produtos.CALTARIX_Ajustar_Campo_Numerico(true, "#,###,###,##0.00");
            textEdit_Total_Servicos.CALTARIX_Ajustar_Campo_Numerico(true, "#,###,###,##0.00");
            textEdit_Total_Nota.CALTARIX_Ajustar_Campo_Numerico(true, "#,###,###,##0.00");
            // The rate keeps four decimals to match the {0:#,##0.0000} format in the confirmation
            // text. The totals keep two.
            textEdit_Cotacao_Exportacao.CALTARIX_Ajustar_Campo_Numerico(true, "#,###,##0.0000");

            simpleButton_Recalcular.Click += (s, e) => Recalcular_E_Salvar();
            simpleButton_Aplicar_Cotacao.Click += (s, e) => Aplicar_Cotacao();
        }

        /// <summary>
        /// Encaixa um bloco de impostos (ICMS, Federais...) no painel correspondente, ocupando todo o espaço.
        /// </summary>
        private void Adicionar_Bloco(System.Windows.Forms.Control objPainel,
            System.Windows.Forms.Control objBloco) {

            // The block fills its panel, so the panel's layout item sets the block's size.
            objBloco.Dock = DockStyle.Fill;
            objPainel.Controls.Add(objBloco);
        }

        /// <summary>
        /// Bloqueia / desbloqueia os campos da aba e o botão de aplicar cotação.
        /// </summary>
        public void Bloquear(bool bBloquear) {

            myBloqueado = bBloquear;

            UtilNota_Fiscal_Propria.Travar(bBloquear, textEdit_Total_Nota);

            // Blocos compostos.
            myUscOperacao.Bloquear(bBloquear);
            myUscICMS.Bloquear(bBloquear);
            myUscDespesas.Bloquear(bBloquear);
            myUscRetencoes.Bloquear(bBloquear);

            // Cotação de exportação.
            UtilNota_Fiscal_Propria.Travar(bBloquear, textEdit_Cotacao_Exportacao);
            simpleButton_Aplicar_Cotacao.Enabled = !bBloquear;
        }

        /// <summary>
        /// Transfere os campos da aba para o objeto da nota.
        /// </summary>
        public void Atualizar_Objeto(clsNota_Fiscal_Propria objNota_Fiscal_Propria) {

            // O total da nota só é gravado se mudou desde o carregamento.
            decimal dcTotal = System.Convert.ToDecimal(textEdit_Total_Nota.EditValue ?? decimal.Zero);
            // Only an edited total is written. A cleared field reads as zero, so clearing it on a
            // note loaded with a nonzero total writes zero.
            if (dcTotal != myTotal_Carregado) {

                objNota_Fiscal_Propria.Total_Nota = dcTotal;
            }

            // Blocos compostos.
            myUscOperacao.Atualizar_Objeto(objNota_Fiscal_Propria);
            // Only these four blocks are asked (ICMS and Retencoes are read-only and write nothing).
            // Federais and IBSCBS are loaded but never written back from here.
            myUscICMS.Atualizar_Objeto(objNota_Fiscal_Propria);
            myUscDespesas.Atualizar_Objeto(objNota_Fiscal_Propria);
            myUscRetencoes.Atualizar_Objeto(objNota_Fiscal_Propria);
        }

        /// <summary>
        /// Habilita / desabilita o botão de recálculo.
        /// </summary>
        public void Habilitar_Recalcular(bool bHabilitar) {

            simpleButton_Recalcular.Enabled = bHabilitar;
        }

        /// <summary>
        /// Carrega a aba a partir da nota fiscal.
        /// </summary>
        public void Carregar(Negocios.DFe.Nota_Fiscal_Propria.Nota_Fiscal_Propria objNota_Fiscal) {

            myNota_Fiscal = objNota_Fiscal;
            clsNota_Fiscal_Propria objCabecalho = objNota_Fiscal.Cabecalho.Nota_Fiscal;

            // Blocos de impostos.
            myUscICMS.Carregar(objCabecalho);
            myUscFederais.Carregar(objCabecalho);
            myUscOperacao.Carregar(objCabecalho);
            myUscRetencoes.Carregar(objCabecalho);
            myUscDespesas.Carregar(objCabecalho);
            myUscIBSCBS.Carregar(objCabecalho);

            // Totais da nota.
            textEdit_Total_Produtos.EditValue = objCabecalho.Total_Produtos;
            textEdit_Total_Servicos.EditValue = objCabecalho.Total_Servicos;
            textEdit_Total_Nota.EditValue = objCabecalho.Total_Nota;
            // Set with the same value shown above, so right after loading Atualizar_Objeto sees no
            // change.
            myTotal_Carregado = objCabecalho.Total_Nota;

            // Runs last and queries the database on every load. A failed query propagates out of
            // Carregar after the connection is closed.
            Carregar_Cotacao_Exportacao(objCabecalho);
        }

        /// <summary>
        /// Mostra a cotação de exportação da nota. Sem cotação, os campos ficam ocultos.
        /// </summary>
        private void Carregar_Cotacao_Exportacao(clsNota_Fiscal_Propria objNota_Fiscal_Propria) {

            DataTable tblCotacao;
            ConexaoSqlClient objConex = new ConexaoSqlClient(Util.Logon.String_Conexao);
            try {

                Stored_Procedure objSp = new Stored_Procedure("sp_uscNota_Fiscal_Propria_Impostos_Cotacao_Exportacao");
                objSp.Adicionar_Parametro("@fiou_id", System.Data.SqlDbType.Int, objNota_Fiscal_Propria.ID, false);
                objConex.Carregar_Stored_Procedure(objSp, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
                tblCotacao = objSp.Retorno_DataSet.Tables[0];
            }
            finally {

                if (objConex.Estado_Conexao == ConnectionState.Open) {

                    objConex.Fechar();
                }
            }

            // Any row marks an export invoice, and only the first row's rate is read. With no rows
            // the old field value stays but is hidden.
            bool bExportacao = tblCotacao.Rows.Count > 0;
            if (bExportacao) {

                textEdit_Cotacao_Exportacao.EditValue = System.Convert.ToDecimal(tblCotacao.Rows[0]["Cotacao"]);
            }
            LayoutVisibility objVisivel = bExportacao ? LayoutVisibility.Always : LayoutVisibility.Never;
            layoutControlItem_Cotacao_Exportacao.Visibility = objVisivel;
            layoutControlItem_Aplicar_Cotacao.Visibility = objVisivel;
        }

        /// <summary>
        /// Recalcula os impostos da nota com base no tipo de movimento e nas exceções fiscais e grava no banco.
        /// </summary>
        private void Recalcular_E_Salvar() {

            // Does nothing, with no message, until a note has been loaded.
            if (myNota_Fiscal == null || !myNota_Fiscal.Carregado) {

                return;
            }

            int iId = myNota_Fiscal.Cabecalho.Nota_Fiscal.ID;

            Negocios.Faturamento.Nota_Fiscal_Propria_Recalculo.Parametros objParametros;
            if (!UtilNota_Fiscal_Propria.Montar_Parametros_Recalculo(myNota_Fiscal,
                    "Confirma recálculo da nota fiscal com base no tipo de movimento e exceções " +
                    "fiscais configuradas?", GetType().FullName + ".Recalcular_E_Salvar()", out objParametros)) {

                return;
            }

            // The expenses typed on the tab count only on an unlocked note. Aplicar_Cotacao always
            // adds them because it already returned when locked.
            if (!myBloqueado) {

                // Na nota aberta, as despesas informadas na aba entram no recálculo.
                myUscDespesas.Preencher_Parametros_Recalculo(objParametros);
            }

            System.Exception objErro = null;
            Negocios.Faturamento.Nota_Fiscal_Propria_Recalculo.Resultado objResultado = null;
            ConexaoSqlClient objConex = null;
            Util.Trabalho.Iniciar(true);
            try {

                objConex = new ConexaoSqlClient(Util.Logon.String_Conexao);
                // Failures can come back as a returned exception or as a thrown one. Both end up
                // in objErro, so the busy state at 689 always ends.
                objErro = new Negocios.Faturamento.Nota_Fiscal_Propria_Recalculo(Util.Sessao.Sessao_Atual, objConex)
                    .Recalcular(iId, objParametros, GetType().FullName + ".Recalcular_E_Salvar()", out objResultado);
            }
            catch (System.Exception ex) {

                objErro = ex;
            }
            finally {

                if (objConex != null && objConex.Estado_Conexao == ConnectionState.Open) {

                    objConex.Fechar();
                }
            }
            Util.Trabalho.Descansar();

            if (objErro != null) {

                // Informative exceptions become a plain warning, and anything else goes to the
                // error handler. In both cases no summary is shown and Recalculou is not raised.
                if (objErro is MensagemInformativa_Exception) {

                    Util.Mensagem.Exibir_Aviso(objErro.Message);
                }
                else {

                    Util.Erros.Processar_Erro(objErro, null);
                }
                return;
            }

            Util.Mensagem.Exibir_Informacao_Longa(UtilNota_Fiscal_Propria.Montar_Resumo_Recalculo(objResultado));
            // Raised only after a recalculation that reported no error.
            Recalculou?.Invoke(this, System.EventArgs.Empty);
        }

        /// <summary>
        /// Grava a cotação nos itens em moeda estrangeira e recalcula a nota.
        /// </summary>
        private void Aplicar_Cotacao() {

            // Unlike Recalcular_E_Salvar, this also requires the tab to be unlocked.
            if (myNota_Fiscal == null || !myNota_Fiscal.Carregado || myBloqueado) {

                return;
            }

            decimal dcCotacao = UtilNota_Fiscal_Propria.Valor_Campo(textEdit_Cotacao_Exportacao);
            // Zero and negative rates are rejected before any check or prompt. Example: 0 shows
            // the warning and changes nothing.
            if (dcCotacao <= decimal.Zero) {

                Util.Mensagem.Exibir_Aviso("Informe a cotação da moeda, maior que zero.");
                return;
            }

            string sRotina = GetType().FullName + ".Aplicar_Cotacao()";
            // Checked before the confirmation text is built, so a refused change never reaches the
            // prompt.
            if (!UtilNota_Fiscal_Propria.Conferir_Diretiva_Alteracao(sRotina)) {

                return;
            }

            Negocios.Faturamento.Nota_Fiscal_Propria_Recalculo.Parametros objParametros;
            if (!UtilNota_Fiscal_Propria.Montar_Parametros_Recalculo(myNota_Fiscal,
                    string.Format("Aplicar a cotação de {0:#,##0.0000} aos itens em moeda estrangeira e " +
                        "recalcular a nota fiscal?", dcCotacao) + System.Environment.NewLine +
                    System.Environment.NewLine + "O preço unitário desses itens passa a ser o preço em " +
                        "moeda estrangeira vezes a cotação. Os outros itens ficam com o preço que têm.",
                    sRotina, out objParametros)) {

                return;
            }

            // As despesas informadas na aba entram no recálculo.
            myUscDespesas.Preencher_Parametros_Recalculo(objParametros);

            Util.Trabalho.Iniciar(true);
            int iAlterados;
            Negocios.Faturamento.Nota_Fiscal_Propria_Recalculo.Resultado objResultado;
            // The summary and Recalculou happen only when Tratar_Retorno accepts the result of
            // applying the rate.
            if (UtilNota_Fiscal_Propria.Tratar_Retorno(
                    Nota_Fiscal_Propria_Itens_Edicao.Aplicar_Cotacao(myNota_Fiscal, dcCotacao,
                        objParametros, sRotina, out iAlterados, out objResultado))) {

                Util.Mensagem.Exibir_Informacao_Longa(
                    string.Format("Cotação aplicada em {0} item(ns).", iAlterados) + System.Environment.NewLine +
                    System.Environment.NewLine + UtilNota_Fiscal_Propria.Montar_Resumo_Recalculo(objResultado));
                Recalculou?.Invoke(this, System.EventArgs.Empty);
            }
        }

        #endregion
    }
}
