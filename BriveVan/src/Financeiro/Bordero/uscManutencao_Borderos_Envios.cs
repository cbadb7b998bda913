using CALTARIX;
using CALTARIX.Exceptions;
using CALTARIX.Extensions;
using static CALTARIX.Winforms.Util;
using BriveVan;
using BriveVan._Util;
using BriveVan._Util.Seguranca;
using BriveVan.Componentes;
using BriveVan.Componentes.CALTARIXFormularios;
using BriveVan.Componentes.Extensoes;
using BriveVan.Componentes.Util;
using BriveVan.Negocios.Financeiro.Bordero;
using DevExpress.Utils;
using DevExpress.XtraBars.Ribbon;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using static CALTARIX.Winforms.Util.Funcoes_RibbonControl;

namespace BriveVan.Financeiro.Bordero
{
    [ToolboxItem(false)]
    public partial class uscManutencao_Borderos_Envios : UserControl
    {
        #region Constantes

        private const string cntDiretiva_Liberar = "DRTV_FIN_PAGAR_BANCO_LIBERAR";
        /// <summary>
        /// Release requires both directives, one for generic access and one for editing, and both
        /// are checked together in Liberar.
        /// </summary>
        private const string cntDiretiva_Alterar = "DRTV_FIN_PAGAR_ALTERAR";

        /// <summary>
        /// Prefixo do texto da coluna resultado quando a ação da linha saiu como esperado.
        /// </summary>
        private const string cntFeito = "Feito";

        /// <summary>
        /// Prefixo do texto da coluna resultado quando a ação da linha não saiu como esperado.
        /// </summary>
        private const string cntNao_Feito = "Não feito";

        /// <summary>
        /// GUID do layout da grid do grid controlado.
        /// </summary>
        private const string myGrid_Layout_ID = "F0232342-8F4E-48AE-90FC-EC3675C14666";

        #endregion

        #region Atributos

        private Form myOwner;
        private RibbonControl myRibbonControl;
        private bool myCarregado;
        private Manutencao_Bordero_Envios myEnvios;

        #endregion

        #region Evento

        public event EventHandler<CALTARIX_Atualizar_GridEventArgs> CALTARIX_Atualizar_Grid;

        #endregion

        /// <summary>
        /// Status da caixa. Enquanto marcada, todas as requisições aparecem, inclusive as encerradas.
        /// </summary>
        public bool Mostrar_Todas
        {
            get { return checkEdit_Mostrar_Todas.Checked; }
        }

        /// <summary>
        /// Padrão de exibição da barra de progresso que informa que a tela está trabalhando na busca.
        /// </summary>
        public bool CALTARIX_Trabalhando
        {
            get { return gridControl_Envios.CALTARIX_Trabalhando_ProgressPanel(); }
            set
            {
                if (value)
                {
                    gridControl_Envios.CALTARIX_Trabalho_Iniciar_ProgressPanel();
                }
                else
                {
                    gridControl_Envios.CALTARIX_Trabalho_Descansar_ProgressPanel();
                }
            }
        }

        /// <summary>
        /// Último resultado de cada requisição nesta sessão, pelo ID. A consulta do grid zera a coluna,
        /// então o texto de uma ação vive aqui. Ao trocar de filtro, volta com o texto pelas chaves remarcadas.
        /// </summary>
        private Dictionary<int, string> myResultados = new Dictionary<int, string>();

        /// <summary>
        /// Chaves a marcar depois da próxima consulta. Preenchida pela ação, consumida pelo Atualizar_Grid.
        /// </summary>
        private List<string> myRemarcar = new List<string>();

