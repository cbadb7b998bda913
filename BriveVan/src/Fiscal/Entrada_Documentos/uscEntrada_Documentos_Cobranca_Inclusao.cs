/*
 * Builds the instalments of the payable title for an incoming invoice and writes them back into
 * the invoice's document object. Novo must run first: it reads default parameters through one
 * connection, creates the Titulo_Parcelado builder as a payable, then creates the parcel grid and
 * wires its events to Executar. Atualizar_Nota, Aplicar_Pedido, Aplicar_Duplicatas and
 * Atualizar_Observacao_Nota push invoice and order data in. Descarregar copies the account,
 * cost-centre split, note and parcels out as duplicates. Each parcel action opens its own
 * connection, hands it to the builder, closes it, and reloads the grid from the builder's list, so
 * the builder's Parcelas list is the only source the grid and the output read from.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using BriveVan.Componentes.Filtros;
using BriveVan.Financeiro.Manutencao_Titulos.Comum;
using BriveVan.Negocios.Financeiro.Titulo_Parcelado;
using BriveVan.Negocios.Fiscal.Nota_Fiscal_Terceiros.Motor;
using BriveVan.Objetos;

namespace BriveVan.Fiscal.Entrada_Documentos
{
    /// <summary>Monta as parcelas do título a pagar da nota de entrada.</summary>
    public class uscEntrada_Documentos_Cobranca_Inclusao : DevExpress.XtraEditors.XtraUserControl
    {
        #region Constantes

        /// <summary>Descrição do título a pagar gerado pela nota.</summary>
        private const string cntDescricao_Titulo = "DUPLICATA À PAGAR";

        #endregion

        /// <summary>
        /// Holds the parcels and the payable model. It stays null until Novo creates it, and the
        /// public methods test it to return early.
        /// </summary>
        private BriveVan.Negocios.Financeiro.Titulo_Parcelado.Titulo_Parcelado myParcelado;
        /// <summary>
        /// Read once in Novo. While false, Atualizar_Observacao_Nota ignores the invoice note.
        /// </summary>
        private bool myMemo_NF;
        /// <summary>
        /// Created in Novo rather than in InitializeComponent, so it is null until Novo gets past
        /// the builder setup.
        /// </summary>
        private uscTitulo_Parcelado_Parcelas uscParcelas;
        /// <summary>
        /// The trimmed portfolio ID from the last applied order. Descarregar copies it into every
        /// duplicate, whatever the text box shows.
        /// </summary>
        private string myCarteira_ID = string.Empty;
        /// <summary>
        /// Order text and invoice text are kept apart so that Montar_Observacao can rebuild the
        /// memo from both whenever either one changes.
        /// </summary>
        private string myTexto_Pedidos = string.Empty;
        private string myTexto_Nota = string.Empty;
        /// <summary>
        /// The last text Montar_Observacao wrote to the memo. Montar_Observacao compares the memo
        /// against it to detect edits made by the user.
        /// </summary>
        private string myObservacao_Automatica = string.Empty;

        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private CALTARIXFiltro_Plano_Contas_searchLookUpEdit caltarixFiltro_Plano_Contas;
        private BriveVan.Componentes.CALTARIXCentroCustoReceita.CALTARIXCentroCustoReceita caltarixCentroCustoReceita;
        private DevExpress.XtraEditors.MemoEdit memoEdit_Observacao;
        private DevExpress.XtraEditors.PanelControl panelControl_Parcelas;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Plano_Contas;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Centro_Custo;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Observacao;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Parcelas;
        private DevExpress.XtraEditors.TextEdit textEdit_Carteira;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Carteira;

        /// <summary>
        /// Only the designer controls exist after construction. The builder and the grid come from
        /// Novo.
        /// </summary>
        public uscEntrada_Documentos_Cobranca_Inclusao()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Returns the failure instead of throwing, and null on success.
        /// </summary>
        public Exception Novo(string sFilial_ID)
        {
            CALTARIX.ConexaoSqlClient objConexao = null;
            try
            {
                // This one connection serves every parameter read, the cost-centre load and the
                // builder's creation. The finally block closes it before the grid is built.
                objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

                caltarixFiltro_Plano_Contas.CALTARIX_Permitir_Opcao_Todos = false;
                // Limits the account list to payable accounts, with no "all" option.
                caltarixFiltro_Plano_Contas.CALTARIX_Carregar(objConexao, CALTARIXFiltro_Plano_Contas_searchLookUpEdit.eList_Restricao.Pagar);

                // The parameter defaults to empty, and a blank value leaves the account selector
                // unset.
                string sConta_Padrao = clsParametro.Pegar(objConexao, "CASH_FLOW_DEFAULT_TOPA", "").Valor.Trim();
                if (!string.IsNullOrWhiteSpace(sConta_Padrao))
                {
                    // Only the ID is set. The account record is not loaded here.
                    caltarixFiltro_Plano_Contas.Conta_Fluxo_Caixa = new clsConta_Fluxo_Caixa(null) { ID = sConta_Padrao };
                }

                // Note text is added to the memo only when this parameter is exactly "1"; it
                // defaults to "0".
                myMemo_NF = clsParametro.Pegar(objConexao, "ERP_FIIN_TOPA_MEMO_NF", "0").Valor.Trim() == "1";

                // Clears the split first so that the default centre, or the branch default, is the
                // only entry.
                caltarixCentroCustoReceita.CALTARIX_Limpar();
                string sCentro_Padrao = clsParametro.Pegar(objConexao, "ACCOUNT_DEFAULT_TOPA", "").Valor.Trim();
                clsCentro_Custo_Receita objCentro = new clsCentro_Custo_Receita(Util.Sessao.Sessao_Atual, objConexao) { ID = sCentro_Padrao };
                // The default cost centre is used only when the parameter is filled and the record
                // loads, and it then carries 100% of the split. Otherwise the branch default is
                // used.
                if (sCentro_Padrao != string.Empty && objCentro.Carregar())
                {
                    caltarixCentroCustoReceita.CALTARIX_Adicionar(objCentro, 100m);
                }
                else
                {
                    clsFilial objFilial = null;
                    if (!string.IsNullOrWhiteSpace(sFilial_ID))
                    {
                        // Only the branch ID is set. A blank sFilial_ID passes null to the
                        // branch-default call below.
                        objFilial = new clsFilial(null);
                        objFilial.ID = sFilial_ID.Trim();
                    }
                    caltarixCentroCustoReceita.CALTARIX_Adicionar_CC_Padrao(objFilial);
                }

                // Created on the connection that is about to be closed. Executar later hands it a
                // fresh connection before each action.
                myParcelado = new BriveVan.Negocios.Financeiro.Titulo_Parcelado.Titulo_Parcelado(Util.Sessao.Sessao_Atual, objConexao);
                Exception exNovo = myParcelado.Novo(BriveVan.Negocios.Financeiro.eNatureza_Titulo.Pagar);
                // The connection is still closed by finally, and the grid is not created on this
                // path.
                if (exNovo != null)
                {
                    return exNovo;
                }

                // Set false once here, and Executar sets it false again before every action.
                myParcelado.Emissao_Acompanha = false;
                myParcelado.Modelo_Pagar.Descricao = cntDescricao_Titulo;
                // Stays zero until Atualizar_Nota supplies the invoice total, so actions built
                // from the total are refused before that.
                myParcelado.Modelo_Pagar.Valor_Emissao = 0m;
            }
            catch (Exception ex)
            {
                // Any exception during loading is returned the same way, and the grid is not
                // created.
                return ex;
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                {
                    objConexao.Fechar();
                }
            }

            // The grid is set up after the finally block, so this part runs with no connection
            // open.
            uscParcelas = new uscTitulo_Parcelado_Parcelas() { Dock = DockStyle.Fill };
            panelControl_Parcelas.Controls.Add(uscParcelas);

            // If configuration fails, the error is returned before any grid event is wired or any
            // parcel is loaded.
            Exception exConfigurar = uscParcelas.Configurar();
            if (exConfigurar != null)
            {
                return exConfigurar;
            }

            uscParcelas.Fixar_Emissao();

            // Building by payment term, even split and new rows need a positive total; deleting a
            // row and changing a date do not.
            uscParcelas.Aplicar_Condicao += (s, e) =>
                Executar(true, () => myParcelado.Parcelas_Por_Condicao(uscParcelas.Condicao_ID, uscParcelas.Ajuste_Dia_Util));

            uscParcelas.Dividir += (s, e) =>
                Executar(true, () => myParcelado.Parcelas_Divididas(uscParcelas.Quantidade, uscParcelas.Primeiro_Vencimento, uscParcelas.Intervalo, uscParcelas.Unidade_Intervalo, uscParcelas.Ajuste_Dia_Util));

            // Adding a row runs Adicionar_Parcela through Executar, with the total check on.
            uscParcelas.Nova_Linha += uscParcelas_Nova_Linha;

            uscParcelas.Excluir_Linha += (s, e) =>
                Executar(false, () => myParcelado.Remover_Parcela(uscParcelas.Parcela_Focada));

            // A date edit runs the builder's Atualizar through Executar, without the total check.
            uscParcelas.Data_Alterada += uscParcelas_Data_Alterada;

            // A value edit only refreshes the totals; it does not run any action on the parcels.
            uscParcelas.Valor_Alterado += (s, e) => Mostrar();

            // Shows the parcels the builder holds right after Novo, then the totals.
            uscParcelas.Carregar(myParcelado.Parcelas);
            Mostrar();

            return null;
        }

        /// <summary>
        /// Copies the invoice header into the payable model: issue date, total, document number,
        /// branch and supplier. It then suggests a first due date and refreshes the totals.
        /// Existing parcels are not rebuilt here.
        /// </summary>
        public void Atualizar_Nota(Entrada_Documento objEntrada)
        {
            // Calls that arrive before Novo has created the parcel builder are ignored.
            if (myParcelado == null || objEntrada == null)
            {
                return;
            }

            // MinValue means the invoice has no issue date yet, so the model keeps the date it
            // already has.
            DateTime dEmissao = objEntrada.Data_Emissao == DateTime.MinValue ? myParcelado.Modelo_Pagar.Data_Emissao : objEntrada.Data_Emissao.Date;

            myParcelado.Modelo_Pagar.Data_Emissao = dEmissao;
            // The invoice total goes into the model's issue value. Executar's zero check reads the
            // builder's Valor_Total.
            myParcelado.Modelo_Pagar.Valor_Emissao = objEntrada.Total_Nota;
            // The number is trimmed and suffixed, so " 123 " becomes "123/@P".
            myParcelado.Modelo_Pagar.Documento = (objEntrada.Numero ?? string.Empty).Trim() + "/@P";

            clsFilial objFilial = null;
            if (!string.IsNullOrWhiteSpace(objEntrada.Filial))
            {
                objFilial = new clsFilial(null);
                objFilial.ID = objEntrada.Filial.Trim();
            }
            // A blank invoice branch assigns null, clearing any branch set earlier.
            myParcelado.Modelo_Pagar.Filial = objFilial;

            clsFornecedor objFornecedor = null;
            // The supplier is set only for supplier-issued invoices; any other issuer type clears
            // it to null.
            if (objEntrada.Emitente_Tipo == Entrada_Documento.eEmitente.Fornecedor && !string.IsNullOrWhiteSpace(objEntrada.Emitente_Pkey))
            {
                objFornecedor = new clsFornecedor(null);
                objFornecedor.ID = objEntrada.Emitente_Pkey.Trim();
            }
            myParcelado.Modelo_Pagar.Fornecedor = objFornecedor;

            // No due date is suggested when neither the invoice nor the model has an issue date.
            if (dEmissao != DateTime.MinValue)
            {
                // The first due date is suggested one month after issue. AddMonths clamps to the
                // month end, so 31 Jan gives 28 or 29 Feb.
                uscParcelas.Sugerir_Primeiro_Vencimento(dEmissao.AddMonths(1));
            }

            Mostrar();
        }

        /// <summary>
        /// Writes the account, the split and the parcels into objEntrada. Duplicatas is replaced as
        /// a whole each time, so parcels deleted in the grid do not survive.
        /// </summary>
        public void Descarregar(Entrada_Documento objEntrada)
        {
            if (myParcelado == null || objEntrada == null)
            {
                return;
            }

            // Commits a value still being typed in the grid, so the last edit reaches Parcelas
            // before it is read.
            uscParcelas.Confirmar_Edicao();

            // With no account selected, an empty ID is written.
            objEntrada.Conta_Fluxo_Caixa_ID = caltarixFiltro_Plano_Contas.Conta_Fluxo_Caixa?.ID ?? string.Empty;
            objEntrada.Centros_Custo_Rateio = caltarixCentroCustoReceita.CALTARIX_Pegar_Centros_Custo_Rateio().ToList();

            string sObservacao = memoEdit_Observacao.Text.Trim();
            // Parcels are numbered from 1 in list order, and every duplicate gets the same note
            // text and portfolio ID.
            objEntrada.Duplicatas = myParcelado.Parcelas
                .Select((p, i) => new Entrada_Documento_Duplicata()
                {
                    Parcela = i + 1,
                    Vencimento = p.Vencimento,
                    Valor = p.Valor,
                    Observacao = sObservacao,
                    Carteira = myCarteira_ID
                })
                .ToList();
        }

        /// <summary>
        /// Applies a received order. It sets the account and the split when the order has them,
        /// replaces the order part of the note, replaces the portfolio, and rebuilds the parcels
        /// from the order's payment term.
        /// </summary>
        public void Aplicar_Pedido(Entrada_Documento_Pedido_Recebido objRecebido)
        {
            if (myParcelado == null || objRecebido == null)
            {
                return;
            }

            // The order's cash-flow account replaces the current one only when the order has one.
            if (!string.IsNullOrWhiteSpace(objRecebido.Conta_Fluxo_Caixa_ID))
            {
                caltarixFiltro_Plano_Contas.Conta_Fluxo_Caixa = new clsConta_Fluxo_Caixa(null) { ID = objRecebido.Conta_Fluxo_Caixa_ID.Trim() };
            }

            // The cost-centre split is replaced only when the order brings at least one centre;
            // otherwise the current split stays.
            if (objRecebido.Centros_Custo_Rateio.Count > 0)
            {
                caltarixCentroCustoReceita.CALTARIX_Limpar();
                caltarixCentroCustoReceita.CALTARIX_Adicionar(objRecebido.Centros_Custo_Rateio);
            }

            // Replaces any text from an earlier order instead of adding to it. Null becomes empty.
            myTexto_Pedidos = (objRecebido.Observacao_Titulos ?? string.Empty).Trim();
            Montar_Observacao();

            // Always replaced, so an order without a portfolio clears the one shown.
            Mostrar_Carteira(objRecebido.Carteira_ID);

            if (!string.IsNullOrWhiteSpace(objRecebido.Condicao_Pagamento_ID))
            {
                // Runs with the total check on. With a zero total only the parcels stay unchanged:
                // the account, split, note and portfolio have already been applied above.
                Executar(true, () => myParcelado.Parcelas_Por_Condicao(objRecebido.Condicao_Pagamento_ID.Trim(), uscParcelas.Ajuste_Dia_Util));
            }
        }

        /// <summary>
        /// Replaces every parcel with one parcel per incoming duplicate, copying only due date and
        /// value. A null or empty list leaves the current parcels as they are.
        /// </summary>
        public void Aplicar_Duplicatas(List<Entrada_Documento_Duplicata> listDuplicatas)
        {
            if (myParcelado == null || listDuplicatas == null || listDuplicatas.Count == 0)
            {
                return;
            }

            // Runs without the total check, so duplicates are applied even while the invoice total
            // is still zero.
            Executar(false, () =>
            {
                // Iterates a copy, because removing parcels while enumerating the live list would
                // break the loop.
                foreach (Titulo_Parcelado_Parcela objParcela in myParcelado.Parcelas.ToList())
                {
                    Exception exRemover = myParcelado.Remover_Parcela(objParcela);
                    if (exRemover != null)
                    {
                        // A failed removal stops here with some parcels already removed. Executar
                        // still reloads the grid, so that partial state is what appears.
                        return exRemover;
                    }
                }

                // Due-date order here fixes the parcel numbers given later in Descarregar; numbers
                // on the incoming duplicates are ignored.
                foreach (Entrada_Documento_Duplicata objDuplicata in listDuplicatas.OrderBy(d => d.Vencimento))
                {
                    Exception exAdicionar = myParcelado.Adicionar_Parcela();
                    if (exAdicionar != null)
                    {
                        // Parcels added before a failure stay in the list, and the rest are not
                        // added.
                        return exAdicionar;
                    }

                    // The parcel just added is taken to be the last one in the list.
                    Titulo_Parcelado_Parcela objNova = myParcelado.Parcelas[myParcelado.Parcelas.Count - 1];
                    objNova.Vencimento = objDuplicata.Vencimento;
                    objNova.Valor = objDuplicata.Valor;
                }

                // The builder's Atualizar runs after all parcels are in place. Its result becomes
                // the action's result.
                return myParcelado.Atualizar();
            });
        }

        /// <summary>
        /// Sets the invoice part of the note, trimmed, and rebuilds the memo through
        /// Montar_Observacao.
        /// </summary>
        public void Atualizar_Observacao_Nota(string sObservacao_Nota)
        {
            if (!myMemo_NF)
            {
                return;
            }

            myTexto_Nota = (sObservacao_Nota ?? string.Empty).Trim();
            Montar_Observacao();
        }

        /// <summary>
        /// Joins the order text and the invoice text, one per line, into the memo. It also records
        /// that text as the current automatic text.
        /// </summary>
        private void Montar_Observacao()
        {
            // The memo is rewritten only while its text still equals the last automatic text, so
            // anything the user typed is never overwritten. Both start empty, so the first fill
            // always happens.
            if (memoEdit_Observacao.Text.Trim() != myObservacao_Automatica.Trim())
            {
                return;
            }

            // Blank parts are skipped, so order text "A" with an empty note text gives "A" with no
            // extra line break.
            string sTexto = string.Join(Environment.NewLine, new[] { myTexto_Pedidos, myTexto_Nota }.Where(t => t != string.Empty));
            memoEdit_Observacao.Text = sTexto;
            // Stored untrimmed, matching the memo, so the next comparison trims both sides the
            // same way.
            myObservacao_Automatica = sTexto;
        }

        /// <summary>
        /// Stores and shows the portfolio ID, then looks up its record on a connection of its own,
        /// only to improve the text shown.
        /// </summary>
        private void Mostrar_Carteira(string sCarteira_ID)
        {
            myCarteira_ID = (sCarteira_ID ?? string.Empty).Trim();
            textEdit_Carteira.Text = myCarteira_ID;

            // A blank ID clears both the stored value and the box, and skips the lookup.
            if (myCarteira_ID == string.Empty)
            {
                return;
            }

            CALTARIX.ConexaoSqlClient objConexao = null;
            try
            {
                // The lookup runs under the same try as the connection's creation, so a failure to
                // connect is reported through Processar_Erro as well.
                objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
                clsCarteira_Titulo objCarteira = new clsCarteira_Titulo(Util.Sessao.Sessao_Atual, objConexao) { ID = myCarteira_ID };
                if (objCarteira.Carregar_Cadastro())
                {
                    // Shows "code - name" when the record loads; otherwise the raw ID stays in the
                    // box. Descarregar uses the stored ID either way.
                    textEdit_Carteira.Text = objCarteira.Codigo.Trim() + " - " + objCarteira.Nome.Trim();
                }
            }
            catch (Exception ex)
            {
                // Lookup errors are reported here rather than thrown, and the ID already stored is
                // kept.
                Util.Trabalho.Descansar();
                Util.Erros.Processar_Erro(ex, null);
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                {
                    objConexao.Fechar();
                }
            }
        }

        /// <summary>
        /// Runs one parcel action: optional total check, edit commit, fresh connection, the action,
        /// closing the connection, grid reload, totals refresh, then the error report. Acao returns
        /// null on success or an Exception, and an exception it throws is treated the same way.
        /// </summary>
        private void Executar(bool bMonta_Pelo_Total, Func<Exception> Acao)
        {
            // Actions built from the total stop here with a warning when the total is zero or
            // less, before any grid edit is committed or any connection is opened.
            if (bMonta_Pelo_Total && myParcelado.Valor_Total <= 0m)
            {
                Util.Trabalho.Descansar();
                Util.Mensagem.Exibir_Aviso("O total da nota está zerado. Lance os itens antes de montar as parcelas.");
                // Returning here leaves the parcels, the grid and the connection untouched.
                return;
            }

            // Holds either the returned or the thrown failure, so both reach the single report
            // below.
            Exception exAcao = null;
            CALTARIX.ConexaoSqlClient objConexao = null;
            try
            {
                // Commits a pending grid edit first, so the action sees the value being typed.
                uscParcelas.Confirmar_Edicao();
                // Forced to false before every action, not only when the object is created.
                myParcelado.Emissao_Acompanha = false;
                objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
                // The builder performs the action on this connection, which the finally block
                // closes.
                myParcelado.Conexao = objConexao;
                exAcao = Acao();
            }
            catch (Exception ex)
            {
                exAcao = ex;
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                {
                    objConexao.Fechar();
                }
            }

            // The grid is reloaded even when the action failed or threw, so it shows whatever
            // state the parcels were left in; the error is reported only after this refresh.
            uscParcelas.Carregar(myParcelado.Parcelas);
            Mostrar();

            if (exAcao != null)
            {
                Util.Trabalho.Descansar();
                Util.Erros.Processar_Erro(exAcao, null);
            }
        }

        /// <summary>
        /// Redraws the grid and shows the builder's launched and pending totals. Value edits and
        /// every public entry point call it, not only parcel actions.
        /// </summary>
        private void Mostrar()
        {
            // Does nothing until Novo has created both the grid and the parcel builder.
            if (uscParcelas == null || myParcelado == null)
            {
                return;
            }

            uscParcelas.Atualizar();
            uscParcelas.Mostrar_Totais(myParcelado.Total_Lancado, myParcelado.Total_Pendente);
        }

        private void uscParcelas_Nova_Linha(object sender, EventArgs e)
        {
            // The method group is bound to the current myParcelado when the handler runs, because
            // the lambda-free call reads the field each time.
            Executar(true, myParcelado.Adicionar_Parcela);
        }

        private void uscParcelas_Data_Alterada(object sender, EventArgs e)
        {
            // Date changes run only the builder's Atualizar, so they work even while the total is
            // zero.
            Executar(false, myParcelado.Atualizar);
        }

        /// <summary>
        /// Disposes the designer container, then the base control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out one 1000-pixel row holding the account selector at 0, the cost-centre selector
        /// at 400 and the portfolio box at 800. The note memo is 66 pixels high below that row, and
        /// the parcel panel fills the rest from 90 down. The portfolio box is read-only and out of
        /// the tab order, since only Mostrar_Carteira fills it.
        /// </summary>
        private void InitializeComponent()
        {
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.caltarixFiltro_Plano_Contas = new CALTARIXFiltro_Plano_Contas_searchLookUpEdit();
            this.caltarixCentroCustoReceita = new BriveVan.Componentes.CALTARIXCentroCustoReceita.CALTARIXCentroCustoReceita();
            this.memoEdit_Observacao = new DevExpress.XtraEditors.MemoEdit();
            this.panelControl_Parcelas = new DevExpress.XtraEditors.PanelControl();
            this.textEdit_Carteira = new DevExpress.XtraEditors.TextEdit();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_Plano_Contas = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Centro_Custo = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Observacao = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Parcelas = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Carteira = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Observacao.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Parcelas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Carteira.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Plano_Contas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Centro_Custo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Observacao)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Parcelas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Carteira)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.caltarixFiltro_Plano_Contas);
            this.layoutControl1.Controls.Add(this.caltarixCentroCustoReceita);
            this.layoutControl1.Controls.Add(this.memoEdit_Observacao);
            this.layoutControl1.Controls.Add(this.panelControl_Parcelas);
            this.layoutControl1.Controls.Add(this.textEdit_Carteira);
            this.layoutControl1.Dock = DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new System.Drawing.Size(1000, 400);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // caltarixFiltro_Plano_Contas
            // 
            this.caltarixFiltro_Plano_Contas.Conta_Fluxo_Caixa = null;
            this.caltarixFiltro_Plano_Contas.CALTARIX_Permitir_Opcao_Todos = false;
            this.caltarixFiltro_Plano_Contas.Location = new System.Drawing.Point(97, 2);
            this.caltarixFiltro_Plano_Contas.Margin = new Padding(2);
            this.caltarixFiltro_Plano_Contas.Name = "caltarixFiltro_Plano_Contas";
            this.caltarixFiltro_Plano_Contas.Size = new System.Drawing.Size(301, 20);
            this.caltarixFiltro_Plano_Contas.TabIndex = 0;
            // 
            // caltarixCentroCustoReceita
            // 
            this.caltarixCentroCustoReceita.CALTARIX_ReadOnly = false;
            this.caltarixCentroCustoReceita.Location = new System.Drawing.Point(497, 2);
            this.caltarixCentroCustoReceita.Margin = new Padding(2);
            this.caltarixCentroCustoReceita.Name = "caltarixCentroCustoReceita";
            this.caltarixCentroCustoReceita.Size = new System.Drawing.Size(301, 20);
            this.caltarixCentroCustoReceita.TabIndex = 1;
            // 
            // memoEdit_Observacao
            // 
            this.memoEdit_Observacao.Location = new System.Drawing.Point(2, 42);
            this.memoEdit_Observacao.Name = "memoEdit_Observacao";
            this.memoEdit_Observacao.Size = new System.Drawing.Size(996, 46);
            this.memoEdit_Observacao.StyleController = this.layoutControl1;
            this.memoEdit_Observacao.TabIndex = 2;
            // 
            // panelControl_Parcelas
            // 
            this.panelControl_Parcelas.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl_Parcelas.Location = new System.Drawing.Point(2, 92);
            this.panelControl_Parcelas.Name = "panelControl_Parcelas";
            this.panelControl_Parcelas.Size = new System.Drawing.Size(996, 306);
            this.panelControl_Parcelas.TabIndex = 3;
            // 
            // textEdit_Carteira
            // 
            this.textEdit_Carteira.Location = new System.Drawing.Point(847, 2);
            this.textEdit_Carteira.Name = "textEdit_Carteira";
            this.textEdit_Carteira.Properties.ReadOnly = true;
            this.textEdit_Carteira.Size = new System.Drawing.Size(151, 20);
            this.textEdit_Carteira.StyleController = this.layoutControl1;
            this.textEdit_Carteira.TabIndex = 4;
            this.textEdit_Carteira.TabStop = false;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Plano_Contas,
            this.layoutControlItem_Centro_Custo,
            this.layoutControlItem_Carteira,
            this.layoutControlItem_Observacao,
            this.layoutControlItem_Parcelas});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.Root.Size = new System.Drawing.Size(1000, 400);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem_Plano_Contas
            // 
            this.layoutControlItem_Plano_Contas.Control = this.caltarixFiltro_Plano_Contas;
            this.layoutControlItem_Plano_Contas.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Plano_Contas.MaxSize = new System.Drawing.Size(0, 24);
            this.layoutControlItem_Plano_Contas.MinSize = new System.Drawing.Size(150, 24);
            this.layoutControlItem_Plano_Contas.Name = "layoutControlItem_Plano_Contas";
            this.layoutControlItem_Plano_Contas.Size = new System.Drawing.Size(400, 24);
            this.layoutControlItem_Plano_Contas.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Plano_Contas.Text = "Plano de Contas:";
            this.layoutControlItem_Plano_Contas.TextSize = new System.Drawing.Size(83, 13);
            // 
            // layoutControlItem_Centro_Custo
            // 
            this.layoutControlItem_Centro_Custo.Control = this.caltarixCentroCustoReceita;
            this.layoutControlItem_Centro_Custo.Location = new System.Drawing.Point(400, 0);
            this.layoutControlItem_Centro_Custo.MaxSize = new System.Drawing.Size(0, 24);
            this.layoutControlItem_Centro_Custo.MinSize = new System.Drawing.Size(150, 24);
            this.layoutControlItem_Centro_Custo.Name = "layoutControlItem_Centro_Custo";
            this.layoutControlItem_Centro_Custo.Size = new System.Drawing.Size(400, 24);
            this.layoutControlItem_Centro_Custo.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Centro_Custo.Text = "Centro de Custo:";
            this.layoutControlItem_Centro_Custo.TextSize = new System.Drawing.Size(83, 13);
            // 
            // layoutControlItem_Observacao
            // 
            this.layoutControlItem_Observacao.Control = this.memoEdit_Observacao;
            this.layoutControlItem_Observacao.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem_Observacao.MaxSize = new System.Drawing.Size(0, 66);
            this.layoutControlItem_Observacao.MinSize = new System.Drawing.Size(150, 66);
            this.layoutControlItem_Observacao.Name = "layoutControlItem_Observacao";
            this.layoutControlItem_Observacao.Size = new System.Drawing.Size(1000, 66);
            this.layoutControlItem_Observacao.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Observacao.Text = "Observação dos títulos:";
            this.layoutControlItem_Observacao.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem_Observacao.TextSize = new System.Drawing.Size(83, 13);
            // 
            // layoutControlItem_Parcelas
            // 
            this.layoutControlItem_Parcelas.Control = this.panelControl_Parcelas;
            this.layoutControlItem_Parcelas.Location = new System.Drawing.Point(0, 90);
            this.layoutControlItem_Parcelas.Name = "layoutControlItem_Parcelas";
            this.layoutControlItem_Parcelas.Size = new System.Drawing.Size(1000, 310);
            this.layoutControlItem_Parcelas.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem_Parcelas.TextVisible = false;
            // 
            // layoutControlItem_Carteira
            // 
            this.layoutControlItem_Carteira.Control = this.textEdit_Carteira;
            this.layoutControlItem_Carteira.Location = new System.Drawing.Point(800, 0);
            this.layoutControlItem_Carteira.MaxSize = new System.Drawing.Size(0, 24);
            this.layoutControlItem_Carteira.MinSize = new System.Drawing.Size(100, 24);
            this.layoutControlItem_Carteira.Name = "layoutControlItem_Carteira";
            this.layoutControlItem_Carteira.Size = new System.Drawing.Size(200, 24);
            this.layoutControlItem_Carteira.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Carteira.Text = "Carteira:";
            this.layoutControlItem_Carteira.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem_Carteira.TextSize = new System.Drawing.Size(42, 13);
            this.layoutControlItem_Carteira.TextToControlDistance = 5;
            // 
            // uscEntrada_Documentos_Cobranca_Inclusao
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Name = "uscEntrada_Documentos_Cobranca_Inclusao";
            this.Size = new System.Drawing.Size(1000, 400);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Observacao.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Parcelas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Carteira.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Plano_Contas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Centro_Custo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Observacao)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Parcelas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Carteira)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
