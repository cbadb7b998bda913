/*
 * Shows a client's tasks for one contract service in a grid and lets the user filter, open, create
 * and act on them through ribbon buttons. The host calls Carregar with the contract service; on
 * the first call it fills the status combo from a stored procedure, configures the grid and its
 * layout options, and resets the filters. Criar_RibbonPage stores the ribbon so Gerenciar_Ribbon
 * can enable the per-row buttons. _Atualizar_Grid turns the filter controls into stored-procedure
 * parameters and binds the first returned table to the grid. The ribbon handlers read cocrr_id
 * from the focused row, then either open task forms or write a status change or interaction and
 * reload the grid.
 */
using CALTARIX;
using CALTARIX.Resources.Packs;
using static CALTARIX.Winforms.Util;
using BriveVan.Componentes.Extensoes;
using BriveVan.Global;
using DevExpress.XtraBars;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Registrator;
using DevExpress.XtraGrid.Views.Base;
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using static CALTARIX.Winforms.Util.Funcoes_RibbonControl;

namespace BriveVan._Painel_Controle.Area_Cliente
{
    public partial class uscArea_Cliente_Tarefas : UserControl
    {
        /// <summary>
        /// Parsed as a Guid and passed to the grid options component, which loads the saved column
        /// layouts for this grid and the logged-in user. Guid.Parse throws if this is changed to a
        /// string that is not a GUID.
        /// </summary>
        string myGrid_Layout_ID = "6EBDC699-E2C7-43B1-A998-E6CEE693D93B";

        private BriveVan.Objetos.CALTARIXAdmin.clsCALTARIX_Admin_Contrato_Servico myCALTARIX_Admin_Contrato_Servico = null;
        /// <summary>
        /// Recorded as Usuario_Cliente on every interaction this control saves, and passed to each
        /// task form it opens. It stays null unless the host sets it.
        /// </summary>
        public BriveVan.Objetos.clsContato CALTARIX_Contato { get; set; } = null;

        /// <summary>
        /// Assigned only in Criar_RibbonPage. Until then Gerenciar_Ribbon has no ribbon to look its
        /// buttons up in.
        /// </summary>
        DevExpress.XtraBars.Ribbon.RibbonControl myRibbonControl;

        /// <summary>
        /// Ensures Inicializar_Componentes runs once, so combo items and images are not added
        /// twice. Later Carregar calls only swap the contract service.
        /// </summary>
        private bool myCarregado = false;


        /// <summary>
        /// Wires the grid events. A double-click behaves like the Detalhar button, and any focus or
        /// selection change re-evaluates which ribbon buttons are enabled.
        /// </summary>
        public uscArea_Cliente_Tarefas()
        {
            InitializeComponent();

            // Passes null event args, which ObjBotao_Detalhar_ItemClick never reads.
            gridView_Tarefas.DoubleClick += (s, ee) => { ObjBotao_Detalhar_ItemClick(s, null); };

            gridView_Tarefas.FocusedRowChanged += (s, e) =>
            {
                Gerenciar_Ribbon();
            };

            gridView_Tarefas.SelectionChanged += (s, e) =>
            {
                Gerenciar_Ribbon();
            };
        }