        public uscManutencao_Borderos_Envios(Form owner)
        {
            // The owner is used only as the parent of the sending form, so the dialog stays above
            // the host window.
            myOwner = owner;
            InitializeComponent();

            gridView_Envios.DoubleClick +=
                delegate (object s, EventArgs e)
                {
                    // The call is posted instead of run directly, so the modal form opens only
                    // after the double-click handler has returned to the grid.
                    gridView_Envios.GridControl.BeginInvoke((Action)delegate () { Abrir_Envio(); });
                };

            gridView_Envios.FocusedRowChanged +=
                delegate (object s, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e) { Gerenciar_Ribbon(); };

            gridView_Envios.SelectionChanged +=
                delegate (object s, DevExpress.Data.SelectionChangedEventArgs e) { Gerenciar_Ribbon(); };

            // Habilita / Desabilita os botões do ribbon de acordo com o filtro do grid.
            gridView_Envios.ColumnFilterChanged +=
                delegate (object s, EventArgs e) { Gerenciar_Ribbon(); };

            // Alinha o texto do rodapé igual ao cabeçalho da coluna.
            gridView_Envios.CustomDrawFooterCell +=
                delegate (object s, DevExpress.XtraGrid.Views.Grid.FooterCellCustomDrawEventArgs e)
                {
                    e.Appearance.TextOptions.HAlignment = e.Column.AppearanceHeader.HAlignment;
                };

            // A pendência vazia fica cinza, e o resultado ganha cor conforme deu certo ou não.
            gridView_Envios.RowCellStyle +=
                delegate (object s, DevExpress.XtraGrid.Views.Grid.RowCellStyleEventArgs e)
                {
                    Manutencao_Bordero_Envios_GridCol linha =
                        gridView_Envios.GetRow(e.RowHandle) as Manutencao_Bordero_Envios_GridCol;
                    if (linha == null) return;

                    if (e.Column == gridColumn_Resultado)
                    {
                        if (linha.GridCol_Resultado.StartsWith(cntNao_Feito))
                        {
                            e.Appearance.ForeColor = DevExpress.LookAndFeel.DXSkinColors.ForeColors.Critical;
                        }
                        else if (linha.GridCol_Resultado.StartsWith(cntFeito))
                        {
                            e.Appearance.ForeColor = DevExpress.LookAndFeel.DXSkinColors.ForeColors.Information;
                        }
                    }
                    else if (e.Column == gridColumn_Pendencia &&
                             linha.Pendencia == Manutencao_Bordero_Envios_GridCol.ePendencia.Nada_A_Fazer)
                    {
                        e.Appearance.ForeColor = Color.Gray;
                    }
                };

            // Marcou ou desmarcou mostrar todas: pede a consulta de novo com o novo estado.
            checkEdit_Mostrar_Todas.CheckedChanged +=
                delegate (object s, EventArgs e)
                {
                    // The guard prevents a query before Carregar has configured the grid and
                    // raised the first refresh.
                    if (myCarregado) CALTARIX_Atualizar_Grid?.Invoke(this, new CALTARIX_Atualizar_GridEventArgs());
                };
        }

        #region Métodos

        /// <summary>
        /// Inicializa componentes, como layouts do grid, botões de ações do grid, e define delegates.
        /// </summary>
        private void Inicializar_Componentes()
        {
            caltarixOpcoesGridView_Principal.CALTARIX_GridView_Controlado = gridView_Envios;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Colunas = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Desmarcar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Editar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Expandir = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Exportar = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Imprimir = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Marcar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Processar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Recolher = true;
            // Layouts are saved under this fixed GUID and the logged-in user, so changing the
            // constant loses the layouts users have saved.
            caltarixOpcoesGridView_Principal.CALTARIX_Carregar_Layouts(Guid.Parse(myGrid_Layout_ID), Util.Logon.Usuario_Logado);
            // Refresh requests from the options bar are passed to this control's event, so the
            // host handles every query in one place.
            caltarixOpcoesGridView_Principal.CALTARIX_Atualizar_Grid +=
                delegate (object s, CALTARIX_Atualizar_GridEventArgs e) { CALTARIX_Atualizar_Grid?.Invoke(this, e); };

            gridView_Envios.CALTARIX_Ajustar_UI(new ExtGridView.GridView_Atributos()
            {
                Editavel = DefaultBoolean.False,
                Quebrar_Linha_Header = DefaultBoolean.True,
                Quebrar_Linha_Row = false,
                Exibir_Auto_Filtro = DefaultBoolean.True,
                Exibir_Indicador_Registro = DefaultBoolean.True,
                Exibir_Linhas_Horizontais = DefaultBoolean.True,
                Exibir_Linhas_Verticais = DefaultBoolean.False,
                Exibir_Linhas_Zebradas = DefaultBoolean.True,
                Exibir_Rodape = DefaultBoolean.True,
                Exibir_Painel_Agrupamento = DefaultBoolean.True,
                Exibir_Checkbox_Selecao = true,
                Exibir_Foco_Na_Selecao = true,
                Exibir_Painel_Busca = true,
                Permitir_Filtrar_Coluna = true
            });

            Gerenciar_Ribbon();
        }

