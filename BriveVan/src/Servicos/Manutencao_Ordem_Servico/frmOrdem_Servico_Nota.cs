/*
 * Builds an invoice from one or more service orders. Abrir creates the form and calls Preparar,
 * which loads the pending items through the Ordem_Servico_Nota engine over its own connection and
 * fills the header fields. It then shows the form modally. The operator ticks rows in the grid and
 * may edit the invoice quantity and unit price. On confirmation, Montar checks the parameters,
 * reloads the orders in a fresh engine on a new connection, copies the ticks and edited values
 * onto it, builds the invoice and passes it, still unsaved, to the own-invoice inclusion screen.
 * The myCarregando flag stops the change handlers from reacting while fields are being filled, and
 * myModo decides which header fields are shown and sent.
 */
#pragma warning disable CS0618

using CALTARIX;
using CALTARIX.Exceptions;
using BriveVan.Componentes.Extensoes;
using BriveVan.Componentes.Filtros;
using BriveVan.Faturamento.Manutencao_Notas.Nota_Fiscal_Propria.Inclusao;
using BriveVan.Negocios.Servicos.Ordem_Servico;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using static BriveVan.Componentes.Extensoes.ExtComboBoxEdit;
using AtmosObjetosCliente = BriveVan.Objetos.clsCliente;
using AtmosObjetosVendedor = BriveVan.Objetos.clsVendedor;

namespace BriveVan.Servicos.Manutencao_Ordem_Servico
{
    /// <summary>
    /// Tela que monta uma nota fiscal a partir de uma ou mais ordens de serviço.
    ///
    /// O motor (pendente, parâmetros e montagem da nota) fica em
    /// Ordem_Servico_Nota. Aqui só tem a tela: mostra os itens com
    /// o pendente de cada um e deixa o operador marcar o que entra.
    ///
    /// A nota montada segue para a tela "Nota Fiscal Própria > Inclusão",
    /// onde o usuário confere e salva normalmente.
    /// </summary>
    public partial class frmOrdem_Servico_Nota : XtraForm
    {
        /// <summary>
        /// Abre a tela para montar a nota das ordens informadas.
        /// Devolve o código da nota incluída, ou 0 se nada foi feito.
        /// A nota não é gravada aqui: ela fica em memória até a tela de
        /// Inclusão mandar gravar.
        /// </summary>
        public static int Abrir(
                        Form owner,
                        IList<int> ids,
                        BriveVan.Negocios.Servicos.Ordem_Servico.Ordem_Servico_Nota.eModo modo)
        {
            // The using disposes the form whether or not it was shown, including when Preparar
            // fails and the dialog never opens.
            using (frmOrdem_Servico_Nota tela = new frmOrdem_Servico_Nota())
            {
                // If loading fails, the error has already been shown inside Preparar, so the
                // caller just gets 0.
                if (!tela.Preparar(ids, modo))
                    return 0;

                // Only Montar sets DialogResult.OK, and it does so after Nota_Gerada_ID is filled.
                // Closing the form any other way returns 0.
                return tela.ShowDialog(owner) == DialogResult.OK ? tela.Nota_Gerada_ID : 0;
            }
        }

        /// <summary>
        /// Nota que foi enviada para a tela de Inclusão de Nota Fiscal Própria.
        /// Preenchido quando a montagem fecha a tela com sucesso.
        /// </summary>
        public int Nota_Gerada_ID { get; private set; }


        /// <summary>
        /// Text of the extra entry added to the OS type and status combos, passed to the loaders as
        /// the "keep as is" choice.
        /// </summary>
        private const string cntTexto_Nao_Alterar = "<NÃO ALTERAR>";     
 

        /// <summary>
        /// Order ids copied from the caller. Montar reloads them so the invoice is built from
        /// current data.
        /// </summary>
        private List<int> myIds = new List<int>();

