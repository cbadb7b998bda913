/*
 * Lists sales credit vouchers in a grid and lets the user issue, view, transfer and cancel them
 * from ribbon buttons. The host calls Criar_Ribbon to build the buttons and Carregar to show data;
 * the first Carregar runs the one-time setup, and every call reloads. A reload reads the filters
 * on the UI thread, runs the business-layer Listar on a background task, binds the returned
 * DataTable, and puts the focus back on a chosen voucher or on the old row position.
 * Gerenciar_Ribbon enables the per-voucher buttons from the focused row's Vale_ID. Each action
 * handler ends by reloading the grid with the affected voucher focused.
 */
using CALTARIX;
using BriveVan.Componentes;
using BriveVan.Componentes.Extensoes;
using BriveVan.Componentes.Filtros;
using BriveVan.Componentes.CALTARIXCustomRPT;
using BriveVan.Componentes.CALTARIXFormularios;
using BriveVan.Negocios.Financeiro;
using BriveVan.Objetos.Fiscal;
using DevExpress.Data;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraLayout;
using static BriveVan.Util;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace BriveVan.Financeiro.Vale_Credito
{
    /// <summary>
    /// Sintético dos vales de crédito de venda. Lista, emite, transfere entre clientes e cancela.
    /// </summary>
    [ToolboxItem(false)]
    public partial class uscManutencao_Vale_Credito_Sintetico : UserControl
    {
        #region "Ids e Propriedades"
        /// <summary>
        /// Parsed with Guid.Parse in Inicializar_Componentes and passed, with the logged user, to
        /// CALTARIX_Carregar_Layouts to load this grid's layouts, so it must stay a valid GUID
        /// string or that parse throws.
        /// </summary>
        private const String myGrid_Layout_ID = "21EA1C5F-7B79-47DE-89AE-3ED0B89D6725";

        // RibbonControl do item de menu e flag simples para carregar uma única vez.
        DevExpress.XtraBars.Ribbon.RibbonControl myRibbonControl = null;
        /// <summary>
        /// Becomes true only after the first Carregar, so Inicializar_Componentes runs once and
        /// later calls only reload. Because Atualizar_Grid is async void, the flag is set as soon
        /// as the load reaches its first await, not when the load finishes.
        /// </summary>
        Boolean myCarregado = false;

        // Botões de impressão. Inicializada no Criar_Ribbon.
        BriveVan.Componentes.CALTARIXCustomRPT.CALTARIXCustomRPT myCustomRPT = null;
        #endregion "Ids e Propriedades"

        /// <summary>
        /// Busy state kept by the grid's progress panel. Atualizar_Grid reads it to drop a reload
        /// request while one is running, and sets it around the background query.
        /// </summary>
        public Boolean CALTARIX_Trabalhando
        {
            get
            {
                return gridControl_Sintetico.CALTARIX_Trabalhando_ProgressPanel();
            }
            set
            {
                if (value)
                    gridControl_Sintetico.CALTARIX_Trabalho_Iniciar_ProgressPanel();
                else
                    gridControl_Sintetico.CALTARIX_Trabalho_Descansar_ProgressPanel();
            }
        }

        /// <summary>
        /// Sintético dos vales de crédito de venda. Lista, emite, transfere entre clientes e cancela.
        /// </summary>
        public uscManutencao_Vale_Credito_Sintetico()
        {
            // Must come before the subscriptions below, because it creates the controls they
            // attach to.
            InitializeComponent();

            // Recarrega o grid sempre que o usuário pede atualização.
            uscMenu_Navegacao_Filtro_Container_Principal.CALTARIX_Atualizar_Grid += (s, e) => Atualizar_Grid();

            // Volta os filtros ao padrão.
            uscMenu_Navegacao_Filtro_Container_Principal.CALTARIX_Limpar_Filtros += (s, e) => Limpar_Filtros();

            // Clique duplo abre os detalhes do vale.
            gridView_Sintetico.DoubleClick += (s, e) => ObjBotao_Detalhes_ItemClick(s, null);

            // Ribbon dos botões Transferir, Cancelar e Detalhes conforme a linha focada.
            gridView_Sintetico.FocusedRowChanged += (s, e) => Gerenciar_Ribbon();

            // Ribbon dos botões Transferir, Cancelar e Detalhes conforme a linha focada.
            gridView_Sintetico.ColumnFilterChanged += (s, e) => Gerenciar_Ribbon();

            // Com "Só os disponíveis" marcado, o período de emissão fica desabilitado.
            checkEdit_Pendentes.CheckedChanged += (s, e) => caltarixPeriodo_Emissao.Enabled = !checkEdit_Pendentes.Checked;
        }

        /// <summary>
        /// Default filters: the period runs from 30 days before now to now. AddDays keeps the time,
        /// so at 10:00 the start is 10:00 thirty days earlier. The period is disabled explicitly
        /// because setting Checked to true when it is already true raises no CheckedChanged. The
        /// branch goes back to the logon's current branch.
        /// </summary>
        private void Limpar_Filtros()
        {
            caltarixPeriodo_Emissao.CALTARIX_Data_Inicial = DateTime.Now.AddDays(-30);
            caltarixPeriodo_Emissao.CALTARIX_Data_Final = DateTime.Now;
            checkEdit_Pendentes.Checked = true;
            caltarixPeriodo_Emissao.Enabled = false;
            caltarixFiltro_Filial.Filial = Util.Logon.Filial_Atual;
        }

        /// <summary>
        /// One-time setup: configures the options bar and the grid's look, loads saved layouts,
        /// fills the branch combo, then applies the default filters.
        /// </summary>
        private void Inicializar_Componentes()
        {
            // Barra de opções do grid.
            evranoOpcoesGridView_Principal.CALTARIX_GridView_Controlado = this.gridView_Sintetico;
            evranoOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Colunas = true;
            evranoOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Desmarcar = false;
            evranoOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Editar = false;
            evranoOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Expandir = false;
            evranoOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Exportar = true;
            evranoOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Imprimir = true;
            evranoOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Marcar = false;
            evranoOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Processar = false;
            evranoOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Recolher = false;

            gridView_Sintetico.CALTARIX_Ajustar_UI(new ExtGridView.GridView_Atributos()
            {
                Editavel = DevExpress.Utils.DefaultBoolean.False,
                Quebrar_Linha_Header = DevExpress.Utils.DefaultBoolean.True,
                Quebrar_Linha_Row = false,
                Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Linhas_Horizontais = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Linhas_Verticais = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Rodape = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Checkbox_Selecao = false,
                Exibir_Foco_Na_Selecao = true,
                Exibir_Painel_Busca = true,
                Permitir_Filtrar_Coluna = true
            });
            evranoOpcoesGridView_Principal.CALTARIX_Carregar_Layouts(Guid.Parse(myGrid_Layout_ID), Logon.Usuario_Logado);

            // Carrega o combo de filial.
            ConexaoSqlClient objConexao = null;
            // The connection is used only to fill the branch combo. It is closed in finally only
            // if it is open, whether the load succeeded or threw.
            try
            {
                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                caltarixFiltro_Filial.CALTARIX_Carregar(objConexao);
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                    objConexao.Fechar();
            }

            // Runs after the branch combo has been filled, so Limpar_Filtros sets the branch on a
            // loaded combo.
            Limpar_Filtros();
        }

        /// <summary>
        /// Public entry point. Every call reloads the grid, and only the first also initializes the
        /// components.
        /// </summary>
        public void Carregar()
        {
            // Evita que o sistema carregue todos os componentes na primeira janela (frmPrincipal)
            if (!myCarregado)
                Inicializar_Componentes();

            Atualizar_Grid();
            myCarregado = true;
        }

        private void Atualizar_Grid()
        {
            // Zero means no voucher was requested, so the overload falls back to the one focused
            // now.
            Atualizar_Grid(0);
        }

        /// <summary>
        /// Reloads the list and restores the focus. Being async void, callers cannot await it, so
        /// errors are handled inside and shown through Util.Erros.
        /// </summary>
        private async void Atualizar_Grid(int iVale_Selecionado)
        {
            // Validação
            if (CALTARIX_Trabalhando)
                return;

            // The filter values are copied into locals on the UI thread, because the background
            // lambda uses only these captured values. No branch selected becomes an empty string
            // for Listar.
            Boolean bDisponiveis = checkEdit_Pendentes.Checked;
            String sFilial = caltarixFiltro_Filial.Filial == null ? string.Empty : caltarixFiltro_Filial.Filial.ID;

            DateTime? dInicio = null;
            DateTime? dFim = null;
            // Dates are sent only when "only available" is unchecked and a period is filled;
            // otherwise both stay null.
            if (!bDisponiveis && caltarixPeriodo_Emissao.CALTARIX_Data_Preenchida)
            {
                dInicio = caltarixPeriodo_Emissao.CALTARIX_Data_Inicial;
                dFim = caltarixPeriodo_Emissao.CALTARIX_Data_Final;
            }

            // The voucher ID and row handle are captured before DataSource is replaced, because
            // the new binding resets the focus.
            if (iVale_Selecionado == 0)
                iVale_Selecionado = Vale_Focado();
            int iPosicao = gridView_Sintetico.FocusedRowHandle;

            CALTARIX_Trabalhando = true;
            try
            {
                DataTable dtLista = null;
                // The task yields an Exception: null on success, or the error Listar returned.
                // Anything thrown inside is caught and returned too, so one check after the await
                // covers both cases.
                Exception objErro = await Task.Run(() =>
                {
                    ConexaoSqlClient objConexao = null;
                    try
                    {
                        objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                        return new BriveVan.Negocios.Financeiro.Vale_Credito(Util.Sessao.Sessao_Atual, objConexao)
                            .Listar(dInicio, dFim, string.Empty, bDisponiveis, sFilial, out dtLista);
                    }
                    catch (Exception ex)
                    {
                        return ex;
                    }
                    finally
                    {
                        if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                            objConexao.Fechar();
                    }
                });

                if (objErro != null)
                {
                    CALTARIX_Trabalhando = false;
                    Util.Erros.Processar_Erro(objErro);
                    return;
                }

                // Binding happens back on the UI thread after the await, since the DataTable comes
                // from the background task through the captured variable.
                gridControl_Sintetico.DataSource = dtLista;

                // Example: if voucher 42 is still listed, its row is focused. If it is gone and
                // the old handle was 7 but only 5 rows remain, row 4 is focused. With no rows, the
                // focus is left as is.
                int iLinha = iVale_Selecionado > 0 ? gridView_Sintetico.LocateByValue("Vale_ID", iVale_Selecionado) : -1;
                if (iLinha >= 0)
                    gridView_Sintetico.FocusedRowHandle = iLinha;
                else if (iPosicao >= 0 && gridView_Sintetico.RowCount > 0)
                    gridView_Sintetico.FocusedRowHandle = Math.Min(iPosicao, gridView_Sintetico.RowCount - 1);
            }
            catch (Exception ex)
            {
                CALTARIX_Trabalhando = false;
                Util.Erros.Processar_Erro(ex);
            }
            finally
            {
                // Runs on every path, including the early return after a listing error, so the
                // busy flag is cleared and the buttons follow the new focus.
                CALTARIX_Trabalhando = false;
                Gerenciar_Ribbon();
            }
        }

        /// <summary>
        /// Id do vale da linha focada. Zero se não tem nada focado.
        /// </summary>
        private int Vale_Focado()
        {
            // Negative handles (no row focused, or non-data rows) and null or DBNull IDs all give
            // 0, which every caller treats as nothing selected.
            if (gridView_Sintetico.FocusedRowHandle < 0)
                return 0;

            object objValor = gridView_Sintetico.GetFocusedRowCellValue("Vale_ID");
            return objValor == null || objValor == DBNull.Value ? 0 : Convert.ToInt32(objValor);
        }

        /// <summary>
        /// Reads any field of the focused row, hidden ones included, as trimmed text, giving an
        /// empty string for null or DBNull.
        /// </summary>
        private String Valor_Focado(String sCampo)
        {
            object objValor = gridView_Sintetico.GetFocusedRowCellValue(sCampo);
            return objValor == null || objValor == DBNull.Value ? string.Empty : objValor.ToString().Trim();
        }

        /// <summary>
        /// Does nothing until Criar_Ribbon has stored the ribbon. Buttons are found by name, so the
        /// names set in Criar_Ribbon must match these.
        /// </summary>
        private void Gerenciar_Ribbon()
        {
            if (myRibbonControl == null)
                return;

            // Errors are swallowed here, for example a button not being found, so a focus change
            // never interrupts the user.
            try
            {
                bool bSelecionado = Vale_Focado() > 0;
                // Vale_Focado is read again for the print buttons, which get a one-item list with
                // the focused ID or an empty list.
                myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Detalhes", false).Enabled = bSelecionado;
                myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Transferir", false).Enabled = bSelecionado;
                myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Cancelar", false).Enabled = bSelecionado;

                // Os botões de impressão seguem a mesma seleção.
                if (myCustomRPT != null)
                    myCustomRPT.Gerenciar_Ribbon(bSelecionado ? new List<String> { Vale_Focado().ToString() } : new List<String>());
            }
            catch
            {
                // Ribbon pode não estar visível ou acessível neste momento.
            }
        }

        /// <summary>
        /// Builds the Principal, Vale, Impressão and Fechar groups on the given page and keeps its
        /// ribbon for Gerenciar_Ribbon. Handlers run against whatever row is focused when they are
        /// clicked.
        /// </summary>
        public void Criar_Ribbon(DevExpress.XtraBars.Ribbon.RibbonPage objRibbonPage)
        {
            myRibbonControl = objRibbonPage.Ribbon;

            // Principal
            DevExpress.XtraBars.Ribbon.RibbonPageGroup group_Principal = objRibbonPage.CALTARIX_Criar_Grupo("Principal", "ribbonPageGroup_Principal");
            group_Principal.Tag = "##"; // Evita redimensionar ao atualizar Ribbon
            BarButtonItem barButtonItem_Cadastrar = group_Principal.CALTARIX_Criar_Botao_Novo();
            barButtonItem_Cadastrar.Caption = "Emitir Vale";
            barButtonItem_Cadastrar.ItemClick += ObjBotao_Novo_ItemClick;
            group_Principal.CALTARIX_Criar_Botao_Detalhes().ItemClick += ObjBotao_Detalhes_ItemClick;

            // Ações sobre o vale selecionado: transferir, cancelar.
            DevExpress.XtraBars.Ribbon.RibbonPageGroup group_Vale = objRibbonPage.CALTARIX_Criar_Grupo("Vale", "ribbonPageGroup_Vale");
            group_Vale.Tag = "##"; // Evita redimensionar ao atualizar Ribbon

            group_Vale.CALTARIX_Criar_Botao("Transferir", "barButtonItem_Transferir",
                svgImageCollection["productquickcomparisons"]).ItemClick += ObjBotao_Transferir_ItemClick;

            BarButtonItem barButtonItem_Cancelar = group_Vale.CALTARIX_Criar_Botao_Cancelar();
            // Given this name so that Gerenciar_Ribbon can find the button by name.
            barButtonItem_Cancelar.Name = "barButtonItem_Cancelar";
            barButtonItem_Cancelar.ItemClick += ObjBotao_Cancelar_ItemClick;

            // Grupo de impressão.
            DevExpress.XtraBars.Ribbon.RibbonPageGroup group_Impressao = objRibbonPage.CALTARIX_Criar_Grupo("Impressão", "ribbonPageGroup_Impressao");
            group_Impressao.Tag = "##";
            // The delegate reads the focused ID and number each time it is invoked, so printing
            // uses the focus at that moment rather than at build time.
            myCustomRPT = clsVale_Credito_Impressao.Criar(() => new Tuple<int, String>(Vale_Focado(), Valor_Focado("GridCol_Numero")));
            Exception objErro_Impressao = myCustomRPT.Criar_Botoes(group_Impressao, clsVale_Credito_Impressao.Classe_Local);
            if (objErro_Impressao != null)
                Util.Erros.Processar_Erro(objErro_Impressao);
            // Hides the print group when Criar_Botoes added no buttons, including when it returned
            // an error.
            group_Impressao.Visible = group_Impressao.ItemLinks.Count > 0;

            // Fechar
            DevExpress.XtraBars.Ribbon.RibbonPageGroup group_Fechar = objRibbonPage.CALTARIX_Criar_Grupo("Fechar", "ribbonPageGroup_Fechar");
            group_Fechar.Tag = "##"; // Evita redimensionar ao atualizar Ribbon
            // Closes the form that hosts this control.
            group_Fechar.CALTARIX_Criar_Botao_Fechar().ItemClick += (s, e) => this.ParentForm.Close();

            // Sets the initial button state, which disables them if the grid is still empty.
            Gerenciar_Ribbon();
        }

        /// <summary>
        /// Issue: checks the directive, prepares the form under the busy indicator, and after OK
        /// shows a toast and reloads with the new voucher focused. If preparation throws, the
        /// indicator is released, the error is shown, and the dialog never opens.
        /// </summary>
        private void ObjBotao_Novo_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Direitiva 'DRTV_FIN_VALE_CREDITO_EMITIR'
            if (Diretiva_Vale_Credito.Permitir("DRTV_FIN_VALE_CREDITO_EMITIR", this.Name + ".Emitir") == false)
                return;

            frmVale_Credito objFormulario = new frmVale_Credito();

            try
            {
                Util.Trabalho.Iniciar();
                objFormulario.Preparar_Emissao();
            }
            catch (Exception ex)
            {
                Util.Trabalho.Descansar();
                Util.Erros.Processar_Erro(ex);
                return;
            }
            finally
            {
                Util.Trabalho.Descansar();
            }

            if (objFormulario.ShowDialog() == DialogResult.OK)
            {
                this.CALTARIX_Exibir_Toast("Vale " + objFormulario.Identificador + " emitido.", 2);
                Atualizar_Grid(objFormulario.Vale_ID);
            }
        }

        /// <summary>
        /// Also reached from a grid double-click with null event args. If loading the voucher
        /// fails, the error is shown and the list is reloaded instead of opening the form.
        /// </summary>
        private void ObjBotao_Detalhes_ItemClick(object sender, ItemClickEventArgs e)
        {
            int iVale = Vale_Focado();
            if (iVale == 0)
                return;

            frmVale_Credito objFormulario = new frmVale_Credito();
            Exception objErro = null;
            try
            {
                Util.Trabalho.Iniciar();
                objErro = objFormulario.Carregar(iVale);
            }
            catch (Exception ex)
            {
                objErro = ex;
            }
            finally
            {
                Util.Trabalho.Descansar();
            }

            if (objErro != null)
            {
                Util.Erros.Processar_Erro(objErro);
                Atualizar_Grid();
                return;
            }

            objFormulario.ShowDialog();
        }

        /// <summary>
        /// Transfer: reads the hidden Disponivel field of the row. If it is false, a warning built
        /// from the number and the lowercase situation is shown and nothing else happens. The
        /// directive is checked only after that, and then the dialog receives the ID, number,
        /// trade-name client and saldo.
        /// </summary>
        private void ObjBotao_Transferir_ItemClick(object sender, ItemClickEventArgs e)
        {
            int iVale = Vale_Focado();
            if (iVale == 0)
                return;

            String sNumero = Valor_Focado("GridCol_Numero");
            Boolean bDisponivel = Convert.ToBoolean(gridView_Sintetico.GetFocusedRowCellValue("Disponivel"));
            if (!bDisponivel)
            {
                Util.Mensagem.Exibir_Aviso("O vale " + sNumero + " está " + Valor_Focado("GridCol_Situacao").ToLower() + " e não pode ser transferido.");
                return;
            }

            // Direitiva 'DRTV_FIN_VALE_CREDITO_TRANSFERIR'
            if (Diretiva_Vale_Credito.Permitir("DRTV_FIN_VALE_CREDITO_TRANSFERIR", this.Name + ".Transferir") == false)
                return;

            Decimal dSaldo = Convert.ToDecimal(gridView_Sintetico.GetFocusedRowCellValue("GridCol_Saldo"));
            frmVale_Credito_Transferir objFormulario = new frmVale_Credito_Transferir(
                iVale, sNumero, Valor_Focado("GridCol_Cliente_Fantasia"), dSaldo);

            // Resultado holds the voucher issued to the destination client. The reload focuses
            // that new voucher rather than the source one.
            if (objFormulario.ShowDialog() == DialogResult.OK && objFormulario.Resultado != null)
            {
                this.CALTARIX_Exibir_Toast("Vale " + objFormulario.Resultado.Identificador + " emitido para " + objFormulario.Cliente_Destino_Nome + ".", 2);
                Atualizar_Grid(objFormulario.Resultado.Vale_ID);
            }
        }

        /// <summary>
        /// Cancel: requires the hidden Cancelavel field, then the directive, then a reason, and
        /// calls the business-layer Cancelar with this control's name.
        /// </summary>
        private void ObjBotao_Cancelar_ItemClick(object sender, ItemClickEventArgs e)
        {
            int iVale = Vale_Focado();
            if (iVale == 0)
                return;

            String sNumero = Valor_Focado("GridCol_Numero");
            Boolean bCancelavel = Convert.ToBoolean(gridView_Sintetico.GetFocusedRowCellValue("Cancelavel"));
            if (!bCancelavel)
            {
                Util.Mensagem.Exibir_Aviso("O vale " + sNumero + " já foi usado, transferido ou cancelado e não pode ser cancelado. O extrato, em Detalhes, mostra onde.");
                return;
            }

            // Direitiva 'DRTV_FIN_VALE_CREDITO_CANCELAR'
            if (Diretiva_Vale_Credito.Permitir("DRTV_FIN_VALE_CREDITO_CANCELAR", this.Name + ".Cancelar") == false)
                return;

            // Motivo obrigatório.
            String sMotivo = string.Empty;
            CALTARIXFormularios objFormularios = new CALTARIXFormularios();
            // Returns false when the user closes the reason window, and then nothing is changed.
            if (!objFormularios.CALTARIX_Exibir_Janela_TextEdit("Cancelar o vale " + sNumero, "Motivo do cancelamento", true, ref sMotivo))
                return;

            ConexaoSqlClient objConexao = null;
            Exception objErro = null;
            try
            {
                Util.Trabalho.Iniciar();
                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                objErro = new BriveVan.Negocios.Financeiro.Vale_Credito(Util.Sessao.Sessao_Atual, objConexao).Cancelar(iVale, sMotivo, this.Name);
            }
            catch (Exception ex)
            {
                objErro = ex;
            }
            finally
            {
                Util.Trabalho.Descansar();
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                    objConexao.Fechar();
            }

            if (objErro != null)
                Util.Erros.Processar_Erro(objErro);

            // Reloads even after an error, so the row shows whatever state the voucher has now.
            Atualizar_Grid(iVale); // Recarrega mantendo o vale focado.
        }
    }
}