        #region Métodos para Customização da Tela Conforme Contrato      
        /// <summary>
        /// Runs once, from Carregar. The order matters: the options component gets gridView_Tarefas
        /// before it loads layouts, and _Limpar_Filtros runs last because it selects combo index 1,
        /// which exists only after the two fixed items are added.
        /// </summary>
        private void Inicializar_Componentes()
        {
            BriveVan.Componentes.Extensoes.ExtGridView.GridView_Atributos gv = new Componentes.Extensoes.ExtGridView.GridView_Atributos()
            {
                Editavel = DevExpress.Utils.DefaultBoolean.True,
                Quebrar_Linha_Header = DevExpress.Utils.DefaultBoolean.False,
                Quebrar_Linha_Row = false,

                Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Horizontais = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Verticais = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Rodape = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Checkbox_Selecao = false,
                Exibir_Foco_Na_Selecao = true,
                Exibir_Painel_Busca = true,
                Permitir_Filtrar_Coluna = true
            };

            gridView_Tarefas.CALTARIX_Ajustar_UI(gv);

            // Fills panelControl_Botoes through the shared filter-panel helper, handing it
            // _Atualizar_Grid and _Limpar_Filtros as the refresh and clear callbacks.
            Util.Guidelines.Tela_Manutencao.Ajustar_UI_Filtros(panelControl_Botoes, null, _Atualizar_Grid, _Limpar_Filtros, false);

            CALTARIX.ConexaoSqlClient o = GlobalUtil.CALTARIXAdmin.Pegar_Conexao();

            // Of the returned tables, only Tables[1] is read here, as cocst_id and cocst_nome
            // pairs. It is read after Fechar, from the DataSet the call already filled.
            CALTARIX.Stored_Procedure stoFiltrar = new CALTARIX.Stored_Procedure("sp_ADMIN_uscLista_Tarefas_Pegar_Filtros");
            o.Carregar_Stored_Procedure(stoFiltrar);

            o.Fechar();

            comboBoxEdit_Situacao.Properties.BeginUpdate();

            // Key -5 stands for all statuses and -4 for open ones. _Atualizar_Grid sends null for
            // index 0 but sends the item's key for every higher index, so choosing <EM ABERTO>
            // passes -4 as @cocst_id.
            comboBoxEdit_Situacao.Properties.Items.Add(new CALTARIX.Dicionario("-5", "<TODOS>"));
            comboBoxEdit_Situacao.Properties.Items.Add(new CALTARIX.Dicionario("-4", "<EM ABERTO>"));

            foreach (DataRow o_Linha in stoFiltrar.Retorno_DataSet.Tables[1].Rows)
            {
                comboBoxEdit_Situacao.Properties.Items.Add(new CALTARIX.Dicionario(o_Linha["cocst_id"].ToString(), o_Linha["cocst_nome"].ToString()));
            }

            comboBoxEdit_Situacao.Properties.EndUpdate();

            evranoOpcoesGridView_Opcoes.CALTARIX_GridView_Controlado = gridView_Tarefas;
            evranoOpcoesGridView_Opcoes.CALTARIX_Carregar_Layouts(Guid.Parse(myGrid_Layout_ID), Util.Logon.Usuario_Logado);
            evranoOpcoesGridView_Opcoes.CALTARIX_Exibir_Botao_Colunas = true;
            evranoOpcoesGridView_Opcoes.CALTARIX_Exibir_Botao_Desmarcar = false;
            evranoOpcoesGridView_Opcoes.CALTARIX_Exibir_Botao_Editar = false;
            evranoOpcoesGridView_Opcoes.CALTARIX_Exibir_Botao_Expandir = true;
            evranoOpcoesGridView_Opcoes.CALTARIX_Exibir_Botao_Exportar = true;
            evranoOpcoesGridView_Opcoes.CALTARIX_Exibir_Botao_Imprimir = true;
            evranoOpcoesGridView_Opcoes.CALTARIX_Exibir_Botao_Marcar = false;
            evranoOpcoesGridView_Opcoes.CALTARIX_Exibir_Botao_Processar = false;
            evranoOpcoesGridView_Opcoes.CALTARIX_Exibir_Botao_Recolher = true;

            // Stays null. CALTARIX_FromSVG is an extension method, so calling it through this
            // variable only serves to reach the method.
            Image oImage = null;

            // The order of these adds fixes the image indexes used below: the first chat icon is 0
            // and the second is 1.
            imageList_Tipo.Images.Add(oImage.CALTARIX_FromSVG(CALTARIX.Resources.Packs._209966_Chat_And_Text_SVG._209966_chat_17, 16, 16));
            imageList_Tipo.Images.Add(oImage.CALTARIX_FromSVG(CALTARIX.Resources.Packs._209966_Chat_And_Text_SVG._209966_chat_23, 16, 16));

            repositoryItemImageComboBox_Tipo.SmallImages = imageList_Tipo;
            // Maps Tipo_Pessoa_Ultima_Interacao in the Último Tipo column to a caption and icon. A
            // value of 0 shows Consultor with image 0, and a value of 1 shows Usuário with image
            // 1.
            repositoryItemImageComboBox_Tipo.Items.Add(new ImageComboBoxItem("Consultor", 0, 0));
            repositoryItemImageComboBox_Tipo.Items.Add(new ImageComboBoxItem("Usuário", 1, 1));

            Gerenciar_Ribbon();
            _Limpar_Filtros();
        }

