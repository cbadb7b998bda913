/*
 * Shows the quotations of one budget in a read-only grid, filtered by status, and drives their
 * life cycle from ribbon buttons: generate, print, respond, start, close and cancel. Every refresh
 * goes through Atualizar_Grid, which calls a stored procedure with the current Orcamento and the
 * checked filter button, rebinds the grid and puts the focus back on the previously focused row.
 * Gerenciar_Ribbon runs after each refresh and on every focus, selection or filter change in the
 * grid, and enables the buttons to match the focused row's status. It only works after
 * Criar_Ribbon has stored the ribbon, so the host must call Criar_Ribbon before relying on button
 * states. Each action handler loads the quotation fresh from the database by the focused row's
 * ctonl_id, acts on it, and then refreshes the grid.
 */
using System;
using System.Data;
using System.Windows.Forms;
using CALTARIX.Extensions;
using BriveVan.Componentes.Extensoes;

namespace BriveVan._Especifico.IXTEREL.Painel_Orcamento
{
    public partial class uscPainel_Orcamento_Cotacoes : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Stays null until Criar_Ribbon runs; while it is null, Gerenciar_Ribbon returns at once
        /// and no button state is managed.
        /// </summary>
        private DevExpress.XtraBars.Ribbon.RibbonControl myRibbonControl;

        public BriveVan.Objetos.clsOrcamento Orcamento { get; set; } =null;

        /// <summary>
        /// Set by the first Carregar call, so Inicializar_Componentes is rerun only on that first
        /// load.
        /// </summary>
        private bool myCarregado = false;