        /// <summary>
        /// Método responsável em inicializar interface gráfica carregar interface com dados.
        /// </summary>
        public void Carregar()
        {
            // Setup runs only on the first call. Later calls only request the query again.
            if (!myCarregado)
            {
                Inicializar_Componentes();
            }

            myCarregado = true;
            CALTARIX_Atualizar_Grid?.Invoke(this, new CALTARIX_Atualizar_GridEventArgs());
        }

        /// <summary>
        /// Popula grid com o resultado da consulta.
        /// </summary>
        /// <param name="objEnvios">Resultado da consulta de envios.</param>
        public void Atualizar_Grid(Manutencao_Bordero_Envios objEnvios, string sID_Item_Selecionado)
        {
            // Ao trocar o filtro a consulta refaz a busca, e a posição antiga pode sumir ou mudar.
            // Guarda o ID do item em foco para voltar a posicionar, a menos que tenha vindo um foco fixo.
            if (sID_Item_Selecionado.IsNullOrWhiteSpace() && gridView_Envios.FocusedRowHandle >= 0)
            {
                sID_Item_Selecionado = gridView_Envios.GetFocusedRowCellValue("GridCol_ID")?.ToString() ?? string.Empty;
            }

            myEnvios = objEnvios;

            // O resultado é montado pela consulta, a coluna volta zerada. O texto da sessão fica
            // na memória da tela, e é reaplicado aqui a cada linha.
            foreach (Manutencao_Bordero_Envios_GridCol objLinha in myEnvios.Itens)
            {
                // This runs before the DataSource assignment, so the grid binds rows that already
                // carry the session text. Rows whose ID had no action keep the empty value the
                // query returns.
                if (myResultados.TryGetValue(objLinha.GridCol_ID, out var sTexto))
                {
                    objLinha.GridCol_Resultado = sTexto;
                }
            }

            gridControl_Envios.DataSource = myEnvios.Itens;

            if (!sID_Item_Selecionado.IsNullOrWhiteSpace())
            {
                for (int i = 0; i < gridView_Envios.RowCount; i++)
                {
                    // The comparison is on the ID as text, because the ID arrives as a string from
                    // the event or the focused cell. If no visible row matches, the focus stays
                    // where the grid put it.
                    if (gridView_Envios.GetRowCellValue(i, "GridCol_ID")?.ToString() == sID_Item_Selecionado)
                    {
                        gridView_Envios.FocusedRowHandle = i;
                        break;
                    }
                }
            }

            // Depois de uma ação, as linhas que não saíram como esperado voltam marcadas para a próxima ação.
            // A seleção é zerada antes, porque a consulta reconstrói o grid.
            if (myRemarcar.Count > 0)
            {
                gridView_Envios.ClearSelection();
                gridView_Envios.CALTARIX_Marcar_Chaves("GridCol_ID", myRemarcar);
                // A new list is assigned after use, so keys are marked again only once. A later
                // filter change or refresh will not bring back an old selection.
                myRemarcar = new List<string>();
            }

            Gerenciar_Ribbon();
        }

        /// <summary>
        /// Habilita e desabilita botões do ribbon de acordo com o status da seleção do grid.
        /// </summary>
        private void Gerenciar_Ribbon()
        {
            // Grid events can fire before Criar_Ribbon has set the ribbon. Until then there is
            // nothing to enable.
            if (myRibbonControl == null) return;

            try
            {
                // The ribbon is re-enabled on every pass, so a failure in an earlier pass does not
                // keep it disabled.
                myRibbonControl.Enabled = true;

                List<string> listMarcadas = gridView_Envios.CALTARIX_Pegar_Chaves("GridCol_ID");

                myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Envios_Liberar").Enabled = listMarcadas.Count > 0;
                myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Envios_Consultar").Enabled = listMarcadas.Count > 0;
                myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Envios_Abrir").Enabled = gridView_Envios.FocusedRowHandle >= 0;
            }
            catch
            {
                // Any exception while reading keys or finding buttons disables the whole ribbon.
                // The buttons are not left half updated.
                myRibbonControl.Enabled = false;
            }
        }