        /// <summary>
        /// Builds every parameter of the grid procedure, sending DBNull for each filter left unset.
        /// It then binds Tables[0] to the grid and refreshes the ribbon for the new rows. It throws
        /// if Carregar has not yet set the contract service.
        /// </summary>
        private void _Atualizar_Grid()
        {
            Util.Trabalho.Iniciar(true);

            CALTARIX.ConexaoSqlClient o = GlobalUtil.CALTARIXAdmin.Pegar_Conexao();

            CALTARIX.Stored_Procedure stoAtualizar = new CALTARIX.Stored_Procedure("sp_ADMIN_uscLista_Tarefas_Atualizar_Grid");

            stoAtualizar.Adicionar_Parametro("@conts_id", SqlDbType.Int, Convert.ToInt32(myCALTARIX_Admin_Contrato_Servico.ID), false);

            // An ID of 0, the cleared value, means no ID filter. For example, Valor 1234 sends
            // @cocrr_id = 1234.
            if (evranoTextEditNumero_ID.Valor > 0)
                stoAtualizar.Adicionar_Parametro("@cocrr_id", SqlDbType.Int, evranoTextEditNumero_ID.Valor, false);
            else
                stoAtualizar.Adicionar_Parametro("@cocrr_id", SqlDbType.Int, DBNull.Value, false);

            if (comboBoxEdit_Situacao.SelectedIndex > 0)
                stoAtualizar.Adicionar_Parametro("@cocst_id", SqlDbType.Int, CALTARIX.Dicionario.Pegar_Chave(comboBoxEdit_Situacao.SelectedItem), false);
            else
                stoAtualizar.Adicionar_Parametro("@cocst_id", SqlDbType.Int, DBNull.Value, false);

            // Responsible and emission-date filters have no controls on this screen, so they are
            // always sent as null.
            stoAtualizar.Adicionar_Parametro("@cocrr_responsavel_empl_fkey", SqlDbType.VarChar, DBNull.Value, false);
            stoAtualizar.Adicionar_Parametro("@Emissao_Data_Inicial", SqlDbType.DateTime, DBNull.Value, false);
            stoAtualizar.Adicionar_Parametro("@Emissao_Data_Final", SqlDbType.DateTime, DBNull.Value, false);

            // The period dates are sent only while CALTARIX_Data_Preenchida is true. After
            // _Limpar_Filtros the boxes show today's date but do not filter.
            if (evranoPeriodo_Ultima_Interacao.CALTARIX_Data_Preenchida)
            {
                stoAtualizar.Adicionar_Parametro("@Ult_Interacao_Data_Inicial", SqlDbType.DateTime, evranoPeriodo_Ultima_Interacao.CALTARIX_Data_Inicial, false);
                stoAtualizar.Adicionar_Parametro("@Ult_Interacao_Data_Final", SqlDbType.DateTime, evranoPeriodo_Ultima_Interacao.CALTARIX_Data_Final, false);
            }
            else
            {
                stoAtualizar.Adicionar_Parametro("@Ult_Interacao_Data_Inicial", SqlDbType.DateTime, DBNull.Value, false);
                stoAtualizar.Adicionar_Parametro("@Ult_Interacao_Data_Final", SqlDbType.DateTime, DBNull.Value, false);
            }

            o.Carregar_Stored_Procedure(stoAtualizar);

            // Binding is done before Fechar, from the DataSet already filled by
            // Carregar_Stored_Procedure.
            gridControl_Tarefas.DataSource = stoAtualizar.Retorno_DataSet.Tables[0];

            o.Fechar();

            Gerenciar_Ribbon();

            Util.Trabalho.Descansar();
        }