        public uscPainel_Orcamento_Cotacoes()
        {
            InitializeComponent();

            Inicializar_Componentes();

            // The three filter buttons share GroupIndex 0 in the designer, so only one is checked
            // at a time. Any change reloads the grid, and the empty ID keeps the current focused
            // row.
            checkButton_Todas.CheckedChanged += (s, e) => Atualizar_Grid(string.Empty);
            checkButton_Nao_Iniciadas.CheckedChanged += (s, e) => Atualizar_Grid(string.Empty);
            checkButton_Andamento.CheckedChanged += (s, e) => Atualizar_Grid(string.Empty);

            // The focused row decides which status buttons are enabled, so every change of focus,
            // selection or filter recomputes the ribbon.
            gridView_Sintetico.FocusedRowChanged += (s, e) =>
            {
                Gerenciar_Ribbon();
            };

            gridView_Sintetico.SelectionChanged += (s, e) =>
            {
                Gerenciar_Ribbon();
            };

            gridView_Sintetico.ColumnFilterChanged += (s, e) =>
            {
                Gerenciar_Ribbon();
            };
        }
        /// <summary>
        /// Sets up the grid look, the status icon list and the Situacao combo. Each
        /// ImageComboBoxItem maps an eSituacao value to the image at the index in its third
        /// argument, which matches the order the icons are added just above: red 0, yellow 1, green
        /// 2, grey 3.
        /// </summary>
        private void Inicializar_Componentes()
        {
            gridView_Sintetico.CALTARIX_Ajustar_UI(new BriveVan.Componentes.Extensoes.ExtGridView.GridView_Atributos()
            {
                Editavel = DevExpress.Utils.DefaultBoolean.False,
                Quebrar_Linha_Header = DevExpress.Utils.DefaultBoolean.True,
                Quebrar_Linha_Row = false,
                Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Horizontais = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Linhas_Verticais = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Rodape = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Checkbox_Selecao = false,
                Exibir_Foco_Na_Selecao = true,
                Exibir_Painel_Busca = true,
                Permitir_Filtrar_Coluna = true,
            });

            imageList_Icone.Images.Add(CALTARIX.Resources.Icones_16.Circulo_Vermelho_1);
            imageList_Icone.Images.Add(CALTARIX.Resources.Icones_16.Circulo_Amarelo_1);
            imageList_Icone.Images.Add(CALTARIX.Resources.Icones_16.Circulo_Verde_1);
            imageList_Icone.Images.Add(CALTARIX.Resources.Icones_16.Circulo_Cinza_1);

            repositoryItemImageComboBox_Icone.SmallImages = imageList_Icone;
            repositoryItemImageComboBox_Icone.Items.Add(new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Não Iniciada", (int)BriveVan.Objetos.clsCotacao_Online.eSituacao.NaoIniciada, 0));
            repositoryItemImageComboBox_Icone.Items.Add(new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Em Andamento", (int)BriveVan.Objetos.clsCotacao_Online.eSituacao.EmAndamento, 1));
            repositoryItemImageComboBox_Icone.Items.Add(new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Encerrada", (int)BriveVan.Objetos.clsCotacao_Online.eSituacao.Encerrada, 2));
            repositoryItemImageComboBox_Icone.Items.Add(new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Cancelada", (int)BriveVan.Objetos.clsCotacao_Online.eSituacao.Cancelada, 3));

            Gerenciar_Ribbon();
        }
        /// <summary>
        /// Public entry point for the host to fill the grid. On the first call it also reruns
        /// component setup; later calls only refresh.
        /// </summary>
        public void Carregar()
        {
            if (!myCarregado)
                Inicializar_Componentes();

            Atualizar_Grid();

            myCarregado = true;
        }
        private void Atualizar_Grid()
        {
            Atualizar_Grid(string.Empty);
        }
        /// <summary>
        /// Passing an empty ID means "keep whatever row is focused now"; a non-empty ID selects
        /// that row after the reload.
        /// </summary>
        private void Atualizar_Grid(string sID_Item_Selecionado)
        {
            gridControl_Sintetico.CALTARIX_Trabalho_Iniciar();

            var nCon = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
            var nSP = new CALTARIX.Stored_Procedure("sp_IXTEREL_uscPainel_Orcamento_Cotacoes_Atualizar_Grid");

            // A missing budget is sent as DBNull rather than skipped, so the procedure always
            // receives @sebu_id.
            if (Orcamento!=null)
                nSP.Adicionar_Parametro("@sebu_id", SqlDbType.Int, Orcamento.ID, false);
            else
                nSP.Adicionar_Parametro("@sebu_id", SqlDbType.Int, DBNull.Value, false);

            // Status codes sent to the procedure: 0 = all, 1 = not started, 2 = in progress. If no
            // button is checked, @Situacao is not added at all.
            if (checkButton_Todas.Checked)
                nSP.Adicionar_Parametro("@Situacao", SqlDbType.TinyInt, 0, false);
            else if (checkButton_Nao_Iniciadas.Checked)
                nSP.Adicionar_Parametro("@Situacao", SqlDbType.TinyInt, 1, false);
            else if (checkButton_Andamento.Checked)
                nSP.Adicionar_Parametro("@Situacao", SqlDbType.TinyInt, 2, false);

            nCon.Carregar_Stored_Procedure(nSP);

            // The focused ID is read before DataSource is replaced, because rebinding resets the
            // focus. If the "ID" value can't be read, the row simply isn't restored.
            if (string.IsNullOrWhiteSpace(sID_Item_Selecionado))
            {
                if (gridView_Sintetico.FocusedRowHandle >= 0)
                {
                    try
                    {
                        sID_Item_Selecionado = gridView_Sintetico.GetFocusedRowCellValue("ID").ToString();
                    }
                    catch
                    {
                        sID_Item_Selecionado = string.Empty;
                    }
                }
            }

            gridControl_Sintetico.DataSource = nSP.Retorno_DataSet.Tables[0];
            // Linear scan over the visible rows. The match ignores case, e.g. "ab12" matches
            // "AB12", and it stops at the first match.
            if (!string.IsNullOrWhiteSpace(sID_Item_Selecionado))
            {
                for (var i = 0; i < gridView_Sintetico.RowCount; i++)
                {
                    var sID_Linha_Atual = gridView_Sintetico.GetRowCellValue(i, "ID").ToString();
                    if (sID_Linha_Atual.ToUpper() == sID_Item_Selecionado.ToUpper())
                    {
                        gridView_Sintetico.FocusedRowHandle = i;
                        break;
                    }
                }
            }
            // The connection is closed only after the DataSet has been bound. Gerenciar_Ribbon
            // then runs against the new focus.
            nCon.Fechar();


            Gerenciar_Ribbon();

            gridControl_Sintetico.CALTARIX_Trabalho_Descansar();
        }
        /// <summary>
        /// Enable rules apply only when exactly one ctonl_id is selected. NaoIniciada enables
        /// Cancelar and Iniciar; EmAndamento enables Cancelar and Encerrar; Encerrada and Cancelada
        /// disable all three; any other count disables them. Any exception, such as a button name
        /// not found, is swallowed, so the buttons keep their previous state.
        /// </summary>
        private void Gerenciar_Ribbon()
        {
            if (myRibbonControl == null)
                return;

            try
            {
                // Gets the ctonl_id keys of the selected rows. With two rows selected the count is
                // 2, so printing and all status actions are disabled.
                var objListIDs = gridView_Sintetico.CALTARIX_Pegar_Chaves("ctonl_id");

                myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Imprimir_Documento").Enabled = objListIDs.Count == 1;

                if (objListIDs.Count == 1)
                {
                    // The status is compared as text against the enum's integer value, e.g. "1"
                    // against ((int)NaoIniciada).ToString(). The Situacao cell must therefore hold
                    // the plain number.
                    var sSituacao = gridView_Sintetico.GetFocusedRowCellValue("Situacao").ToString();

                    if (sSituacao == ((int)BriveVan.Objetos.clsCotacao_Online.eSituacao.NaoIniciada).ToString())
                    {
                        myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Cancelar").Enabled = true;
                        myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Iniciar_Offline").Enabled = true;
                        myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Encerrar_Offline").Enabled = false;
                    }
                    else if (sSituacao == ((int)BriveVan.Objetos.clsCotacao_Online.eSituacao.EmAndamento).ToString())
                    {
                        myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Cancelar").Enabled = true;
                        myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Iniciar_Offline").Enabled = false;
                        myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Encerrar_Offline").Enabled = true;
                    }
                    else if (sSituacao == ((int)BriveVan.Objetos.clsCotacao_Online.eSituacao.Encerrada).ToString())
                    {
                        myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Cancelar").Enabled = false;
                        myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Iniciar_Offline").Enabled = false;
                        myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Encerrar_Offline").Enabled = false;
                    }
                    else if (sSituacao == ((int)BriveVan.Objetos.clsCotacao_Online.eSituacao.Cancelada).ToString())
                    {
                        myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Cancelar").Enabled = false;
                        myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Iniciar_Offline").Enabled = false;
                        myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Encerrar_Offline").Enabled = false;
                    }
                }
                else
                {
                    myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Iniciar_Offline").Enabled = false;
                    myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Cancelar").Enabled = false;
                    myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Encerrar_Offline").Enabled = false;
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Builds three ribbon groups on the given page and stores its ribbon for Gerenciar_Ribbon.
        /// The button Name strings are what Gerenciar_Ribbon looks up, so renaming them here
        /// silently stops enabling and disabling.
        /// </summary>
        public void Criar_Ribbon(DevExpress.XtraBars.Ribbon.RibbonPage objRibbonPage)
        {
            myRibbonControl = objRibbonPage.Ribbon;

            var nRibbonPageGroup = objRibbonPage.CALTARIX_Criar_Grupo("Principal", "ribbonPageGroup_Principal");
            nRibbonPageGroup.Tag = "##";

            var nBotao_Processar = nRibbonPageGroup.CALTARIX_Criar_Botao_Processar();
            nBotao_Processar.Caption = "Gerar Cotações";
            nBotao_Processar.ItemClick += ObjBotao_Processar_ItemClick;

            var nBotao_Imprimir = nRibbonPageGroup.CALTARIX_Criar_Botao_Imprimir_Documento();
            nBotao_Imprimir.ItemClick += ObjBotao_Imprimir_ItemClick;

            var nRibbonPageGroupProcesso = objRibbonPage.CALTARIX_Criar_Grupo("Processo", "ribbonPageGroup_Processo");
            nRibbonPageGroupProcesso.Tag = "##";

            var nBotaoIniciar = nRibbonPageGroupProcesso.CALTARIX_Criar_Botao("Iniciar", "barButtonItem_Iniciar_Offline", CALTARIX.Resources.Icones_16.Circulo_Amarelo_1, CALTARIX.Resources.Icones_32.Circulo_Amarelo_1);
            nBotaoIniciar.ItemClick += ObjBotao_Iniciar_Offline_ItemClick;

            var nBotaoEncerrar = nRibbonPageGroupProcesso.CALTARIX_Criar_Botao("Encerrar", "barButtonItem_Encerrar_Offline", CALTARIX.Resources.Icones_16.Circulo_Verde_1, CALTARIX.Resources.Icones_32.Circulo_Verde_1);
            nBotaoEncerrar.ItemClick += ObjBotao_Encerrar_Offline_ItemClick;

            var nBotao_Iniciar_Cancelar = nRibbonPageGroupProcesso.CALTARIX_Criar_Botao_Cancelar();
            nBotao_Iniciar_Cancelar.ItemClick += ObjBotao_Iniciar_Cancelar_ItemClick;

            // Responder is not handled by Gerenciar_Ribbon, so its enabled state never follows the
            // row status; its handler checks the focused row and the participants itself.
            var nBotaoResponder = nRibbonPageGroupProcesso.CALTARIX_Criar_Botao("Responder", "barButtonItem_Responder", svgImageCollection["bo_invoice"]);
            nBotaoResponder.ItemClick += ObjBotao_Responder_ItemClick;

            var nRibbonPageGroupFechar = objRibbonPage.CALTARIX_Criar_Grupo("Fechar", "ribbonPageGroup_Fechar");
            nRibbonPageGroupFechar.Tag = "##";

            var nBotao_Fechar = nRibbonPageGroupFechar.CALTARIX_Criar_Botao_Fechar();
            // Closes the hosting form, not only this control.
            nBotao_Fechar.ItemClick += (e, s) => { ParentForm.Close(); };
        }
        /// <summary>
        /// Opens the response form for the focused quotation's first participant. A not-started
        /// quotation is started offline first. The busy indicator is turned off before the modal
        /// dialog and the grid is reloaded after it closes. The connection is closed in finally
        /// only if it is still open.
        /// </summary>
        private void ObjBotao_Responder_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (gridView_Sintetico.FocusedRowHandle < 0)
                return;

            Util.Trabalho.Iniciar(true);

            CALTARIX.ConexaoSqlClient nCon = null;

            try
            {
                nCon = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

                var sID = gridView_Sintetico.GetFocusedRowCellValue("ctonl_id").ToString();
                var objCotacao = new BriveVan.Objetos.clsCotacao_Online(Util.Sessao.Sessao_Atual, nCon);
                objCotacao.ID = sID;

                // Nothing happens if the load fails or there are no participants; the indicator is
                // still cleared in finally.
                if (objCotacao.Carregar())
                {
                    if (objCotacao.Participantes.Count > 0)
                    {
                        if (objCotacao.Situacao == BriveVan.Objetos.clsCotacao_Online.eSituacao.NaoIniciada)
                            objCotacao.Iniciar_Offline();

                        var objForm = new BriveVan.Compras.Cotacao_Online.frmCotacao_Online_Resposta();
                        objForm.Carregar(objCotacao.ID, objCotacao.Participantes[0].Fornecedor.ID);

                        Util.Trabalho.Descansar();

                        objForm.ShowDialog();

                        Atualizar_Grid();
                    }
                }
            }
            catch (Exception ex)
            {
                Util.Trabalho.Descansar();
                Util.Erros.Processar_Erro(ex);
            }
            finally
            {
                if (nCon != null && nCon.Estado_Conexao == ConnectionState.Open)
                    nCon.Fechar();

                Util.Trabalho.Descansar();
            }
        }
        /// <summary>
        /// Renders one Crystal Reports document per participant of the focused quotation. The first
        /// render error is reported and ends the loop.
        /// </summary>
        private void ObjBotao_Imprimir_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (gridView_Sintetico.FocusedRowHandle < 0)
                return;

            Util.Trabalho.Iniciar(true);

            CALTARIX.ConexaoSqlClient nCon = null;

            try
            {
                nCon = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

                var sID = gridView_Sintetico.GetFocusedRowCellValue("ctonl_id").ToString();
                var objCotacao = new BriveVan.Objetos.clsCotacao_Online(Util.Sessao.Sessao_Atual, nCon);
                objCotacao.ID = sID;

                if (objCotacao.Carregar())
                {
                    foreach (var objParticipante in objCotacao.Participantes)
                    {
                        var sID_Participante = objParticipante.Fornecedor.ID;
                        // Filters the report to one quotation and one supplier. The ID goes in
                        // unquoted and the supplier key in quotes, e.g. ID 15 and supplier F01
                        // give {Cotacao_Online.ctonl_id}=15 and
                        // {Cotacao_Online_Participantes.confr_dist_fkey}='F01'.
                        string sSelectionFormula = "{Cotacao_Online.ctonl_id}=" + sID + " and {Cotacao_Online_Participantes.confr_dist_fkey}='" + sID_Participante + "'";

                        var ReportTools = new BriveVan.Componentes.CALTARIXCrystalReports.CALTARIXCrystalReports();
                        ReportTools.CALTARIX_SelectionFormula = sSelectionFormula;
                        var ex = ReportTools.CALTARIX_Renderizar_e_Exibir("Cotacao_Online.rpt", "");
                        if (ex != null)
                        {
                            Util.Erros.Processar_Erro(ex);
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Util.Trabalho.Descansar();
                Util.Erros.Processar_Erro(ex);
            }
            finally
            {
                if (nCon != null && nCon.Estado_Conexao == ConnectionState.Open)
                    nCon.Fechar();

                Util.Trabalho.Descansar();
            }
        }

        /// <summary>
        /// Asks for confirmation before any database work. A No answer leaves the busy indicator
        /// untouched.
        /// </summary>
        private void ObjBotao_Iniciar_Cancelar_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (gridView_Sintetico.FocusedRowHandle < 0)
                return;

            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao(CALTARIX.Resources.Idiomas.Compartilhado.RES_LBL_00054) == DialogResult.No)
                return;

            Util.Trabalho.Iniciar(true);

            var sID = gridView_Sintetico.GetFocusedRowCellValue("ctonl_id").ToString();

            var nCon = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

            var objCotacao = new BriveVan.Objetos.clsCotacao_Online(Util.Sessao.Sessao_Atual, nCon);
            objCotacao.ID = sID;

            // The status is checked again on the freshly loaded object because the grid row can be
            // stale. Only NaoIniciada and EmAndamento may be cancelled; other statuses get a
            // warning and the method returns after closing the connection.
            if (objCotacao.Carregar())
            {
                if (objCotacao.Situacao != BriveVan.Objetos.clsCotacao_Online.eSituacao.NaoIniciada && objCotacao.Situacao != BriveVan.Objetos.clsCotacao_Online.eSituacao.EmAndamento)
                {
                    nCon.Fechar();
                    Util.Trabalho.Descansar();
                    Util.Mensagem.Exibir_Aviso("Somente cotações na situação NÃO INICIADO ou EM ANDAMENTO podem ser canceladas.");
                    return;
                }

                // The cancellation is stamped with the database server's date, not the local
                // clock.
                var dDataServidor = nCon.Pegar_Data_Servidor();

                objCotacao.Cancelar(dDataServidor);

                Atualizar_Grid();
            }
            nCon.Fechar();

            Util.Trabalho.Descansar();
        }
        /// <summary>
        /// Opens the form that generates quotations for the current budget, or with int.MinValue
        /// when no budget is set, then reloads the grid once the dialog closes.
        /// </summary>
        private void ObjBotao_Processar_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Util.Trabalho.Iniciar(true);

            var nForm = new frmPainel_Orcamento_Cotacoes_Novo();
            if (Orcamento != null)
                nForm.Carregar(Orcamento.ID);
            else
                nForm.Carregar(int.MinValue);

            Util.Trabalho.Descansar();

            nForm.ShowDialog();

            Atualizar_Grid();
        }
        /// <summary>
        /// Accepts only EmAndamento quotations, rechecked after the load. The busy indicator is
        /// cleared before the confirmation prompt and restarted for the update.
        /// </summary>
        private void ObjBotao_Encerrar_Offline_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (gridView_Sintetico.FocusedRowHandle < 0)
                return;

            Util.Trabalho.Iniciar(true);

            var sID = gridView_Sintetico.GetFocusedRowCellValue("ctonl_id").ToString();

            var nCon = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

            var objCotacao = new BriveVan.Objetos.clsCotacao_Online(Util.Sessao.Sessao_Atual, nCon);
            objCotacao.ID = sID;

            if (objCotacao.Carregar())
            {
                if (objCotacao.Situacao!=BriveVan.Objetos.clsCotacao_Online.eSituacao.EmAndamento)
                {
                    nCon.Fechar();
                    Util.Trabalho.Descansar();
                    Util.Mensagem.Exibir_Aviso("Somente cotações na situação EM ANDAMENTO podem ser encerradas.");
                    return;
                }

                Util.Trabalho.Descansar();

                // A No answer closes the connection and returns without changing the quotation.
                if (Util.Mensagem.Exibir_Pergunta_Sim_Nao("Confirma encerramento?") == DialogResult.No)
                {
                    nCon.Fechar();
                    return;
                }

                try
                {
                    Util.Trabalho.Iniciar(true);

                    var dData = nCon.Pegar_Data_Servidor();

                    // Passes the server date to Prorrogar, then reloads the grid so the new status
                    // and enabled buttons show.
                    objCotacao.Prorrogar(dData);

                    Atualizar_Grid();

                    Util.Trabalho.Descansar();
                }
                catch (Exception exc)
                {
                    // If the update fails while a transaction is open on this connection, it is
                    // rolled back before the error is reported.
                    if (nCon != null && nCon.Em_Transacao)
                        nCon.Transacao_Rollback();

                    Util.Trabalho.Descansar();

                    Util.Erros.Processar_Erro(exc);
                }
            }

            nCon.Fechar();

            Util.Trabalho.Descansar();
        }
        /// <summary>
        /// Starts the focused quotation offline without checking its status here; only the ribbon
        /// rule, enabled just for NaoIniciada, limits when this runs. The grid is reloaded even
        /// when the load fails.
        /// </summary>
        private void ObjBotao_Iniciar_Offline_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (gridView_Sintetico.FocusedRowHandle < 0)
                return;

            Util.Trabalho.Iniciar(true);

            var sID = gridView_Sintetico.GetFocusedRowCellValue("ctonl_id").ToString();

            var nCon = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

            var objCotacao = new BriveVan.Objetos.clsCotacao_Online(Util.Sessao.Sessao_Atual, nCon);
            objCotacao.ID = sID;

            if (objCotacao.Carregar())
            {
                objCotacao.Iniciar_Offline();
            }

            Atualizar_Grid();

            nCon.Fechar();

            Util.Trabalho.Descansar();
        }
    }
}