        /// <summary>
        /// Cria os grupos de ações na página do ribbon do formulário hospedeiro.
        /// </summary>
        /// <param name="objRibbonPage">Página de comandos de ação.</param>
        public void Criar_Ribbon(RibbonPage objRibbonPage)
        {
            myRibbonControl = objRibbonPage.Ribbon;

            RibbonPageGroup objGrupo_Pedido = objRibbonPage.CALTARIX_Criar_Grupo("Envios ao Banco", "ribbonPageGroup_Envios_Banco");
            objGrupo_Pedido.Tag = "##";

            objGrupo_Pedido.CALTARIX_Criar_Botao("Liberar", "barButtonItem_Envios_Liberar", svgImageCollection["liberar"]).ItemClick
                += (s, e) => { Liberar(); };
            objGrupo_Pedido.CALTARIX_Criar_Botao("Consultar", "barButtonItem_Envios_Consultar", svgImageCollection["consultar"]).ItemClick
                += (s, e) => { Consultar(); };
            objGrupo_Pedido.CALTARIX_Criar_Botao("Abrir Envio", "barButtonItem_Envios_Abrir", svgImageCollection["actions_send"]).ItemClick
                += (s, e) => { Abrir_Envio(); };

            // Cria grupo com botão para fechar a janela.
            RibbonPageGroup grupo_fechar = Funcoes_RibbonControl.Criar_Grupo(objRibbonPage, "Fechar", "ribbonPageGroup_Fechar");
            grupo_fechar.Tag = "##";
            // The whole host form closes, not only this control.
            grupo_fechar.CALTARIX_Criar_Botao_Fechar().ItemClick += (e, s) => { ParentForm.Close(); };

            Gerenciar_Ribbon();
        }

        #endregion

        #region Ações

        /// <summary>
        /// Linhas do grid cujas chaves estão marcadas.
        /// </summary>
        private List<Manutencao_Bordero_Envios_GridCol> Linhas_Da_Acao()
        {
            List<string> listChaves = gridView_Envios.CALTARIX_Pegar_Chaves("GridCol_ID");

            // Before the first Atualizar_Grid there are no rows, so the result is an empty list
            // and the actions show their warning.
            if (myEnvios == null) return new List<Manutencao_Bordero_Envios_GridCol>();

            // Keys come back as text, so the int ID is compared in its string form.
            return myEnvios.Itens.Where(x => listChaves.Contains(x.GridCol_ID.ToString())).ToList();
        }