        /// <summary>
        /// Connection used for the initial load and for the lookup controls. It is closed in
        /// FormClosed.
        /// </summary>
        private ConexaoSqlClient myConexao;
        /// <summary>
        /// Engine holding the screen's load. Its Linhas are the objects the grid edits.
        /// </summary>
        private Ordem_Servico_Nota myNota;
        /// <summary>
        /// Wraps myNota.Linhas for the grid. It is set to null when a reload fails, which makes
        /// Montar do nothing.
        /// </summary>
        private BindingList<Ordem_Servico_Nota.Linha> myLinhas;
        /// <summary>
        /// Set once in Preparar. Faturamento shows the payment fields; every other mode shows the
        /// OS type and status fields.
        /// </summary>
        private Ordem_Servico_Nota.eModo myModo;
        /// <summary>
        /// True while Preparar or Opcao_Alterada are filling controls, so the EditValueChanged and
        /// SelectedIndexChanged handlers return early.
        /// </summary>
        private bool myCarregando;

        public frmOrdem_Servico_Nota()
        {
            InitializeComponent();
            // Must run after InitializeComponent because it attaches handlers to controls created
            // there.
            Inicializar_Componentes();
        }

        private void Inicializar_Componentes()
        {
            // Passes Montar as the confirmation action, so the confirm button runs the whole build
            // flow.
            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(
                            ExtXtraForm.eTP_Conf.Ok, Montar, true);

            SimpleButton objBotao = this.CALTARIX_Pegar_Botao_Confirmacao();
            if (objBotao != null) objBotao.Text = "Montar";

            // The warnings label is styled as an alert. Mostrar_Carga shows it only when the load
            // produced warnings.
            labelControl_Avisos.CALTARIX_Estilo_Informativo(
                            ExtLabelControl.eTipo_Informativo.Alerta,
                            ExtLabelControl.eEstilo_Informativo.Fundo_Destacado);

            // Checkbox selection is the way rows are marked for the invoice. Aplicar_Marcacao
            // reads the selection back.
            gridView_Linhas.CALTARIX_Ajustar_UI(new ExtGridView.GridView_Atributos
            {
                Editavel = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Checkbox_Selecao = true,
                Exibir_Painel_Busca = false
            });

            // Only the invoice quantity and unit price can be edited; every other column stays
            // read-only.
            gridView_Linhas.CALTARIX_Definir_Campos_Editaveis(new[] { "Quantidade_Nota", "Unitario_Nota" });
            gridView_Linhas.RowCellStyle += GridView_Linhas_RowCellStyle;

            // The discount is limited to 0 through 999999999 and shown with two decimals.
            spinEdit_Desconto.Properties.MinValue = 0;
            spinEdit_Desconto.Properties.MaxValue = 999999999;
            spinEdit_Desconto.Properties.EditMask = "n2";
            spinEdit_Desconto.Properties.DisplayFormat.FormatType =
                            DevExpress.Utils.FormatType.Numeric;
            spinEdit_Desconto.Properties.DisplayFormat.FormatString = "n2";

            // Starts on Conjugado, the same option Preparar passes to the first Carregar, so the
            // radio and the loaded lines agree.
            radioGroup_Opcao.EditValue = (int)Ordem_Servico_Nota.eOpcao.Conjugado;
            radioGroup_Opcao.EditValueChanged += (s, e) => Opcao_Alterada();

            caltarixFiltro_Filial.CALTARIX_Controle_SearchLookUpEdit.EditValueChanged +=
                            (s, e) => Filial_Alterada();

            comboBoxEdit_Tipo_OS.SelectedIndexChanged += (s, e) => Tipo_OS_Alterado();

            // Closes only the load connection. The connection Montar opens either goes to the
            // inclusion screen or is closed inside Montar.
            FormClosed += (s, e) =>
            {
                if (myConexao != null && myConexao.Estado_Conexao == ConnectionState.Open)
                    myConexao.Fechar();
            };
        }