        /// <summary>
        /// Resets the filters: both date boxes to now with the period marked unfilled, status to
        /// &lt;EM ABERTO&gt; at index 1, and ID to 0. It does not reload the grid itself.
        /// </summary>
        private void _Limpar_Filtros()
        {
            evranoPeriodo_Ultima_Interacao.dateEdit_Inicial.DateTime = DateTime.Now;
            evranoPeriodo_Ultima_Interacao.dateEdit_Final.DateTime = DateTime.Now;
            evranoPeriodo_Ultima_Interacao.CALTARIX_Data_Preenchida = false;

            comboBoxEdit_Situacao.SelectedIndex = 1;

            evranoTextEditNumero_ID.Valor = 0;
        }

        /// <summary>
        /// Must run before _Atualizar_Grid or Novo is used. The one-time setup runs before the
        /// contract service is stored, since that setup does not use it.
        /// </summary>
        public void Carregar(BriveVan.Objetos.CALTARIXAdmin.clsCALTARIX_Admin_Contrato_Servico objCALTARIX_Admin_Contrato_Servico )
        {
            if (!myCarregado)
                Inicializar_Componentes();

            myCALTARIX_Admin_Contrato_Servico = objCALTARIX_Admin_Contrato_Servico;

            myCarregado = true;
        }

        #endregion

        /// <summary>
        /// Enables Detalhar, Nova Interação, Situação and GUT only when exactly one cocrr_id key is
        /// selected; for example, 0 or 2 selected rows disable all four. Any exception, such as
        /// myRibbonControl still being null before Criar_RibbonPage, is swallowed and stops the
        /// remaining updates.
        /// </summary>
        private void Gerenciar_Ribbon()
        {
            try
            {
                var oChaves = BriveVan.Componentes.Extensoes.ExtGridView.CALTARIX_Pegar_Chaves(gridView_Tarefas, "cocrr_id");

                myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Detalhar", false).Enabled = (oChaves.Count == 1);
                myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Nova_Interacao", false).Enabled = (oChaves.Count == 1);
                myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Situacao", false).Enabled = (oChaves.Count == 1);
                myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_GUT", false).Enabled = (oChaves.Count == 1);

            }
            catch { }
        }