        /// <summary>
        /// Libera o pagamento no banco das requisições marcadas, depois de pedir certeza.
        /// Cada requisição é validada de novo na hora; a que não pode ser liberada fica de fora, com o motivo.
        /// </summary>
        private void Liberar()
        {
            List<Manutencao_Bordero_Envios_GridCol> listAcao = Linhas_Da_Acao();

            if (listAcao.Count == 0)
            {
                Util.Mensagem.Exibir_Aviso("Marque as requisições a liberar, ou posicione em uma.");
                return;
            }

            // An empty reason means the row can be released. Any other text is the reason shown to
            // the user.
            List<Manutencao_Bordero_Envios_GridCol> listValidas =
                listAcao.Where(x => Manutencao_Bordero_Envios.Motivo_Nao_Liberar(x).Length == 0).ToList();
            if (listValidas.Count == 0)
            {
                // With a single marked row its own reason is shown. With several, only a general
                // rule is given.
                if (listAcao.Count == 1)
                {
                    Util.Mensagem.Exibir_Aviso(string.Format("A requisição {0} não pode ser liberada. {1}",
                        listAcao[0].GridCol_Requisicao, Manutencao_Bordero_Envios.Motivo_Nao_Liberar(listAcao[0])));
                }
                else
                {
                    Util.Mensagem.Exibir_Aviso("Nenhuma das requisições marcadas está esperando liberação. " +
                        "Só a requisição enviada, e ainda não liberada, pode ser liberada.");
                }
                return;
            }

            // Confere as diretivas de acesso antes de liberar.
            clsRestricoes objRestricoes = new clsRestricoes();
            objRestricoes.Adicionar(clsRestricoes.eTipo_Informativo.Permissao_Acesso_Generico, cntDiretiva_Liberar);
            objRestricoes.Adicionar(clsRestricoes.eTipo_Informativo.Permissao_Para_Edicao, cntDiretiva_Alterar);
            string sObjeto = listValidas.Count == 1
                ? string.Format("Requisição {0}", listValidas[0].GridCol_Requisicao)
                : string.Format("{0} requisições", listValidas.Count);
            // Only the IDs of valid rows go into the access check, joined by commas, for example
            // "12,15,20". If the check fails, nothing is sent to the bank.
            if (!objRestricoes.Validar(sObjeto, string.Join(",", listValidas.Select(x => x.GridCol_ID)), GetType().FullName + ".Liberar()"))
            {
                return;
            }

            // Example: 5 marked and 3 valid gives 2 left out, and the note tells the user so,
            // after a blank line.
            int iFora = listAcao.Count - listValidas.Count;
            string sNota_Fora = iFora > 0
                ? string.Format("{0}{0}{1} requisição(ões) marcada(s) fica(m) de fora, com o motivo na coluna Resultado.", Environment.NewLine, iFora)
                : string.Empty;

            if (listValidas.Count == 1)
            {
                Manutencao_Bordero_Envios_GridCol objLinha = listValidas[0];
                if (Util.Mensagem.Exibir_Pergunta_Sim_Nao_Longa(string.Format("Liberar a requisição {0}, do borderô {1}, {2:C2}?",
                        objLinha.GridCol_Requisicao, objLinha.GridCol_Bordero, objLinha.GridCol_Valor) +
                    Environment.NewLine + Environment.NewLine +
                    "Com a liberação o banco debita a conta e paga cada título na data marcada. " +
                    "Os lançamentos que o banco recusou na validação não são pagos." + sNota_Fora) != DialogResult.Yes)
                {
                    return;
                }
            }
            else
            {
                // Only the first 10 requisitions are listed. With 14 valid rows the text lists 10
                // and ends with " e mais 4".
                List<string> listResumo = listValidas.Take(10)
                    .Select(x => string.Format("{0} ({1:C2})", x.GridCol_Requisicao, x.GridCol_Valor)).ToList();
                string sResumo = string.Join(", ", listResumo) +
                    (listValidas.Count > listResumo.Count ? string.Format(" e mais {0}", listValidas.Count - listResumo.Count) : string.Empty);

                CALTARIXFormularios objF = new CALTARIXFormularios();
                // The total sums only the valid rows, so rows left out never add to the amount
                // being confirmed.
                if (!objF.CALTARIX_Exibir_Confirmacao_Critica("Liberação de pagamentos em lote", string.Format(
                    "{0} requisições serão liberadas, somando {1:C2}: {2}. {3}{4}",
                    listValidas.Count, listValidas.Sum(x => x.GridCol_Valor), sResumo,
                    "Com a liberação o banco debita a conta e paga cada título na data marcada. " +
                    "Os lançamentos que o banco recusou na validação não são pagos.", sNota_Fora)))
                {
                    return;
                }
            }

            // The whole marked list goes to the batch, not just the valid rows. Rows excluded
            // above fail the same check again inside Executar_Em_Lote. They get "Não feito" with
            // their reason and are marked again, which is what the note about rows left out
            // promises the user.
            Executar_Em_Lote(listAcao, "Liberando requisições no banco, aguarde...", "Liberação concluída",
                Manutencao_Bordero_Envios.Motivo_Nao_Liberar,
                delegate (Manutencao_Bordero_Envios_GridCol objLinha)
                {
                    string sTexto;
                    Exception exErro = Negocios.Integracao.BancoBrasil.Pagamentos.Liberar(objLinha.GridCol_ID, false, out sTexto);
                    return new KeyValuePair<Exception, string>(exErro, sTexto);
                });
        }