        /// <summary>
        /// Returns false after showing the error, so Abrir skips the dialog. Steps that fill
        /// controls run under myCarregando, so setting the branch or the OS type here does not fire
        /// the reload handlers.
        /// </summary>
        private bool Preparar(IList<int> ids, Ordem_Servico_Nota.eModo modo)
        {
            myCarregando = true;
            try
            {
                // Every exit path calls Util.Trabalho.Descansar, both on the error returns and in
                // the catch.
                Util.Trabalho.Iniciar();
                // A null list becomes empty, and the copy means later changes to the caller's list
                // do not affect this screen.
                myIds = (ids ?? new List<int>()).ToList();
                myModo = modo;

                myConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                myNota = new Ordem_Servico_Nota(Util.Sessao.Sessao_Atual, myConexao);

                // The first load always uses Conjugado. Opcao_Alterada reloads with the chosen
                // option later.
                Exception objErro = myNota.Carregar(myIds, myModo,
                                Ordem_Servico_Nota.eOpcao.Conjugado);

                if (objErro != null)
                {
                    Util.Trabalho.Descansar();
                    Util.Erros.Processar_Erro(objErro);
                    return false;
                }

                // Only Faturamento counts as the service invoice. Both remessa modes take the else
                // branches below.
                bool bServico = myModo == Ordem_Servico_Nota.eModo.Faturamento;

                // Three titles: Faturamento, Remessa_Produto_Objeto, and any other mode.
                Text = bServico ? "Nota Fiscal de Faturamento da OS" : myModo == Ordem_Servico_Nota.eModo.Remessa_Produto_Objeto ? 
                             "Nota Fiscal de Remessa da OS (Produto Objeto)" : "Nota Fiscal de Remessa da OS (Itens)";

                layoutControlItem_Opcao.Visibility = bServico
                                ? DevExpress.XtraLayout.Utils.LayoutVisibility.Always
                                : DevExpress.XtraLayout.Utils.LayoutVisibility.Never;

                // na OS de remessa não dá para escolher a opção, só na de
                // serviço
                layoutControlItem_Condicao.Visibility = bServico
                                ? DevExpress.XtraLayout.Utils.LayoutVisibility.Always
                                : DevExpress.XtraLayout.Utils.LayoutVisibility.Never;

                layoutControlItem_Desconto.Visibility = bServico
                                ? DevExpress.XtraLayout.Utils.LayoutVisibility.Always
                                : DevExpress.XtraLayout.Utils.LayoutVisibility.Never;

                // tipo e status da OS só são escolhidos na OS de remessa
                layoutControlItem_Tipo_OS.Visibility = bServico
                                ? DevExpress.XtraLayout.Utils.LayoutVisibility.Never
                                : DevExpress.XtraLayout.Utils.LayoutVisibility.Always;

                layoutControlItem_Status_OS.Visibility = bServico
                                ? DevExpress.XtraLayout.Utils.LayoutVisibility.Never
                                : DevExpress.XtraLayout.Utils.LayoutVisibility.Always;

                // The Serviço column exists only for Faturamento. It is placed right after
                // Unidade.
                gridColumn_Linha_Servico.Visible = bServico;

                if (bServico)
                    gridColumn_Linha_Servico.VisibleIndex =
                                    gridColumn_Linha_Unidade.VisibleIndex + 1;

                // movimentos da nota
                Exception objErroMov = myNota.Movimentos(myModo, out List<KeyValuePair<string, string>> lstMovimentos);

                // Thrown so the catch below shows it and returns false, the same outcome as a
                // failed load.
                if (objErroMov != null)
                    throw objErroMov;

                comboBoxEdit_Movimento.Properties.Items.Clear();

                foreach (KeyValuePair<string, string> oMovimento in lstMovimentos)
                    comboBoxEdit_Movimento.CALTARIX_Adicionar_Item(oMovimento.Key, oMovimento.Value);

                // filial
                caltarixFiltro_Filial.CALTARIX_Permitir_Opcao_Todos = false;
                // The branch list has to be loaded before the current branch can be assigned, and
                // Carregar_Series reads that branch.
                caltarixFiltro_Filial.CALTARIX_Carregar(myConexao);
                caltarixFiltro_Filial.Filial = Util.Logon.Filial_Atual;

                Carregar_Series();

                // vendedor logado (pode faltar)
                caltarixFiltro_Vendedor.CALTARIX_Permitir_Opcao_Todos = false;

                caltarixFiltro_Vendedor.CALTARIX_Carregar(myConexao,
                                CALTARIXFiltro_Vendedor_searchLookUpEdit.eLoadType.Apenas_Ativos);

                // Vendor choice order: the logged-in vendor, then the vendor from the OS, then
                // null (empty field).
                string sVendedor = Util.Logon.Vendedor_Logado?.ID ?? string.Empty;

                if (string.IsNullOrWhiteSpace(sVendedor))
                    // sem vendedor logado, cai no vendedor da OS
                    sVendedor = myNota.Vendedor_OS;

                caltarixFiltro_Vendedor.CALTARIX_Vendedor = string.IsNullOrWhiteSpace(sVendedor)
                                ? null
                                : new AtmosObjetosVendedor(null) { ID = sVendedor };

                // sugestões iguais de todas as ordens marcadas
                Mostrar_Cliente(myNota.Cliente_Sugerido);

                // The payment condition list is loaded only for Faturamento. Remessa loads the OS
                // type and status combos instead.
                if (bServico)
                {
                    caltarixFiltro_Condicao.CALTARIX_Permitir_Opcao_Todos = false;
                    caltarixFiltro_Condicao.CALTARIX_Carregar(myConexao,
                                    CALTARIXFiltro_Condicao_Pagto_searchLookUpEdit.eModo.Apenas_Vendas, false);
                }
                else
                {
                    comboBoxEdit_Tipo_OS.Properties.Items.Clear();
                    comboBoxEdit_Tipo_OS.CALTARIX_Carregar_Tipo_OS(myConexao, true, cntTexto_Nao_Alterar);
                    // Positions at the suggested type, or at index 0 when there is no suggestion.
                    // The status list depends on this type, so it is loaded right after.
                    Posicionar(comboBoxEdit_Tipo_OS, myNota.Tipo_OS_Sugerido, 0);
                    Carregar_Status_OS(myNota.Status_OS_Sugerido);
                }

                // Runs last because it positions the movement and series combos, which must
                // already be filled.
                Mostrar_Carga();

                Util.Trabalho.Descansar();
                return true;
            }
            catch (Exception objErro)
            {
                Util.Trabalho.Descansar();
                Util.Erros.Processar_Erro(objErro);
                return false;
            }
            finally
            {
                // Cleared in finally, so the handlers work again after a success or a failure.
                myCarregando = false;
            }
        }