        #region Criação dos Botões da Ribbon              
        /// <summary>
        /// Builds the Principal, Tarefa and Fechar groups on the given page and keeps its Ribbon
        /// for Gerenciar_Ribbon. The button names given here are the ones Gerenciar_Ribbon looks
        /// up, so renaming one stops its enabling from working.
        /// </summary>
        public void Criar_RibbonPage(DevExpress.XtraBars.Ribbon.RibbonPage objRibbonPage)
        {
            myRibbonControl = objRibbonPage.Ribbon;

            DevExpress.XtraBars.Ribbon.RibbonPageGroup o_Principal = CALTARIX.Winforms.Util.Funcoes_RibbonControl.Criar_Grupo(objRibbonPage, "Principal", "ribbonPageGroup_Principal");
            o_Principal.Tag = "##";

            DevExpress.XtraBars.BarButtonItem barB_Novo = CALTARIX.Winforms.Util.Funcoes_RibbonControl.Criar_Botao(o_Principal, "Nova\nTarefa", "barButtonItem_Novo",
                                                            CALTARIX.Winforms.Util.eIcones_ImageIndex_16_32.Novo, CALTARIX.Winforms.Util.eIcones_ImageIndex_16_32.Novo);

            barB_Novo.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(ObjBotao_Novo_ItemClick);

            DevExpress.XtraBars.BarButtonItem barB_Detalhar = CALTARIX.Winforms.Util.Funcoes_RibbonControl.Criar_Botao(o_Principal, "Detalhar", "barButtonItem_Detalhar",
                                                                CALTARIX.Winforms.Util.eIcones_ImageIndex_16_32.Editar, CALTARIX.Winforms.Util.eIcones_ImageIndex_16_32.Editar);
            barB_Detalhar.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(ObjBotao_Detalhar_ItemClick);


            DevExpress.XtraBars.Ribbon.RibbonPageGroup o_Relacionamento = CALTARIX.Winforms.Util.Funcoes_RibbonControl.Criar_Grupo(objRibbonPage, "Tarefa", "ribbonPageGroup_Tarefa");
            o_Relacionamento.Tag = "##";

            DevExpress.XtraBars.BarButtonItem barB_Nova_Interacao = CALTARIX.Winforms.Util.Funcoes_RibbonControl.Criar_Botao(o_Relacionamento, "Nova\r\nInteração", "barButtonItem_Nova_Interacao",
                                                            CALTARIX.Winforms.Util.eIcones_ImageIndex_16_32.Chat, CALTARIX.Winforms.Util.eIcones_ImageIndex_16_32.Chat, null, true, false);

            barB_Nova_Interacao.ItemClick += new ItemClickEventHandler(ObjBotao_Nova_Interacao_ItemClick);

            BarButtonItem barB_Situacao = CALTARIX.Winforms.Util.Funcoes_RibbonControl.Criar_Botao(o_Relacionamento, "Alterar\r\nSituação", "barButtonItem_Situacao",
                                                            CALTARIX.Winforms.Util.eIcones_ImageIndex_16_32.Transferir_1, CALTARIX.Winforms.Util.eIcones_ImageIndex_16_32.Transferir_1, null, true, false);

            barB_Situacao.ItemClick += new ItemClickEventHandler(ObjBotao_Situacao_ItemClick);

            BarButtonItem barB_Gut = CALTARIX.Winforms.Util.Funcoes_RibbonControl.Criar_Botao(o_Relacionamento, "Matriz\r\nGUT", "barButtonItem_GUT",
                                                            CALTARIX.Winforms.Util.eIcones_ImageIndex_16_32.Tabela_1, CALTARIX.Winforms.Util.eIcones_ImageIndex_16_32.Tabela_1, null, true, false);

            barB_Gut.ItemClick += new ItemClickEventHandler(ObjBotao_GUT_ItemClick);


            DevExpress.XtraBars.Ribbon.RibbonPageGroup o_Fechar = CALTARIX.Winforms.Util.Funcoes_RibbonControl.Criar_Grupo(objRibbonPage, "Fechar", "ribbonPageGroup_Fechar");
            o_Fechar.Tag = "##";

            BarButtonItem barB_Fechar = CALTARIX.Winforms.Util.Funcoes_RibbonControl.Criar_Botao(o_Fechar, "Fechar", "barButtonItem_Fechar",
                                                            CALTARIX.Winforms.Util.eIcones_ImageIndex_16_32.Excluir, CALTARIX.Winforms.Util.eIcones_ImageIndex_16_32.Excluir);

            barB_Fechar.ItemClick += new ItemClickEventHandler(ObjBotao_Fechar_ItemClick);
        }
        #endregion

        #region  Criação dos Eventos dos Botões do Ribbon      
        /// <summary>
        /// Lets the user pick a status visible to client users and asks for confirmation. It then
        /// updates the focused task's cocrr_cocst_id, logs an interaction describing the change,
        /// and reloads the grid. The connection is closed whether or not a status was picked or
        /// confirmed.
        /// </summary>
        private void ObjBotao_Situacao_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (gridView_Tarefas.FocusedRowHandle < 0)
                return;

            Util.Trabalho.Iniciar(true);

            CALTARIX.ConexaoSqlClient oCALTARIX_Conexao = BriveVan.Global.GlobalUtil.CALTARIXAdmin.Pegar_Conexao();

            CALTARIX.Winforms.Componentes.CALTARIXBuscaSimples caltarixBusca = new CALTARIX.Winforms.Componentes.CALTARIXBuscaSimples();
            caltarixBusca.CALTARIX_Campo_Chave = "cocst_id";
            caltarixBusca.CALTARIX_Campo_Filtrado = "cocst_nome";
            caltarixBusca.CALTARIX_Titulo_Cadastro = "Situação";
            caltarixBusca.CALTARIX_Tabela = "CALTARIX_Admin_Ocorrencia_Situacao";            
            caltarixBusca.CALTARIX_Complemento_WHERE = "cocst_visivel_usuario_cliente = 1";