        /// <summary>
        /// Consulta no banco o andamento das requisições marcadas, e baixa o que chegou a situação de paga.
        /// </summary>
        private void Consultar()
        {
            List<Manutencao_Bordero_Envios_GridCol> listAcao = Linhas_Da_Acao();

            if (listAcao.Count == 0)
            {
                Util.Mensagem.Exibir_Aviso("Marque as requisições a consultar, ou posicione em uma.");
                return;
            }

            // The query stops only when every marked row has a reason to be left out. If at least
            // one can be queried, the batch runs over the whole list and the others are recorded
            // as not done.
            if (listAcao.All(x => Manutencao_Bordero_Envios.Motivo_Nao_Consultar(x).Length > 0))
            {
                Util.Mensagem.Exibir_Aviso("Nenhuma das requisições marcadas chegou ao banco. Envie de novo pela tela do envio.");
                return;
            }

            Negocios.Integracao.Bancos.Envio_Pagamento.Escolhas objEscolhas = null;
            CALTARIX.ConexaoSqlClient objConn = null;
            try
            {
                objConn = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
                objEscolhas = Negocios.Integracao.Bancos.Envio_Pagamento.Ler_Escolhas(objConn);
            }
            catch (Exception ex)
            {
                // Without the choices the query does not go ahead, because the sending choices
                // could not be read.
                Util.Erros.Processar_Erro(ex);
                return;
            }
            finally
            {
                // The connection is used only to read the choices. It is closed here whether the
                // read succeeded or failed, but only if it was opened.
                if (objConn != null && objConn.Estado_Conexao == ConnectionState.Open)
                {
                    objConn.Fechar();
                }
            }

            // A baixa usa o movimento e o histórico escolhidos no envio. Sem o movimento, a consulta
            // só atualiza a situação da requisição e não baixa nada.
            string sMovimento_ID = objEscolhas?.Tipo_Movimento_ID ?? string.Empty;
            string sHistorico_ID = objEscolhas?.Historico_Bancario_ID ?? string.Empty;
            // The && means the question is asked only when no movement was chosen. An empty
            // history on its own does not stop the query.
            if (sMovimento_ID.Length == 0 &&
                Util.Mensagem.Exibir_Pergunta_Sim_Nao("Ainda não há movimento financeiro escolhido para a baixa. " +
                    "Sem ele, os pagamentos confirmados pelo banco não são baixados. Para escolher, abra o envio " +
                    "de um borderô e consulte por lá. Consultar assim mesmo?") != DialogResult.Yes)
            {
                return;
            }

            Executar_Em_Lote(listAcao, "Consultando requisições no banco, aguarde...", "Consulta concluída",
                Manutencao_Bordero_Envios.Motivo_Nao_Consultar,
                delegate (Manutencao_Bordero_Envios_GridCol objLinha)
                {
                    string sTexto;
                    // The movement and history IDs are read once, before the loop, and the same
                    // values go to every row.
                    Exception exErro = Negocios.Integracao.BancoBrasil.Pagamentos.Consultar(objLinha.GridCol_ID, sMovimento_ID, sHistorico_ID, out sTexto);
                    return new KeyValuePair<Exception, string>(exErro, sTexto);
                });
        }