        /// <summary>
        /// Mostra os itens carregados e os avisos da carga.
        /// </summary>
        private void Mostrar_Carga()
        {
            // The client shown in the header comes from the first order only.
            Ordem_Servico_Nota.OS_Origem oOrigem =
                            myNota.Ordens.FirstOrDefault();

            string sCliente = oOrigem == null
                            ? string.Empty
                            : oOrigem.Cliente + " - " + oOrigem.Cliente_Nome;

            // For orders 101 and 102 with client C1 named X, the label reads "OS 101, 102   |
            // Cliente: C1 - X". The client part is dropped when there are no orders.
            labelControl_OS.Text = "OS " +
                            string.Join(", ", myNota.Ordens.Select(o => o.Numero)) +
                            (sCliente == string.Empty
                                ? string.Empty
                                : "   |   Cliente: " + sCliente);

            labelControl_Avisos.Text = string.Join(Environment.NewLine, myNota.Avisos);
            // The warnings row stays hidden when the load produced no warnings.
            layoutControlItem_Avisos.Visibility = myNota.Avisos.Count > 0
                            ? DevExpress.XtraLayout.Utils.LayoutVisibility.Always
                            : DevExpress.XtraLayout.Utils.LayoutVisibility.Never;

            // A new wrapper is built on every load, so after Opcao_Alterada the grid shows the
            // reloaded myNota.Linhas.
            myLinhas = new BindingList<Ordem_Servico_Nota.Linha>(myNota.Linhas);
            gridControl_Linhas.DataSource = myLinhas;
            // With checkbox selection this leaves no row marked after a load, so the operator
            // always ticks rows again.
            gridView_Linhas.ClearSelection();

            // With no suggested movement, the combo goes to -1, meaning nothing is selected.
            Posicionar(comboBoxEdit_Movimento, myNota.Movimento_Sugerido, -1);
            Posicionar_Serie_Sugerida();

            if (myModo == Ordem_Servico_Nota.eModo.Faturamento)
            {
                // An empty suggested condition clears the field instead of looking up an empty ID.
                caltarixFiltro_Condicao.Condicao_Pagamento =
                    myNota.Condicao_Sugerida == string.Empty ? null
                        : new BriveVan.Objetos.clsCondicao_Pagamento(null) { ID = myNota.Condicao_Sugerida };

                spinEdit_Desconto.EditValue = myNota.Desconto_Sugerido;
            }
        }