            caltarixBusca.Adicionar_Coluna("cocst_id", "ID");
            caltarixBusca.Adicionar_Coluna("cocst_nome", "Situação");

            // The busy state ends before Buscar opens the search, and it restarts only after the
            // user confirms the change.
            Util.Trabalho.Descansar();

            if (caltarixBusca.Buscar(oCALTARIX_Conexao))
            {
                // Reads the chosen status name back by its key, for use in the prompt and in the
                // interaction text.
                string cSituacao = oCALTARIX_Conexao.Pegar_Campo("cocst_nome", "CALTARIX_Admin_Ocorrencia_Situacao", "cocst_id", caltarixBusca.CALTARIX_Chaves_Localizadas[0]).ToString();

                if (Util.Mensagem.Exibir_Pergunta_Sim_Nao("Confirma alteração da situação para " + cSituacao + "?") == DialogResult.Yes)
                {
                    Util.Trabalho.Iniciar(true);

                    string cOcorrencia = gridView_Tarefas.GetFocusedRowCellValue("cocrr_id").ToString();

                    CALTARIX.SQLEdit o_SQLEdit = new CALTARIX.SQLEdit();
                    // The id is converted to int before being concatenated into the WHERE clause,
                    // so a non-numeric cocrr_id throws here.
                    o_SQLEdit.Edit("CALTARIX_Admin_Ocorrencia", "WHERE cocrr_id = " + Convert.ToInt32(cOcorrencia), CALTARIX.SQLEdit.eType.Atualização);
                    o_SQLEdit.Fd("cocrr_cocst_id", caltarixBusca.CALTARIX_Chaves_Localizadas[0], CALTARIX.SQLEdit.eSQLEdit_DataType.Numeric);
                    o_SQLEdit.CreateSQL();

                    // The status update and the interaction record run in one transaction on the
                    // same connection. The interaction object receives oCALTARIX_Conexao so it can
                    // take part in it.
                    oCALTARIX_Conexao.Transacao_Begin();
                    oCALTARIX_Conexao.Executar_Sql(o_SQLEdit.SQL);

                    BriveVan.Objetos.CALTARIXAdmin.clsCALTARIX_Admin_Ocorrencia_Interacao o_Interacao = new BriveVan.Objetos.CALTARIXAdmin.clsCALTARIX_Admin_Ocorrencia_Interacao(Util.Sessao.Sessao_Atual, oCALTARIX_Conexao);
                    o_Interacao.Ocorrencia = new Objetos.CALTARIXAdmin.clsCALTARIX_Admin_Ocorrencia() { ID = cOcorrencia };
                    o_Interacao.Data = DateTime.Now;
                    o_Interacao.Usuario_Cliente = CALTARIX_Contato;
                    o_Interacao.Agente = null;
                    o_Interacao.Descricao = string.Format(Idiomas.Mensagens_Telas.Especifico_CALTARIX_Tarefas_Interacao_Troca_Situacao, cSituacao);
                    o_Interacao.Salvar();

                    oCALTARIX_Conexao.Transacao_Commit();

                    // Runs while this method's connection is still open. _Atualizar_Grid opens its
                    // own connection for the reload.
                    _Atualizar_Grid();
                }
            }

            oCALTARIX_Conexao.Fechar();

            Util.Trabalho.Descansar();
        }

        /// <summary>
        /// Opens the GUT matrix dialog modally for the focused task. The grid is not refreshed when
        /// the dialog closes.
        /// </summary>
        private void ObjBotao_GUT_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (gridView_Tarefas.FocusedRowHandle < 0)
                return;