        /// <summary>
        /// Repete a ação uma a uma, com a mensagem de progresso e a contagem das que saíram como esperado.
        /// A ação devolve o erro, se houve, e o texto de retorno a mostrar na linha.
        /// </summary>
        private void Executar_Em_Lote(List<Manutencao_Bordero_Envios_GridCol> listLinhas, string sMensagem_Inicio,
            string sMensagem_Fim, Func<Manutencao_Bordero_Envios_GridCol, string> fMotivo_Fora,
            Func<Manutencao_Bordero_Envios_GridCol, KeyValuePair<Exception, string>> fAcao)
        {
            // Both collections are replaced at the start of every batch. Only the latest batch's
            // texts survive the next refresh; texts from an earlier batch disappear from the grid
            // once the query reloads it.
            myResultados = new Dictionary<int, string>();
            myRemarcar = new List<string>();
            int iFeitas = 0;
            int iNao_Feitas = 0;

            // The progress window is sized by the full list, including rows that will be left out.
            Util.Trabalho.Lote.Iniciar(FindForm(), listLinhas.Count, sMensagem_Inicio);

            foreach (Manutencao_Bordero_Envios_GridCol objLinha in listLinhas)
            {
                string sRef = string.Format("Requisição {0} (borderô {1})", objLinha.GridCol_Requisicao, objLinha.GridCol_Bordero);

                // A regra revalida na hora do clique. O que estava esperando liberação quando a lista
                // foi montada pode já ter mudado a essa altura, e aí não há o que liberar nem consultar.
                string sMotivo_Fora = fMotivo_Fora(objLinha);
                if (sMotivo_Fora.Length > 0)
                {
                    Registrar(objLinha, false, sMotivo_Fora);
                    // Rows left out still advance the progress and count as not done, so feitas
                    // plus não feitas always equals the list size.
                    Util.Trabalho.Lote.Incrementar(frmBatch_Work.eSit.Warning, sRef + ": não feito. " + sMotivo_Fora, true);
                    iNao_Feitas++;
                    continue;
                }

                KeyValuePair<Exception, string> objResultado;
                try
                {
                    objResultado = fAcao(objLinha);
                }
                catch (Exception ex)
                {
                    // A thrown exception is treated like a returned one, with empty text. One
                    // failing request does not stop the rest of the batch.
                    objResultado = new KeyValuePair<Exception, string>(ex, string.Empty);
                }

                // A null key means success, and the value is the text shown on the row.
                if (objResultado.Key == null)
                {
                    Registrar(objLinha, true, objResultado.Value);
                    Util.Trabalho.Lote.Incrementar(frmBatch_Work.eSit.OK, sRef + ": " + objResultado.Value, true);
                    iFeitas++;
                }
                else
                {
                    Registrar(objLinha, false, objResultado.Key.Message);
                    // An informative exception appears as a warning instead of an error. It still
                    // counts as not done and the row is still marked again.
                    Util.Trabalho.Lote.Incrementar(objResultado.Key is MensagemInformativa_Exception
                        ? frmBatch_Work.eSit.Warning : frmBatch_Work.eSit.Erro,
                        sRef + ": não feito. " + objResultado.Key.Message, true);
                    iNao_Feitas++;
                }
            }

            // This closes the progress window with the totals for this batch only.
            Util.Trabalho.Lote.Descansar(string.Format("{0}: {1} feita(s), {2} não feita(s).", sMensagem_Fim, iFeitas, iNao_Feitas));

            // Reconsulta para o grid refletir o novo andamento, e remarca as que não saíram como
            // esperado, para a próxima ação seguir sobre elas.
            CALTARIX_Atualizar_Grid?.Invoke(this, new CALTARIX_Atualizar_GridEventArgs());
        }

        /// <summary>
        /// Guarda o texto do resultado para o grid, e marca as chaves que não saíram como esperado para a
        /// próxima ação. Como a seleção some quando a consulta refaz o grid, o que é marcado aqui volta
        /// remarcado pelo Atualizar_Grid depois da próxima consulta.
        /// </summary>
        private void Registrar(Manutencao_Bordero_Envios_GridCol objLinha, bool bFeito, string sTexto)
        {
            // These prefixes drive the colours in RowCellStyle through StartsWith, so renaming a
            // constant changes the colouring. TrimEnd drops the trailing space when the text is
            // empty: success with "" gives "Feito." and failure with "" gives "Não feito:".
            string sText = (bFeito ? cntFeito + ". " + sTexto : cntNao_Feito + ": " + sTexto).TrimEnd();
            myResultados[objLinha.GridCol_ID] = sText;
            // The text is also written to the current row object, so the grid shows it even if
            // nothing handles the refresh event.
            objLinha.GridCol_Resultado = sText;

            if (!bFeito)
            {
                myRemarcar.Add(objLinha.GridCol_ID.ToString());
            }
        }

        /// <summary>
        /// Abre o formulário do envio do borderô da requisição em foco.
        /// </summary>
        private void Abrir_Envio()
        {
            Manutencao_Bordero_Envios_GridCol objLinha = gridView_Envios.GetFocusedRow() as Manutencao_Bordero_Envios_GridCol;
            // A row with no borderô ID has no sending form to open.
            if (objLinha == null || objLinha.GridCol_Bordero_ID <= 0)
            {
                return;
            }

            using (frmBordero_Envio_Banco frm = new frmBordero_Envio_Banco(objLinha.GridCol_Bordero_ID, objLinha.GridCol_Bordero))
            {
                // The form is modal, so the refresh below runs only after the user closes it.
                frm.ShowDialog(myOwner);
            }

            // Volta com o ID para o grid reposicionar na mesma requisição.
            CALTARIX_Atualizar_GridEventArgs objArgs = new CALTARIX_Atualizar_GridEventArgs();
            // This ID takes priority over the focused row saved in Atualizar_Grid, so the same
            // requisition gets the focus back.
            objArgs.ID_Item_Selecionado = objLinha.GridCol_ID.ToString();
            CALTARIX_Atualizar_Grid?.Invoke(this, objArgs);
        }

        #endregion
    }
}