        /// <summary>
        /// Posiciona a combo na chave sugerida ou, sem ela, na posição
        /// informada.
        /// </summary>
        private static void Posicionar(
                        ComboBoxEdit objCombo, string sID, int iPosicao_Vazia)
        {
            // The key is trimmed, so a suggestion of " 12 " matches the item "12". Null is treated
            // as empty.
            objCombo.CALTARIX_Posicionar_Item((sID ?? string.Empty).Trim(), iPosicao_Vazia);
        }

        /// <summary>
        /// Posiciona a combo de série na série sugerida. Se ela não estiver
        /// na lista da filial, a combo fica como está.
        /// </summary>
        private void Posicionar_Serie_Sugerida()
        {
            // Both a null engine and an empty suggestion end in an early return that leaves the
            // series untouched.
            string sSerie = (myNota?.Serie_Sugerida ?? string.Empty).Trim();

            if (sSerie == string.Empty) return;

            for (int i = 0; i < comboBoxEdit_Serie.Properties.Items.Count; i++)
            {
                // Linear search on the item key; the first match wins. When nothing matches, the
                // combo keeps its index, which is -1 right after Carregar_Series.
                if (Dicionario.Pegar_Chave(comboBoxEdit_Serie.Properties.Items[i]) == sSerie)
                {
                    comboBoxEdit_Serie.SelectedIndex = i;
                    return;
                }
            }
        }

        /// <summary>
        /// Carrega as séries fiscais da filial marcada na tela.
        /// </summary>
        private void Carregar_Series()
        {
            // Cleared first so an earlier branch's series never remains, even when no branch is
            // selected.
            comboBoxEdit_Serie.Properties.Items.Clear();
            comboBoxEdit_Serie.SelectedIndex = -1;

            BriveVan.Objetos.clsFilial objFilial = caltarixFiltro_Filial.Filial;
            if (objFilial == null) return;

            // Only series of the selected branch are listed, so the suggestion is searched again
            // each time the branch changes.
            comboBoxEdit_Serie.CALTARIX_Carregar_Serie_Fiscal(
                            myConexao, objFilial, false, "<NÃO DEFINIDO>");
        }

        /// <summary>
        /// Carrega os status da OS, filtrados pelo tipo escolhido na tela ou,
        /// sem ele, pelo tipo da primeira ordem.
        /// </summary>
        private void Carregar_Status_OS(string sStatus)
        {
            string sTipo = string.Empty;

            // A key of "-1" counts as no selection, the same rule Chave_Combo uses.
            var objTipo = comboBoxEdit_Tipo_OS.CALTARIX_Pegar_Item();
            if (objTipo != null && objTipo.Chave != "-1")
                sTipo = objTipo.Chave;

            // Falls back to the first order's type. If there are no orders the type stays empty
            // and every status is loaded unfiltered.
            if (sTipo == string.Empty)
                sTipo = myNota.Ordens.FirstOrDefault()?.Tipo ?? string.Empty;

            comboBoxEdit_Status_OS.Properties.Items.Clear();
            comboBoxEdit_Status_OS.SelectedIndex = -1;

            if (sTipo == string.Empty)
                comboBoxEdit_Status_OS.CALTARIX_Carregar_Status_OS(
                                myConexao, true, cntTexto_Nao_Alterar);
            else
                comboBoxEdit_Status_OS.CALTARIX_Carregar_Status_OS(myConexao,
                                new BriveVan.Objetos.clsOrdem_Servico_Tipo(null) { ID = sTipo },
                                true, cntTexto_Nao_Alterar);

            // Positions at the given status, or at index 0 when it is missing.
            Posicionar(comboBoxEdit_Status_OS, sStatus, 0);
        }

