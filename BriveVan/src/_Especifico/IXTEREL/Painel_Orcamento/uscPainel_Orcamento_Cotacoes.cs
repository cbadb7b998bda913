/*
 * Shows quotation requests in a grid and adds ribbon buttons that act on the focused quotation.
 * Carregar calls Atualizar_Grid, which runs a stored procedure filtered by the optional Orcamento
 * and by the checked situation button. It then binds the first result table, puts focus back on
 * the same row and calls Gerenciar_Ribbon. Gerenciar_Ribbon enables buttons from the selected
 * ctonl_id keys and the focused row's Situacao, but only after Criar_Ribbon has stored the ribbon.
 * Most action handlers read ctonl_id from the focused row, load a clsCotacao_Online on a new
 * connection, change it and call Atualizar_Grid again.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using CALTARIX;
using CALTARIX.Extensions;
using BriveVan.Componentes;
using BriveVan.Componentes.Extensoes;
using BriveVan.Componentes.CALTARIXCrystalReports;
using DevExpress.XtraBars;
using BriveVan.Objetos;
using BriveVan.Compras.Cotacao_Online;

namespace BriveVan._Especifico.IXTEREL.Painel_Orcamento
{
    /// <summary>
    /// Lists quotation requests, optionally for one budget, and drives their ribbon actions. Every
    /// action reloads the quotation by ID before changing it.
    /// </summary>
    public class uscPainel_Orcamento_Cotacoes : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Set only in Criar_Ribbon. Gerenciar_Ribbon looks up buttons by name in this ribbon.
        /// </summary>
        private DevExpress.XtraBars.Ribbon.RibbonControl myRibbonControl;
        /// <summary>
        /// Becomes true at the end of the first Carregar, so later calls skip
        /// Inicializar_Componentes and only reload the grid.
        /// </summary>
        private bool myCarregado;
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// When null, no budget ID is sent to the grid query or to the new-quotation form.
        /// </summary>
        public clsOrcamento Orcamento { get; set; }

        public uscPainel_Orcamento_Cotacoes()
        {
            InitializeComponent();
            // The event handlers below are attached only after both setup calls. Because of that,
            // the designer setting checkButton_Todas to checked raises no reload here.
            Inicializar_Componentes();

            // The three check buttons share GroupIndex 0, so they act as one choice. Each change
            // reloads the grid and keeps the current focus.
            checkButton_Todas.CheckedChanged += (s, e) => { Atualizar_Grid(string.Empty); };
            checkButton_Nao_Iniciadas.CheckedChanged += (s, e) => { Atualizar_Grid(string.Empty); };
            checkButton_Andamento.CheckedChanged += (s, e) => { Atualizar_Grid(string.Empty); };
            // Button enablement depends on the selected keys and the focused row, so it is
            // recomputed on each of these events.
            gridView_Sintetico.FocusedRowChanged += (s, e) => { Gerenciar_Ribbon(); };
            gridView_Sintetico.SelectionChanged += (s, e) => { Gerenciar_Ribbon(); };
            gridView_Sintetico.ColumnFilterChanged += (s, e) => { Gerenciar_Ribbon(); };
        }

        /// <summary>
        /// Sets the grid's display options through the CALTARIX_Ajustar_UI extension, fills the
        /// icon list and the situation combo, then refreshes the ribbon.
        /// </summary>
        private void Inicializar_Componentes()
        {
            gridView_Sintetico.CALTARIX_Ajustar_UI(new ExtGridView.GridView_Atributos()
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
                Permitir_Filtrar_Coluna = true
            });

            // The image order sets the indexes 0..3 used by the combo items below. Those item
            // values are the Situacao codes that Gerenciar_Ribbon compares as strings.
            imageList_Icone.Images.Add(CALTARIX.Resources.Icones_16.Circulo_Vermelho_1);
            imageList_Icone.Images.Add(CALTARIX.Resources.Icones_16.Circulo_Amarelo_1);
            imageList_Icone.Images.Add(CALTARIX.Resources.Icones_16.Circulo_Verde_1);
            imageList_Icone.Images.Add(CALTARIX.Resources.Icones_16.Circulo_Cinza_1);

            // Each ImageComboBoxItem takes a caption, a cell value and an image index. For
            // example, a Situacao cell holding 1 shows the second icon with the caption Em
            // Andamento.
            repositoryItemImageComboBox_Icone.SmallImages = imageList_Icone;
            repositoryItemImageComboBox_Icone.Items.Add(new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Não Iniciada", 0, 0));
            repositoryItemImageComboBox_Icone.Items.Add(new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Em Andamento", 1, 1));
            repositoryItemImageComboBox_Icone.Items.Add(new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Encerrada", 2, 2));
            repositoryItemImageComboBox_Icone.Items.Add(new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Cancelada", 3, 3));

            Gerenciar_Ribbon();
        }

        /// <summary>
        /// Public entry point that the host calls to fill the panel. It can be called again to
        /// refresh.
        /// </summary>
        public void Carregar()
        {
            if (!myCarregado)
            {
                Inicializar_Componentes();
            }

            // Every call reloads the grid from the database.
            Atualizar_Grid();

            myCarregado = true;
        }

        /// <summary>
        /// Used after each ribbon action. It passes no ID, so the focused row is read again and
        /// kept.
        /// </summary>
        private void Atualizar_Grid()
        {
            Atualizar_Grid(string.Empty);
        }
        /// <summary>
        /// An empty ID keeps whichever row is focused now.
        /// </summary>
        private void Atualizar_Grid(string sID_Item_Selecionado)
        {
            // Puts the grid in its busy state. CALTARIX_Trabalho_Descansar at the end of this
            // method releases it.
            gridControl_Sintetico.CALTARIX_Trabalho_Iniciar();

            // Each reload opens its own connection. It does not use the connection of the handler
            // that triggered it.
            var objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

            var objSP = new Stored_Procedure("sp_IXTEREL_uscPainel_Orcamento_Cotacoes_Atualizar_Grid");

            // With no budget, @sebu_id is sent as DBNull instead of being left out.
            if (Orcamento != null)
            {
                objSP.Adicionar_Parametro("@sebu_id", SqlDbType.Int, Orcamento.ID, false);
            }
            else
            {
                objSP.Adicionar_Parametro("@sebu_id", SqlDbType.Int, DBNull.Value, false);
            }

            // These filter codes are not the Situacao column values: Todas=0, Não Iniciadas=1, Em
            // Andamento=2. If no button is checked, @Situacao is not sent at all.
            if (checkButton_Todas.Checked)
            {
                objSP.Adicionar_Parametro("@Situacao", SqlDbType.TinyInt, 0, false);
            }
            else if (checkButton_Nao_Iniciadas.Checked)
            {
                objSP.Adicionar_Parametro("@Situacao", SqlDbType.TinyInt, 1, false);
            }
            else if (checkButton_Andamento.Checked)
            {
                objSP.Adicionar_Parametro("@Situacao", SqlDbType.TinyInt, 2, false);
            }

            // The results are read back from objSP.Retorno_DataSet, and only its first table is
            // bound below.
            objConexao.Carregar_Stored_Procedure(objSP);

            // Capture the focused row's ID before the data source is replaced, since the new table
            // resets focus. The catch turns a missing cell value into an empty string, which means
            // focus is not restored.
            if (sID_Item_Selecionado.IsNullOrWhiteSpace() && gridView_Sintetico.FocusedRowHandle >= 0)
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
            // The grid columns bind by FieldName, so the table must supply Situacao, ctonl_id,
            // ctonl_emissao, ctonl_numero, Fornecedores, ctonl_observacoes, ctonl_inicio,
            // ctonl_fim, ctonl_cancelamento and cuse_desc.
            gridControl_Sintetico.DataSource = objSP.Retorno_DataSet.Tables[0];

            // Example: the focused row had ID 7 at handle 2, and the new table holds 7 at handle
            // 5. The loop reaches i = 5, sets focus there and stops.
            if (!string.IsNullOrWhiteSpace(sID_Item_Selecionado))
            {
                // IDs are compared case-insensitively. The first match wins; if nothing matches,
                // focus stays where the grid puts it.
                for (int i = 0; i < gridView_Sintetico.RowCount; i++)
                {
                    if (gridView_Sintetico.GetRowCellValue(i, "ID").ToString().ToUpper() == sID_Item_Selecionado.ToUpper())
                    {
                        gridView_Sintetico.FocusedRowHandle = i;
                        break;
                    }
                }
            }

            // The rows are already held in the DataTable, so the connection can close here.
            objConexao.Fechar();

            // The selection may have changed with the new data, so the ribbon is refreshed.
            Gerenciar_Ribbon();
            // Releases the busy state started at the top of this method.
            gridControl_Sintetico.CALTARIX_Trabalho_Descansar();
        }
        /// <summary>
        /// Sets the Imprimir, Cancelar, Iniciar and Encerrar buttons. The empty catch means any
        /// exception, such as a null Situacao cell, stops the update and leaves the remaining
        /// buttons as they were.
        /// </summary>
        private void Gerenciar_Ribbon()
        {
            // The constructor calls this before Criar_Ribbon has set the ribbon, so it does
            // nothing until then.
            if (myRibbonControl == null) return;

            try
            {
                // Print and the state buttons need exactly one distinct ctonl_id. Zero or several
                // keys disable them all.
                var lChave = gridView_Sintetico.CALTARIX_Pegar_Chaves("ctonl_id", false);

                myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Imprimir_Documento", false).Enabled = lChave.Count == 1;

                if (lChave.Count == 1)
                {
                    // The situation is read from the focused row. It is taken to be the one
                    // selected key.
                    var sSituacao = gridView_Sintetico.GetFocusedRowCellValue("Situacao").ToString();

                    // The values match the combo items set up in Inicializar_Componentes. A value
                    // outside 0..3 matches no branch, so the three state buttons keep their
                    // previous state.
                    if (sSituacao == "0")
                    {
                        myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Cancelar", false).Enabled = true;
                        myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Iniciar_Offline", false).Enabled = true;
                        myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Encerrar_Offline", false).Enabled = false;
                    }
                    else if (sSituacao == "1")
                    {
                        myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Cancelar", false).Enabled = true;
                        myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Iniciar_Offline", false).Enabled = false;
                        myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Encerrar_Offline", false).Enabled = true;
                    }
                    else if (sSituacao == "2") //-- Encerrada;
                    {
                        myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Cancelar", false).Enabled = false;
                        myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Iniciar_Offline", false).Enabled = false;
                        myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Encerrar_Offline", false).Enabled = false;
                    }
                    else if (sSituacao == "3") //--Cancelada
                    {
                        myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Cancelar", false).Enabled = false;
                        myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Iniciar_Offline", false).Enabled = false;
                        myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Encerrar_Offline", false).Enabled = false;
                    }
                }
                else
                {
                    myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Iniciar_Offline", false).Enabled = false;
                    myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Cancelar", false).Enabled = false;
                    myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Encerrar_Offline", false).Enabled = false;
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// The ribbon is kept for Gerenciar_Ribbon. Button names given here must match the names it
        /// looks up.
        /// </summary>
        public void Criar_Ribbon(DevExpress.XtraBars.Ribbon.RibbonPage objRibbonPage)
        {
            // The ribbon is taken from the page, so the buttons created below must end up in this
            // same ribbon for Gerenciar_Ribbon to find them by name.
            myRibbonControl = objRibbonPage.Ribbon;

            var objGrupo_Principal = objRibbonPage.CALTARIX_Criar_Grupo("Principal", "ribbonPageGroup_Principal");
            objGrupo_Principal.Tag = "##";

            // Gerar Cotações opens the new-quotation form through ObjBotao_Processar_ItemClick.
            // Gerenciar_Ribbon never disables it.
            var objBotao_Processar = objGrupo_Principal.CALTARIX_Criar_Botao_Processar();
            objBotao_Processar.Caption = "Gerar Cotações";
            objBotao_Processar.ItemClick += ObjBotao_Processar_ItemClick;

            var objBotao_Imprimir = objGrupo_Principal.CALTARIX_Criar_Botao_Imprimir_Documento();
            objBotao_Imprimir.ItemClick += ObjBotao_Imprimir_ItemClick;

            var objGrupo_Processo = objRibbonPage.CALTARIX_Criar_Grupo("Processo", "ribbonPageGroup_Processo");
            objGrupo_Processo.Tag = "##";

            // The names barButtonItem_Iniciar_Offline and barButtonItem_Encerrar_Offline given
            // here are the exact strings Gerenciar_Ribbon looks up.
            var objBotao_Iniciar_Offline = objGrupo_Processo.CALTARIX_Criar_Botao("Iniciar", "barButtonItem_Iniciar_Offline",
                CALTARIX.Resources.Icones_16.Circulo_Amarelo_1, CALTARIX.Resources.Icones_32.Circulo_Amarelo_1);
            objBotao_Iniciar_Offline.ItemClick += ObjBotao_Iniciar_Offline_ItemClick;

            var objBotao_Encerrar_Offline = objGrupo_Processo.CALTARIX_Criar_Botao("Encerrar", "barButtonItem_Encerrar_Offline",
                CALTARIX.Resources.Icones_16.Circulo_Verde_1, CALTARIX.Resources.Icones_32.Circulo_Verde_1);
            objBotao_Encerrar_Offline.ItemClick += ObjBotao_Encerrar_Offline_ItemClick;

            var objBotao_Cancelar = objGrupo_Processo.CALTARIX_Criar_Botao_Cancelar();
            // The cancel button is wired to ObjBotao_Iniciar_Cancelar_ItemClick, which cancels the
            // focused quotation after a confirmation.
            objBotao_Cancelar.ItemClick += ObjBotao_Iniciar_Cancelar_ItemClick;

            // Gerenciar_Ribbon does not toggle Responder. Its handler needs at least one
            // participant.
            var objBotao_Responder = objGrupo_Processo.CALTARIX_Criar_Botao("Responder", "barButtonItem_Responder",
                svgImageCollection["bo_invoice"], null);
            objBotao_Responder.ItemClick += ObjBotao_Responder_ItemClick;

            var objGrupo_Fechar = objRibbonPage.CALTARIX_Criar_Grupo("Fechar", "ribbonPageGroup_Fechar");
            objGrupo_Fechar.Tag = "##";

            var objBotao_Fechar = objGrupo_Fechar.CALTARIX_Criar_Botao_Fechar();
            // This closes the hosting form, not just the panel.
            objBotao_Fechar.ItemClick += (e, s) => { ParentForm.Close(); };
        }

        /// <summary>
        /// Opens the reply form for the focused quotation, starting the quotation first when it has
        /// not started.
        /// </summary>
        private void ObjBotao_Responder_ItemClick(object sender, ItemClickEventArgs e)
        {
            // With no focused row, nothing happens.
            if (gridView_Sintetico.FocusedRowHandle < 0) return;

            // Marks the application busy. The success path, the no-participant path and the catch
            // each call Descansar before leaving.
            Util.Trabalho.Iniciar(true);

            ConexaoSqlClient objConexao = null;
            try
            {
                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

                // Only the focused row is used, even when several rows are selected.
                var sID = gridView_Sintetico.GetFocusedRowCellValue("ctonl_id").ToString();
                var objCotacao = new clsCotacao_Online(Util.Sessao.Sessao_Atual, objConexao);
                objCotacao.ID = sID;
                // If loading fails or there are no participants, the busy state is released and
                // nothing is shown, with no message.
                if (objCotacao.Carregar() && objCotacao.Participantes.Count > 0)
                {
                    // A quotation that has not started is started first, so a reply can be
                    // entered. Only the first participant's supplier is opened.
                    if (objCotacao.Situacao == clsCotacao_Online.eSituacao.Nao_Iniciada)
                    {
                        // The start happens before the dialog opens, and this handler does not
                        // reverse it if the dialog is closed without a reply.
                        objCotacao.Iniciar_Offline();
                    }

                    frmCotacao_Online_Resposta objFormulario = new frmCotacao_Online_Resposta();
                    objFormulario.Carregar(objCotacao.ID, objCotacao.Participantes[0].Fornecedor.ID);
                    // The busy state is released before the modal dialog opens. The grid is
                    // reloaded after the dialog closes.
                    Util.Trabalho.Descansar();
                    objFormulario.ShowDialog();
                    Atualizar_Grid();
                }
                else
                {
                    Util.Trabalho.Descansar();
                }

                // Returning still runs the finally block, which closes the connection.
                return;
            }
            catch (Exception ex)
            {
                Util.Trabalho.Descansar();
                Util.Erros.Processar_Erro(ex);
                return;
            }
            finally
            {
                // The connection is closed only if it is still open.
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open) objConexao.Fechar();
            }
        }
        /// <summary>
        /// Prints the focused quotation as one Cotacao_Online.rpt report per participant.
        /// </summary>
        private void ObjBotao_Imprimir_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (gridView_Sintetico.FocusedRowHandle < 0) return;

            Util.Trabalho.Iniciar(true);

            ConexaoSqlClient objConexao = null;
            try
            {
                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

                var sID = gridView_Sintetico.GetFocusedRowCellValue("ctonl_id").ToString();
                var objCotacao = new clsCotacao_Online(Util.Sessao.Sessao_Atual, objConexao);
                objCotacao.ID = sID;
                // If loading fails or there are no participants, nothing is printed and no message
                // is shown.
                if (objCotacao.Carregar())
                {
                    // One report is rendered per participant. The loop stops at the first render
                    // error.
                    foreach(var part in objCotacao.Participantes)
                    {
                        var sIDDistribuidor = part.Fornecedor.ID;
                        // The supplier key has single quotes doubled for the Crystal string
                        // literal, and null becomes empty. The ID goes in unquoted, as a number.
                        // Example: ID 15 and supplier A'B give {Cotacao_Online.ctonl_id}=15 and
                        // {Cotacao_Online_Participantes.confr_dist_fkey}='A''B'.
                        string sFormula = "{Cotacao_Online.ctonl_id}=" + sID + " and {Cotacao_Online_Participantes.confr_dist_fkey}='" + (sIDDistribuidor ?? string.Empty).Replace("'", "''") + "'";

                        // A new report object is created for each participant, so each one gets
                        // only its own selection formula.
                        var objRelatorio = new CALTARIXCrystalReports();
                        objRelatorio.CALTARIX_SelectionFormula = sFormula;

                        // CALTARIX_Renderizar_e_Exibir reports failure by returning the exception
                        // instead of throwing it. That is why it is handled here and the catch
                        // below does not see it.
                        var ex = objRelatorio.CALTARIX_Renderizar_e_Exibir("Cotacao_Online.rpt");
                        if (ex != null)
                        {
                            Util.Erros.Processar_Erro(ex);
                            break;
                        }
                    }
                }

                return;
            }
            catch (Exception ex)
            {
                Util.Trabalho.Descansar();
                Util.Erros.Processar_Erro(ex);
                return;
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open) objConexao.Fechar();
                // Runs on every exit, so the busy state is released even after the catch has
                // already released it.
                Util.Trabalho.Descansar();
            }
        }
        private void ObjBotao_Iniciar_Cancelar_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (gridView_Sintetico.FocusedRowHandle < 0)
            {
                return;
            }
            // The user confirms before anything is loaded or changed.
            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao(CALTARIX.Resources.Idiomas.Compartilhado.RES_LBL_00054) == DialogResult.No)
            {
                return;
            }

            Util.Trabalho.Iniciar(true);
            // The ID comes from the focused row, read after the confirmation dialog has closed.
            var sID = gridView_Sintetico.GetFocusedRowCellValue("ctonl_id").ToString();
            var objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
            var objCotacao = new clsCotacao_Online(Util.Sessao.Sessao_Atual, objConexao);
            objCotacao.ID = sID;
            // If loading fails, nothing is changed and the connection is closed below without a
            // message.
            if (objCotacao.Carregar())
            {
                // The situation is checked again on the freshly loaded record, because the grid
                // row may be stale. Only not-started or in-progress quotations can be cancelled.
                if (objCotacao.Situacao != clsCotacao_Online.eSituacao.Nao_Iniciada && objCotacao.Situacao != clsCotacao_Online.eSituacao.Em_Andamento)
                {
                    objConexao.Fechar();
                    Util.Trabalho.Descansar();
                    Util.Mensagem.Exibir_Aviso("Somente cotações na situação NÃO INICIADO ou EM ANDAMENTO podem ser canceladas.");
                    return;
                }

                // The timestamp comes from the database server clock, not the workstation.
                DateTime dtServidor = objConexao.Pegar_Data_Servidor();
                objCotacao.Cancelar(dtServidor);

                // Atualizar_Grid uses its own connection, so reloading here does not depend on
                // objConexao, which is closed afterwards.
                Atualizar_Grid();
            }

            // Reached after a successful cancel or after a failed load. The rejected-situation
            // path has already closed the connection and returned.
            objConexao.Fechar();
            Util.Trabalho.Descansar();
        }
        /// <summary>
        /// Opens the form for creating quotations, passing the budget ID when there is one, and
        /// reloads the grid afterwards.
        /// </summary>
        private void ObjBotao_Processar_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The busy state covers only building and loading the form. It is released before the
            // modal dialog opens.
            Util.Trabalho.Iniciar(true);
            var objFormulario = new frmPainel_Orcamento_Cotacoes_Novo();
            if (Orcamento != null)
            {
                objFormulario.Carregar(Orcamento.ID);
            }
            else
            {
                // int.MinValue tells the new-quotation form that no budget applies.
                objFormulario.Carregar(int.MinValue);
            }

            Util.Trabalho.Descansar();
            objFormulario.ShowDialog();

            // The grid is reloaded after the dialog closes, whatever its result.
            Atualizar_Grid();
        }
        /// <summary>
        /// Closes the focused quotation. The user must confirm, and the quotation must still be in
        /// progress when it is reloaded.
        /// </summary>
        private void ObjBotao_Encerrar_Offline_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (gridView_Sintetico.FocusedRowHandle < 0)
            {
                return;
            }

            Util.Trabalho.Iniciar(true);

            // Read from the focused row. Gerenciar_Ribbon enables this button only when the row's
            // Situacao is 1, but the check below uses the reloaded record.
            var sID = gridView_Sintetico.GetFocusedRowCellValue("ctonl_id").ToString();
            var objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
            var objCotacao = new clsCotacao_Online(Util.Sessao.Sessao_Atual, objConexao);
            objCotacao.ID = sID;
            if (objCotacao.Carregar())
            {
                // Only Em_Andamento passes. A quotation changed by someone else since the grid was
                // loaded is refused here.
                if (objCotacao.Situacao != clsCotacao_Online.eSituacao.Em_Andamento)
                {
                    objConexao.Fechar();
                    Util.Trabalho.Descansar();
                    Util.Mensagem.Exibir_Aviso("Somente cotações na situação EM ANDAMENTO podem ser encerradas.");
                    return;
                }

                // The busy state is released so the confirmation can be answered. It is started
                // again before the update.
                Util.Trabalho.Descansar();
                if (Util.Mensagem.Exibir_Pergunta_Sim_Nao("Confirma encerramento?") == DialogResult.No)
                {
                    // The busy state was already released before the question, so only the
                    // connection is closed on No.
                    objConexao.Fechar();
                    return;
                }

                try
                {
                    Util.Trabalho.Iniciar(true);
                    DateTime dtServidor = objConexao.Pegar_Data_Servidor();
                    // Closing is done through Prorrogar, which is given the server time.
                    objCotacao.Prorrogar(dtServidor);

                    // Reloads the grid so the row shows its new situation.
                    Atualizar_Grid();
                    Util.Trabalho.Descansar();
                }
                catch (Exception ex)
                {
                    // If the operation fails, any open transaction is rolled back before the
                    // connection is closed.
                    if (objConexao != null && objConexao.Em_Transacao)
                    {
                        objConexao.Transacao_Rollback();
                    }
                    Util.Trabalho.Descansar();
                    Util.Erros.Processar_Erro(ex);
                }
            }

            // Reached after success, after a handled failure, or when Carregar returns false. Each
            // of these closes the connection here.
            objConexao.Fechar();
            Util.Trabalho.Descansar();
        }
        /// <summary>
        /// Starts the focused quotation without a confirmation and reloads the grid.
        /// </summary>
        private void ObjBotao_Iniciar_Offline_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (gridView_Sintetico.FocusedRowHandle < 0) return;

            Util.Trabalho.Iniciar(true);

            var sID = gridView_Sintetico.GetFocusedRowCellValue("ctonl_id").ToString();
            var objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
            var objCotacao = new clsCotacao_Online(Util.Sessao.Sessao_Atual, objConexao);
            objCotacao.ID = sID;
            // This handler does not check the situation. The ribbon enables this button only for
            // situation 0.
            if (objCotacao.Carregar())
            {
                // Called only when the quotation loads. If it does not load, the grid is still
                // reloaded below.
                objCotacao.Iniciar_Offline();
            }

            // Reloads before closing objConexao. Atualizar_Grid opens its own connection.
            Atualizar_Grid();
            objConexao.Fechar();
            Util.Trabalho.Descansar();
        }

        /// <summary>
        /// components owns imageList_Icone and svgImageCollection, which InitializeComponent
        /// created with it. The child controls are disposed by base.Dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            gridControl_Sintetico = new DevExpress.XtraGrid.GridControl();
            gridView_Sintetico = new DevExpress.XtraGrid.Views.Grid.GridView();
            gridColumn8 = new DevExpress.XtraGrid.Columns.GridColumn();
            repositoryItemImageComboBox_Icone = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn7 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn6 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn9 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn10 = new DevExpress.XtraGrid.Columns.GridColumn();
            imageList_Icone = new ImageList(components);
            panelControl1 = new DevExpress.XtraEditors.PanelControl();
            checkButton_Andamento = new DevExpress.XtraEditors.CheckButton();
            checkButton_Nao_Iniciadas = new DevExpress.XtraEditors.CheckButton();
            checkButton_Todas = new DevExpress.XtraEditors.CheckButton();
            svgImageCollection = new DevExpress.Utils.SvgImageCollection(components);
            ((System.ComponentModel.ISupportInitialize)gridControl_Sintetico).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gridView_Sintetico).BeginInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemImageComboBox_Icone).BeginInit();
            ((System.ComponentModel.ISupportInitialize)panelControl1).BeginInit();
            panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)svgImageCollection).BeginInit();
            SuspendLayout();
            // 
            // gridControl_Sintetico
            // 
            gridControl_Sintetico.Dock = DockStyle.Fill;
            gridControl_Sintetico.Location = new System.Drawing.Point(0, 37);
            gridControl_Sintetico.MainView = gridView_Sintetico;
            gridControl_Sintetico.Name = "gridControl_Sintetico";
            gridControl_Sintetico.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] { repositoryItemImageComboBox_Icone });
            gridControl_Sintetico.Size = new System.Drawing.Size(1029, 518);
            gridControl_Sintetico.TabIndex = 7;
            gridControl_Sintetico.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gridView_Sintetico });
            // 
            // gridView_Sintetico
            // 
            gridView_Sintetico.Appearance.FooterPanel.Options.UseTextOptions = true;
            gridView_Sintetico.Appearance.FooterPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            gridView_Sintetico.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { gridColumn8, gridColumn1, gridColumn3, gridColumn2, gridColumn4, gridColumn7, gridColumn5, gridColumn6, gridColumn9, gridColumn10 });
            gridView_Sintetico.GridControl = gridControl_Sintetico;
            gridView_Sintetico.Name = "gridView_Sintetico";
            gridView_Sintetico.OptionsView.ShowFooter = true;
            // 
            // gridColumn8
            // 
            gridColumn8.AppearanceCell.Options.UseTextOptions = true;
            gridColumn8.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn8.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn8.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn8.Caption = "Situação";
            gridColumn8.ColumnEdit = repositoryItemImageComboBox_Icone;
            gridColumn8.FieldName = "Situacao";
            gridColumn8.Name = "gridColumn8";
            gridColumn8.OptionsColumn.FixedWidth = true;
            gridColumn8.Visible = true;
            gridColumn8.VisibleIndex = 0;
            gridColumn8.Width = 120;
            // 
            // repositoryItemImageComboBox_Icone
            // 
            repositoryItemImageComboBox_Icone.AutoHeight = false;
            repositoryItemImageComboBox_Icone.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            repositoryItemImageComboBox_Icone.Name = "repositoryItemImageComboBox_Icone";
            // 
            // gridColumn1
            // 
            gridColumn1.AppearanceCell.Options.UseTextOptions = true;
            gridColumn1.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn1.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn1.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn1.Caption = "ID";
            gridColumn1.FieldName = "ctonl_id";
            gridColumn1.Name = "gridColumn1";
            gridColumn1.OptionsColumn.FixedWidth = true;
            gridColumn1.Visible = true;
            gridColumn1.VisibleIndex = 1;
            gridColumn1.Width = 50;
            // 
            // gridColumn3
            // 
            gridColumn3.AppearanceCell.Options.UseTextOptions = true;
            gridColumn3.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn3.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn3.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn3.Caption = "Emissão";
            gridColumn3.DisplayFormat.FormatString = "dd/MM/yyyy";
            gridColumn3.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            gridColumn3.FieldName = "ctonl_emissao";
            gridColumn3.Name = "gridColumn3";
            gridColumn3.OptionsColumn.FixedWidth = true;
            gridColumn3.Visible = true;
            gridColumn3.VisibleIndex = 2;
            // 
            // gridColumn2
            // 
            gridColumn2.AppearanceCell.Options.UseTextOptions = true;
            gridColumn2.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn2.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn2.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn2.Caption = "Número";
            gridColumn2.FieldName = "ctonl_numero";
            gridColumn2.Name = "gridColumn2";
            gridColumn2.OptionsColumn.FixedWidth = true;
            gridColumn2.Visible = true;
            gridColumn2.VisibleIndex = 3;
            gridColumn2.Width = 85;
            // 
            // gridColumn4
            // 
            gridColumn4.Caption = "Fornecedor";
            gridColumn4.FieldName = "Fornecedores";
            gridColumn4.Name = "gridColumn4";
            gridColumn4.Visible = true;
            gridColumn4.VisibleIndex = 4;
            gridColumn4.Width = 56;
            // 
            // gridColumn7
            // 
            gridColumn7.Caption = "Observações";
            gridColumn7.FieldName = "ctonl_observacoes";
            gridColumn7.Name = "gridColumn7";
            gridColumn7.Visible = true;
            gridColumn7.VisibleIndex = 5;
            gridColumn7.Width = 36;
            // 
            // gridColumn5
            // 
            gridColumn5.AppearanceCell.Options.UseTextOptions = true;
            gridColumn5.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn5.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn5.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn5.Caption = "Início";
            gridColumn5.DisplayFormat.FormatString = "dd/MM/yyyy";
            gridColumn5.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            gridColumn5.FieldName = "ctonl_inicio";
            gridColumn5.Name = "gridColumn5";
            gridColumn5.OptionsColumn.FixedWidth = true;
            gridColumn5.Visible = true;
            gridColumn5.VisibleIndex = 6;
            gridColumn5.Width = 100;
            // 
            // gridColumn6
            // 
            gridColumn6.AppearanceCell.Options.UseTextOptions = true;
            gridColumn6.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn6.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn6.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn6.Caption = "Fim";
            gridColumn6.DisplayFormat.FormatString = "dd/MM/yyyy HH:mm";
            gridColumn6.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            gridColumn6.FieldName = "ctonl_fim";
            gridColumn6.Name = "gridColumn6";
            gridColumn6.OptionsColumn.FixedWidth = true;
            gridColumn6.Visible = true;
            gridColumn6.VisibleIndex = 7;
            gridColumn6.Width = 120;
            // 
            // gridColumn9
            // 
            gridColumn9.AppearanceCell.Options.UseTextOptions = true;
            gridColumn9.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn9.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn9.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn9.Caption = "Cancelamento";
            gridColumn9.DisplayFormat.FormatString = "dd/MM/yyyy HH:mm";
            gridColumn9.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            gridColumn9.FieldName = "ctonl_cancelamento";
            gridColumn9.Name = "gridColumn9";
            gridColumn9.OptionsColumn.FixedWidth = true;
            gridColumn9.Visible = true;
            gridColumn9.VisibleIndex = 8;
            gridColumn9.Width = 120;
            // 
            // gridColumn10
            // 
            gridColumn10.Caption = "Usuário Criador";
            gridColumn10.FieldName = "cuse_desc";
            gridColumn10.Name = "gridColumn10";
            gridColumn10.OptionsColumn.FixedWidth = true;
            gridColumn10.Visible = true;
            gridColumn10.VisibleIndex = 9;
            gridColumn10.Width = 150;
            // 
            // imageList_Icone
            // 
            imageList_Icone.ColorDepth = ColorDepth.Depth32Bit;
            imageList_Icone.ImageSize = new System.Drawing.Size(16, 16);
            imageList_Icone.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // panelControl1
            // 
            panelControl1.Controls.Add(checkButton_Andamento);
            panelControl1.Controls.Add(checkButton_Nao_Iniciadas);
            panelControl1.Controls.Add(checkButton_Todas);
            panelControl1.Dock = DockStyle.Top;
            panelControl1.Location = new System.Drawing.Point(0, 0);
            panelControl1.Name = "panelControl1";
            panelControl1.Size = new System.Drawing.Size(1029, 37);
            panelControl1.TabIndex = 8;
            // 
            // checkButton_Andamento
            // 
            checkButton_Andamento.Dock = DockStyle.Left;
            checkButton_Andamento.GroupIndex = 0;
            checkButton_Andamento.Location = new System.Drawing.Point(205, 2);
            checkButton_Andamento.Name = "checkButton_Andamento";
            checkButton_Andamento.Size = new System.Drawing.Size(100, 33);
            checkButton_Andamento.TabIndex = 2;
            checkButton_Andamento.TabStop = false;
            checkButton_Andamento.Text = "Em Andamento";
            // 
            // checkButton_Nao_Iniciadas
            // 
            checkButton_Nao_Iniciadas.Dock = DockStyle.Left;
            checkButton_Nao_Iniciadas.GroupIndex = 0;
            checkButton_Nao_Iniciadas.Location = new System.Drawing.Point(102, 2);
            checkButton_Nao_Iniciadas.Name = "checkButton_Nao_Iniciadas";
            checkButton_Nao_Iniciadas.Size = new System.Drawing.Size(103, 33);
            checkButton_Nao_Iniciadas.TabIndex = 1;
            checkButton_Nao_Iniciadas.TabStop = false;
            checkButton_Nao_Iniciadas.Text = "Não Iniciadas";
            // 
            // checkButton_Todas
            // 
            checkButton_Todas.Checked = true;
            checkButton_Todas.Dock = DockStyle.Left;
            checkButton_Todas.GroupIndex = 0;
            checkButton_Todas.Location = new System.Drawing.Point(2, 2);
            checkButton_Todas.Name = "checkButton_Todas";
            checkButton_Todas.Size = new System.Drawing.Size(100, 33);
            checkButton_Todas.TabIndex = 0;
            checkButton_Todas.Text = "Exibir Todas";
            // 
            // svgImageCollection
            // 
            svgImageCollection.Add("bo_invoice", "image://svgimages/business objects/bo_invoice.svg");
            // 
            // uscPainel_Orcamento_Cotacoes
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(gridControl_Sintetico);
            Controls.Add(panelControl1);
            Name = "uscPainel_Orcamento_Cotacoes";
            Size = new System.Drawing.Size(1029, 555);
            ((System.ComponentModel.ISupportInitialize)gridControl_Sintetico).EndInit();
            ((System.ComponentModel.ISupportInitialize)gridView_Sintetico).EndInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemImageComboBox_Icone).EndInit();
            ((System.ComponentModel.ISupportInitialize)panelControl1).EndInit();
            panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)svgImageCollection).EndInit();
            ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraGrid.GridControl gridControl_Sintetico;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Sintetico;
        /// <summary>
        /// Shows the Situacao value through the image combo, so the cell shows an icon and a
        /// caption instead of the raw code.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn8;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox repositoryItemImageComboBox_Icone;
        private ImageList imageList_Icone;
        /// <summary>
        /// Bound to ctonl_id, the key that the action handlers read and that Gerenciar_Ribbon
        /// counts among the selected rows.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        /// <summary>
        /// Bound to Fornecedores, a field that the stored procedure returns per quotation row.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn7;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn6;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn9;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn10;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.CheckButton checkButton_Andamento;
        private DevExpress.XtraEditors.CheckButton checkButton_Nao_Iniciadas;
        private DevExpress.XtraEditors.CheckButton checkButton_Todas;
        /// <summary>
        /// Holds the bo_invoice image used by the Responder button that Criar_Ribbon creates.
        /// </summary>
        private DevExpress.Utils.SvgImageCollection svgImageCollection;
    }
}