            BriveVan._Especifico.CALTARIX_EVRANO.frmCALTARIX_Tarefa_GUT oCALTARIX_Tarefa_GUT = new BriveVan._Especifico.CALTARIX_EVRANO.frmCALTARIX_Tarefa_GUT();
            oCALTARIX_Tarefa_GUT.Carregar(gridView_Tarefas.GetFocusedRowCellValue("cocrr_id").ToString(), CALTARIX_Contato);

            oCALTARIX_Tarefa_GUT.ShowDialog();
        }

        /// <summary>
        /// Asks for HTML text in a rich-edit window. If the user confirms, it saves the text as an
        /// interaction from CALTARIX_Contato with no agent, outside any transaction, then closes
        /// the connection and reloads the grid.
        /// </summary>
        private void ObjBotao_Nova_Interacao_ItemClick(object sender, ItemClickEventArgs e)
        {
            string cNovaInteracao = string.Empty;

            if (gridView_Tarefas.FocusedRowHandle < 0)
                return;

            if (caltarixFormularios.CALTARIX_Exibir_Janela_RichEdit_HTML(Idiomas.Mensagens_Telas.Especifico_CALTARIX_Tarefas_Nova_Interacao_Titulo, Idiomas.Mensagens_Telas.Especifico_CALTARIX_Tarefas_Nova_Interacao_Mensagem, true, ref cNovaInteracao))
            {
                Util.Trabalho.Iniciar(true);

                CALTARIX.ConexaoSqlClient oCALTARIX_Conexao = BriveVan.Global.GlobalUtil.CALTARIXAdmin.Pegar_Conexao();

                Objetos.CALTARIXAdmin.clsCALTARIX_Admin_Ocorrencia_Interacao o_Interacao = new Objetos.CALTARIXAdmin.clsCALTARIX_Admin_Ocorrencia_Interacao(Util.Sessao.Sessao_Atual, oCALTARIX_Conexao);
                o_Interacao.Ocorrencia = new Objetos.CALTARIXAdmin.clsCALTARIX_Admin_Ocorrencia() { ID = gridView_Tarefas.GetFocusedRowCellValue("cocrr_id").ToString() };
                o_Interacao.Data = DateTime.Now;
                o_Interacao.Usuario_Cliente = CALTARIX_Contato;
                o_Interacao.Agente = null;
                o_Interacao.Descricao = cNovaInteracao;
                o_Interacao.Salvar();

                oCALTARIX_Conexao.Fechar();

                _Atualizar_Grid();

                Util.Trabalho.Descansar();
            }
        }

        /// <summary>
        /// Returns when no row is focused (negative handle). Otherwise it opens the focused task as
        /// a non-modal MDI child.
        /// </summary>
        private void ObjBotao_Detalhar_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (gridView_Tarefas.FocusedRowHandle < 0)
                return;

            BriveVan._Especifico.CALTARIX_EVRANO.frmCALTARIX_Tarefa o_Tarefas = new BriveVan._Especifico.CALTARIX_EVRANO.frmCALTARIX_Tarefa();
            o_Tarefas.ID = gridView_Tarefas.GetFocusedRowCellValue("cocrr_id").ToString();
            o_Tarefas.MdiParent = Util.FormularioMDI;

            o_Tarefas.Carregar(CALTARIX_Contato);
            o_Tarefas.Show();
        }

        /// <summary>
        /// Opens a blank task form for the current contract service. Unlike Detalhar, it sets no
        /// MdiParent and does not depend on the grid selection.
        /// </summary>
        private void ObjBotao_Novo_ItemClick(object sender, ItemClickEventArgs e)
        {
            BriveVan._Especifico.CALTARIX_EVRANO.frmCALTARIX_Tarefa o_Tarefas = new BriveVan._Especifico.CALTARIX_EVRANO.frmCALTARIX_Tarefa();

            o_Tarefas.Novo(myCALTARIX_Admin_Contrato_Servico, CALTARIX_Contato);
            o_Tarefas.Show();
        }

        /// <summary>
        /// Closes the whole form that hosts this control, not just the control.
        /// </summary>
        private void ObjBotao_Fechar_ItemClick(object sender, ItemClickEventArgs e)
        {
            ParentForm.Close();
        }
        #endregion
    }
}