        private void Opcao_Alterada()
        {
            // Ignored during loading and before Preparar has created the engine.
            if (myCarregando || myNota == null) return;
            // The option radio is shown only for Faturamento, so any other mode does not reload
            // here.
            if (myModo != Ordem_Servico_Nota.eModo.Faturamento) return;

            // Set so that controls refilled by Mostrar_Carga do not trigger Filial_Alterada or
            // Tipo_OS_Alterado.
            myCarregando = true;
            try
            {
                Util.Trabalho.Iniciar();

                Exception objErro = myNota.Carregar(myIds, myModo, Opcao_Da_Tela());

                if (objErro != null)
                {
                    Util.Trabalho.Descansar();
                    // On failure the grid is emptied and myLinhas set to null, so Montar refuses
                    // to build from lines that no longer match the chosen option.
                    gridControl_Linhas.DataSource = null;
                    myLinhas = null;
                    Util.Erros.Processar_Erro_Flyout(objErro, this);
                    return;
                }

                // Refills the grid and reapplies the suggestions, which clears the operator's
                // ticks and edits.
                Mostrar_Carga();

                Util.Trabalho.Descansar();
            }
            catch (Exception objErro)
            {
                Util.Trabalho.Descansar();
                Util.Erros.Processar_Erro(objErro);
            }
            finally
            {
                myCarregando = false;
            }
        }

        private void Filial_Alterada()
        {
            if (myCarregando || myNota == null) return;

            try
            {
                // The series depend on the branch, so they are reloaded and the suggestion applied
                // again. Errors are shown and the form stays open.
                Carregar_Series();
                Posicionar_Serie_Sugerida();
            }
            catch (Exception objErro)
            {
                Util.Erros.Processar_Erro(objErro);
            }
        }

        private void Tipo_OS_Alterado()
        {
            if (myCarregando || myNota == null) return;

            try
            {
                // Statuses are filtered by the newly selected type, and the status suggested by
                // the load is applied again.
                Carregar_Status_OS(myNota.Status_OS_Sugerido);
            }
            catch (Exception objErro)
            {
                Util.Erros.Processar_Erro(objErro);
            }
        }

        private void Mostrar_Cliente(string sCliente)
        {
            // Cleared first so a failed load or an empty code never leaves the previous client in
            // place.
            uscCliente.CALTARIX_Limpar();

            if (string.IsNullOrWhiteSpace(sCliente)) return;

            var objCliente = new AtmosObjetosCliente(null) { Conexao = myConexao, ID = sCliente };

            // The client is set only when loading by code succeeds; otherwise the field stays
            // empty.
            if (objCliente.Carregar_Para_Persistencia(AtmosObjetosCliente.eCarregar_Persistencia_Por.Codigo))
                uscCliente.CALTARIX_Cliente = objCliente;
        }

        /// <summary>
        /// Marca em vermelho o pendente zerado e em destaque a quantidade da
        /// nota passando do que falta emitir.
        /// </summary>
        private void GridView_Linhas_RowCellStyle(object sender, DevExpress.XtraGrid.Views.Grid.RowCellStyleEventArgs e)
        {
            var oLinha = gridView_Linhas.GetRow(e.RowHandle) as Ordem_Servico_Nota.Linha;
            if (oLinha == null) return;

            // A pending quantity of zero or less shows as critical. For example, with pending 2
            // and an invoice quantity of 3, only the quantity cell is highlighted, in bold warning
            // color.
            if (e.Column == gridColumn_Linha_Pendente && oLinha.Pendente <= 0)
                e.Appearance.ForeColor = DevExpress.LookAndFeel.DXSkinColors.ForeColors.Critical;
            else if (e.Column == gridColumn_Linha_Quantidade_Nota && oLinha.Quantidade_Nota > oLinha.Pendente)
            {
                e.Appearance.ForeColor = DevExpress.LookAndFeel.DXSkinColors.ForeColors.Warning;
                e.Appearance.FontStyleDelta = System.Drawing.FontStyle.Bold;
            }
        }

        private Ordem_Servico_Nota.eOpcao Opcao_Da_Tela()
        {
            // The radio items carry 0, 1 and 2 and are cast straight to eOpcao. A null EditValue
            // becomes 0.
            return (Ordem_Servico_Nota.eOpcao)Convert.ToInt32(radioGroup_Opcao.EditValue ?? 0);
        }

        // ============================================================
        // Montagem
        // ============================================================

        private static string Chave_Combo(ComboBoxEdit objCombo)
        {
            var objItem = objCombo.CALTARIX_Pegar_Item();

            // Nothing selected, or the "-1" entry, gives an empty key, which the parameters treat
            // as not filled in.
            return objItem == null || objItem.Chave == "-1"
                            ? string.Empty
                            : (objItem.Chave ?? string.Empty);
        }

        /// <summary>
        /// Efetiva as marcações da grade nos itens. O DataSource é a própria
        /// lista, mas passa pela grade antes de virar a nota.
        /// </summary>
        private void Aplicar_Marcacao()
        {
            // Commits a cell still being edited, so a quantity that was typed but not yet
            // committed reaches its Linha before the build.
            gridView_Linhas.PostEditor();
            gridView_Linhas.UpdateCurrentRow();

            // All ticks are cleared first, so rows unmarked in the grid do not stay marked from an
            // earlier attempt.
            foreach (Ordem_Servico_Nota.Linha linha in myNota.Linhas)
                linha.Marcada = false;

            foreach (int iRowHandle in gridView_Linhas.CALTARIX_Pegar_RowHandles(true))
            {
                var oLinha = gridView_Linhas.GetRow(iRowHandle) as Ordem_Servico_Nota.Linha;
                if (oLinha != null) oLinha.Marcada = true;
            }
        }

        private Ordem_Servico_Nota.Parametros Parametros_Da_Tela()
        {
            // Fields that do not apply to the mode are sent empty or 0. For example, remessa
            // always sends a discount of 0, and Faturamento sends no OS type or status.
            bool bServico = myModo == Ordem_Servico_Nota.eModo.Faturamento;
 
            return new Ordem_Servico_Nota.Parametros
            {
                Filial = caltarixFiltro_Filial.Filial?.ID ?? string.Empty,
                Movimento = Chave_Combo(comboBoxEdit_Movimento),
                Serie = Chave_Combo(comboBoxEdit_Serie),

                Cliente = uscCliente.CALTARIX_Cliente?.ID ?? string.Empty,
                Vendedor = caltarixFiltro_Vendedor.CALTARIX_Vendedor?.ID ?? string.Empty,

                Condicao = bServico
                                ? caltarixFiltro_Condicao.Condicao_Pagamento?.ID ?? string.Empty
                                : string.Empty,
                Desconto = bServico
                                ? Convert.ToDecimal(spinEdit_Desconto.EditValue ?? 0)
                                : 0,

                Tipo_OS = bServico
                                ? string.Empty
                                : Chave_Combo(comboBoxEdit_Tipo_OS),
                Status_OS = bServico
                                ? string.Empty
                                : Chave_Combo(comboBoxEdit_Status_OS)
            };
        }

        /// <summary>
        /// Chave de uma linha para comparar a grade antes e depois de montar.
        /// </summary>
        private static string Chave_Linha(Ordem_Servico_Nota.Linha l)
        {
            // Matches lines by order key and item key, case-insensitively. Keys "ab" and "x1" give
            // "AB|X1".
            return l.OS_Pkey.ToUpperInvariant() + "|" + l.Item_Pkey.ToUpperInvariant();
        }

        /// <summary>
        /// Monta a nota e envia para a tela de Inclusão de Nota Fiscal Própria.
        /// A montagem não grava nada: a tela de Inclusão recebe a nota em
        /// memória e a grava se o operador salvar.
        /// </summary>
        private void Montar()
        {
            // Nothing happens when loading or the last option reload failed.
            if (myNota == null || myLinhas == null) return;

            // The ticks and edits must be applied to myNota.Linhas before Conferir and
            // Linhas_Acima_Do_Pendente read them.
            Aplicar_Marcacao();

            Ordem_Servico_Nota.Parametros objParametros = Parametros_Da_Tela();

            // confere parâmetros e pendentes antes de abrir a conexão
            Exception objErro = myNota.Conferir(objParametros);

            if (objErro != null)
            {
                Util.Erros.Processar_Erro_Flyout(objErro, this);
                return;
            }

            // Lines whose invoice quantity is above the pending quantity do not block the build;
            // the operator is asked to confirm.
            List<Ordem_Servico_Nota.Linha> lstExcedentes = myNota.Linhas_Acima_Do_Pendente();

            if (lstExcedentes.Count > 0)
            {
                // At most 10 lines are listed. With 13 excess lines the message shows 10 and then
                // "- e mais 3".
                string sLista = string.Join(Environment.NewLine,
                                lstExcedentes.Take(10).Select(l =>
                                    string.Format("- OS {0}, {1}: {2:N4} com pendente de {3:N4}",
                                    l.OS_Numero, l.Codigo, l.Quantidade_Nota, l.Pendente)));

                if (Util.Mensagem.Exibir_Pergunta_Sim_Nao($"A quantidade passa do que falta emitir em " +
                                $"{(lstExcedentes.Count == 1 ? "1 linha:" : $"{lstExcedentes.Count} linhas:")}{Environment.NewLine}{Environment.NewLine}" +
                                $"{sLista}{(lstExcedentes.Count > 10 ? Environment.NewLine + $"- e mais {lstExcedentes.Count - 10}" : string.Empty)}" +
                                $"{Environment.NewLine}{Environment.NewLine}Montar a nota assim mesmo?", this) == DialogResult.No)
                    return;
            }

            ConexaoSqlClient objConexao = null;
            BriveVan.Negocios.Faturamento.Nota_Fiscal_Propria_Inclusao objNota = null;
            List<string> lstAvisos = new List<string>();

            try
            {
                Util.Trabalho.Iniciar();

                // A new connection, separate from myConexao, so the built invoice can be handed
                // over together with its connection.
                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

                // monta de novo em um motor novo sobre a conexão, para editar
                // as linhas desta tela sem interferir na carga original
                var objNotaBase = new Ordem_Servico_Nota(Util.Sessao.Sessao_Atual, objConexao);
                // Reloads using the option the screen is showing, so the fresh lines follow the
                // grid.
                objErro = objNotaBase.Carregar(myIds, myModo, myNota.Opcao);

                // ToDictionary throws on a repeated order and item key; the catch below then turns
                // that into the error shown.
                if (objErro == null)
                {
                    // aplica na carga nova a marcação e os valores editados
                    // na grade desta tela
                    System.Collections.Generic.Dictionary<string, Ordem_Servico_Nota.Linha> linhasEditadas =
                        myNota.Linhas.ToDictionary(Chave_Linha, l => l);

                    int iAplicadas = 0;

                    foreach (Ordem_Servico_Nota.Linha linha in objNotaBase.Linhas)
                    {
                        Ordem_Servico_Nota.Linha linhaEditada;
                        // Only lines still ticked on screen are copied, together with the edited
                        // quantity and unit price. Unticked fresh lines keep their own state.
                        if (linhasEditadas.TryGetValue(Chave_Linha(linha), out linhaEditada) && linhaEditada.Marcada)
                        {
                            linha.Marcada = true;
                            linha.Quantidade_Nota = linhaEditada.Quantidade_Nota;
                            linha.Unitario_Nota = linhaEditada.Unitario_Nota;
                            iAplicadas++;
                        }
                    }

                    // Counts must match. For example, if 3 lines are ticked on screen but only 2
                    // still exist in the reload, the build stops with a message asking to reopen
                    // the screen.
                    if (iAplicadas != myNota.Linhas.Count(l => l.Marcada))
                        // alguma linha marcada não está mais nas ordens
                        objErro = new MensagemInformativa_Exception(
                                        "As ordens de serviço mudaram desde que esta " +
                                        "tela foi aberta. Feche e abra a tela de novo.");
                    else
                        objErro = objNotaBase.Montar(objParametros, out objNota, out lstAvisos);
                }

                Util.Trabalho.Descansar();
            }
            catch (Exception ex)
            {
                // A thrown exception takes the same path as a returned error below.
                objErro = ex;
                Util.Trabalho.Descansar();
            }

            if (objErro != null)
            {
                // On any failure this connection is closed here, because it will never reach the
                // inclusion screen.
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                    objConexao.Fechar();

                Util.Erros.Processar_Erro_Flyout(objErro, this);
                return;
            }

            // Warnings from the build are shown but do not stop the handover.
            if (lstAvisos.Count > 0)
                Util.Mensagem.Exibir_Aviso(string.Join(Environment.NewLine, lstAvisos), this);

            // Abre a tela de Inclusão com a nota já montada em memória. A
            // Inclusão é que grava no banco quando a nota é confirmada.
            int iNota = frmNota_Fiscal_Propria_Inclusao.Incluir(
                            this,
                            objNota,
                            objConexao);

            // When the inclusion screen returns 0, this form stays open so the operator can change
            // the selection and build again.
            if (iNota > 0)
            {
                Nota_Gerada_ID = iNota;
                DialogResult = DialogResult.OK;
                Close();
            }
        }
    }
}
