/*
 * Lists manufacturing routes in a grid, filtered by revision status and a partial product code,
 * and runs ribbon actions on the focused route. The constructor only wires events. The host then
 * calls Carregar, which does the one-time runtime setup, and Criar_Ribbon, which builds the
 * buttons and stores the ribbon that Gerenciar_Ribbon later enables or disables. Atualizar_Grid
 * runs a stored procedure with the current filters, binds its first table and can refocus a route
 * by id. Each action handler reads rotaf_id from the focused row and builds a clsRota_Fabricacao
 * on a new connection. It then runs the operation and refreshes the grid or opens the detail form.
 */
using static CALTARIX.Winforms.Util;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using BriveVan.Componentes;
using BriveVan.Componentes.Extensoes;
using DevExpress.XtraGrid.Columns;
using BriveVan.Objetos;
using CALTARIX.Winforms;
using CALTARIX;
using System.Drawing;
using BriveVan._Util.Seguranca;
using System.Reflection;
using Microsoft.Data.SqlClient;

namespace BriveVan.Producao.Manutencao_Rotas
{
    [ToolboxItem(false)]
    public partial class uscManutencao_Rotas_Sintetico : UserControl
    {
        /// <summary>
        /// Passed to Guid.Parse in Inicializar_Componentes to load the grid layouts saved for the
        /// logged user, so it must stay a valid GUID string or that call throws.
        /// </summary>
        private const string myGrid_Layout_ID = "78FE3FB6-68DF-4017-BEE1-C5CB2FEC190A";

        /// <summary>
        /// Set only by Criar_Ribbon. Until then every lookup in Gerenciar_Ribbon throws on null and
        /// is swallowed by its empty catch, so grid events that fire earlier change no button.
        /// </summary>
        private DevExpress.XtraBars.Ribbon.RibbonControl myRibbonControl;
        /// <summary>
        /// Makes Carregar run Inicializar_Componentes only once. A second run would add the
        /// Matriz_Gerador column, the RowStyle handler, the four images and the four combo items
        /// again.
        /// </summary>
        private bool myCarregado = false;

        private enum eFiltro_Revisoes
        {
            Vigentes = 0,
            Obsoletas = 2,
            Todos = 3
        }

        /// <summary>
        /// Wires the filter panel and grid events but loads no data. Carregar and Criar_Ribbon must
        /// still be called by the host before the grid and ribbon work.
        /// </summary>
        public uscManutencao_Rotas_Sintetico()
        {
            InitializeComponent();

            // A refresh from the filter panel reruns the query with no route to refocus, then asks
            // the options bar to recompute its size.
            uscMenu_Navegacao_Filtro_Container_Principal.CALTARIX_Atualizar_Grid += (s, e) =>
            {
                Atualizar_Grid();
                evranoOpcoesGridView_Principal.CALTARIX_Atualizar_Tamanho();
            };

            uscMenu_Navegacao_Filtro_Container_Principal.CALTARIX_Limpar_Filtros += (s, e) =>
            {
                Limpar_Filtros();
            };

            // Reuses the Detalhes handler with null event args. That handler ignores the args and
            // returns when no row is focused.
            gridView_Consulta.DoubleClick += (s, ee) =>
            {
                ObjBotao_Detalhes_ItemClick(s, null);
            };

            // Focus and selection changes both re-run Gerenciar_Ribbon, because the key list it
            // counts is read from the grid's current rows.
            gridView_Consulta.FocusedRowChanged += (s, e) =>
            {
                Gerenciar_Ribbon();
            };

            gridView_Consulta.SelectionChanged += (s, e) =>
            {
                Gerenciar_Ribbon();
            };
        }

        /// <summary>
        /// Selects the first radio item, Vigentes, and clears the code. The next Atualizar_Grid
        /// then sends index 0 and DBNull for the product code.
        /// </summary>
        private void Limpar_Filtros()
        {
            radioGroup_Revisao.SelectedIndex = 0;
            textEdit_Codigo.Text = string.Empty;
        }

        /// <summary>
        /// Builds the parts the designer does not hold: the Matriz_Gerador column, italic styling
        /// for matrix routes, the options bar, the grid look, and the revision icons and combo
        /// items. It ends by resetting the filters so the first query has defined values.
        /// </summary>
        private void Inicializar_Componentes()
        {
            // AddVisible appends a visible column bound to the Matriz_Gerador field. It is fixed
            // at 70 pixels and the user cannot resize it.
            DevExpress.XtraGrid.Columns.GridColumn colMatriz =
                gridView_Consulta.Columns.AddVisible("Matriz_Gerador", "Matriz do Gerador");
            colMatriz.Width = 70;
            colMatriz.OptionsColumn.FixedWidth = true;
            colMatriz.OptionsColumn.AllowSize = false;
            colMatriz.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;

            gridView_Consulta.RowStyle += (s, e) =>
            {
                // Negative handles are not data rows, so they have no rotaf_matriz value to read
                // and keep the default style.
                if (e.RowHandle < 0) return;

                object raw = gridView_Consulta.GetRowCellValue(e.RowHandle, "rotaf_matriz");

                // Convert.ToBoolean throws on DBNull, so null and DBNull are filtered out first.
                // Those rows, and rows where the flag is false, keep the normal font.
                if (raw != null && raw != DBNull.Value && Convert.ToBoolean(raw))
                {
                    e.Appearance.FontStyleDelta = FontStyle.Italic;
                }
            };

            // The options bar needs the view it controls before its buttons and saved layouts are
            // applied.
            evranoOpcoesGridView_Principal.CALTARIX_GridView_Controlado = gridView_Consulta;

            evranoOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Colunas = true;
            evranoOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Desmarcar = false;
            evranoOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Editar = false;
            evranoOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Expandir = true;
            evranoOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Exportar = true;
            evranoOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Imprimir = true;
            evranoOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Marcar = false;
            evranoOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Processar = false;
            evranoOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Recolher = true;

            evranoOpcoesGridView_Principal.CALTARIX_Habilitar_Botao_Marcar = true;

            evranoOpcoesGridView_Principal.CALTARIX_Setar_Painel_Filtro(uscMenu_Navegacao_Filtro_Container_Principal);
            evranoOpcoesGridView_Principal.CALTARIX_Carregar_Layouts(Guid.Parse(myGrid_Layout_ID), Util.Logon.Usuario_Logado);

            // The size update is deferred, because at this point the control may not yet have a
            // window handle.
            Agendar_Atualizar_Tamanho_Opcoes_Grid();

            ExtGridView.GridView_Atributos ATRIBUTOS = new ExtGridView.GridView_Atributos()
            {
                Editavel = DevExpress.Utils.DefaultBoolean.False,
                Quebrar_Linha_Header = DevExpress.Utils.DefaultBoolean.True,
                Quebrar_Linha_Row = false,
                Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Horizontais = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Linhas_Verticais = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Rodape = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Checkbox_Selecao = false,
                Exibir_Foco_Na_Selecao = true,
                Exibir_Painel_Busca = true
            };
            ExtGridView.CALTARIX_Ajustar_UI(gridView_Consulta, ATRIBUTOS);

            // The images are added in this order because the combo items below refer to them by
            // position: 0 Sinal_Vermelho_1, 1 Sinal_Verde_1, 2 Sinal_Vermelho_2, 3 Sinal_Verde_2.
            imageList_Revisao.Images.Add(CALTARIX.Resources.Icones_16.Sinal_Vermelho_1);
            imageList_Revisao.Images.Add(CALTARIX.Resources.Icones_16.Sinal_Verde_1);
            imageList_Revisao.Images.Add(CALTARIX.Resources.Icones_16.Sinal_Vermelho_2);
            imageList_Revisao.Images.Add(CALTARIX.Resources.Icones_16.Sinal_Verde_2);


            repositoryItemImageComboBox_Revisao.SmallImages = imageList_Revisao;
            // Each item maps a Situacao_Revisao value, the second argument, to a caption and an
            // image index. For example, a row with value 3 shows "0-Vigente" with Sinal_Verde_2. A
            // value outside 0 to 3 matches no item.
            repositoryItemImageComboBox_Revisao.Items.Add(new DevExpress.XtraEditors.Controls.ImageComboBoxItem("N-Obsoleta", 0, 0));
            repositoryItemImageComboBox_Revisao.Items.Add(new DevExpress.XtraEditors.Controls.ImageComboBoxItem("N-Vigente", 1, 1));
            repositoryItemImageComboBox_Revisao.Items.Add(new DevExpress.XtraEditors.Controls.ImageComboBoxItem("0-Obsoleta", 2, 2));
            repositoryItemImageComboBox_Revisao.Items.Add(new DevExpress.XtraEditors.Controls.ImageComboBoxItem("0-Vigente", 3, 3));

            Limpar_Filtros();
        }

        /// <summary>
        /// Runs CALTARIX_Atualizar_Tamanho later through BeginInvoke, which needs a window handle.
        /// BeginInvoke throws InvalidOperationException when no handle exists yet, so without a
        /// handle the call waits for HandleCreated.
        /// </summary>
        private void Agendar_Atualizar_Tamanho_Opcoes_Grid()
        {
            // Caso o handle já exista, agenda na fila.
            if (IsHandleCreated)
            {
                this.BeginInvoke(new Action(() => evranoOpcoesGridView_Principal.CALTARIX_Atualizar_Tamanho()));
                return;
            }

            // Caso contrário, espera o handle ser criado para então agendar.
            void OnHandleCreated(object s, EventArgs e)
            {
                this.HandleCreated -= OnHandleCreated; // evita subscribe duplicado

                this.BeginInvoke(new Action(() => evranoOpcoesGridView_Principal.CALTARIX_Atualizar_Tamanho()));
            }

            this.HandleCreated += OnHandleCreated;
        }

        /// <summary>
        /// Public entry point for the host. Repeated calls are harmless because myCarregado skips
        /// the setup after the first call.
        /// </summary>
        public void Carregar()
        {
            if (!myCarregado)
            {
                Inicializar_Componentes();
            }
            myCarregado = true;
        }

        /// <summary>
        /// The empty id means the refreshed grid refocuses no row.
        /// </summary>
        private void Atualizar_Grid()
        {
            Atualizar_Grid(string.Empty);
        }

        /// <summary>
        /// Sends the radio index and the trimmed code to the stored procedure and binds Tables[0]
        /// as the grid's data source. When sRotaf_ID_Selecionada is not blank, it focuses the first
        /// row whose rotaf_id matches it ignoring case, so "ab1" focuses a row holding "AB1".
        /// </summary>
        private void Atualizar_Grid(string sRotaf_ID_Selecionada)
        {
            // Shows the grid's busy state, which is ended by the CALTARIX_Trabalho_Descansar call
            // at the end of the method.
            gridControl_Consulta.CALTARIX_Trabalho_Iniciar();

            CALTARIX.ConexaoSqlClient objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
            CALTARIX.Stored_Procedure objStoredProcedure = new CALTARIX.Stored_Procedure("sp_uscManutencao_Rotas_Sintetico_Atualizar_Grid");

            // The radio index follows the designer's item order: 0 Vigentes, 1 Obsoletas, 2 Todas.
            objStoredProcedure.Adicionar_Parametro("@Situacao_Revisao", System.Data.SqlDbType.Int, radioGroup_Revisao.SelectedIndex, false);

            // A blank or whitespace code is sent as DBNull. Otherwise the text is trimmed first,
            // so "  12 " is sent as "12".
            if (!string.IsNullOrWhiteSpace(textEdit_Codigo.Text))
            {
                objStoredProcedure.Adicionar_Parametro("@prod_bar__code", System.Data.SqlDbType.VarChar, textEdit_Codigo.Text.Trim(), false);
            }
            else
            {
                objStoredProcedure.Adicionar_Parametro("@prod_bar__code", System.Data.SqlDbType.VarChar, System.DBNull.Value, false);
            }


            objConexao.Carregar_Stored_Procedure(objStoredProcedure);

            gridControl_Consulta.DataSource = objStoredProcedure.Retorno_DataSet.Tables[0];

            if (!string.IsNullOrWhiteSpace(sRotaf_ID_Selecionada))
            {
                // Walks row handles 0 to RowCount-1 of the bound view and stops at the first
                // match. If nothing matches, the focus left by the rebind stays.
                for (int i = 0; i < gridView_Consulta.RowCount; i++)
                {
                    if (gridView_Consulta.GetRowCellValue(i, "rotaf_id").ToString().ToUpper() == sRotaf_ID_Selecionada.ToUpper())
                    {
                        gridView_Consulta.FocusedRowHandle = i;
                        break;
                    }
                }
            }

            objConexao.Fechar();
            objConexao = null;

            gridControl_Consulta.CALTARIX_Trabalho_Descansar();
        }

        /// <summary>
        /// Novo is always enabled. The other six buttons are enabled only when exactly one rotaf_id
        /// key is found, so zero or several keys disable them. Any exception, such as a null ribbon
        /// before Criar_Ribbon or a button name not found, leaves the buttons as they were.
        /// </summary>
        private void Gerenciar_Ribbon()
        {
            try
            {
                List<string> lstChaves = ExtGridView.CALTARIX_Pegar_Chaves(gridView_Consulta, "rotaf_id");

                myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Novo").Enabled = true;
                myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Detalhes").Enabled = lstChaves.Count == 1;
                myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Excluir").Enabled = lstChaves.Count == 1;
                myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Duplicar").Enabled = lstChaves.Count == 1;
                myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Gerar_Revisao").Enabled = lstChaves.Count == 1;
                myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Matriz").Enabled = lstChaves.Count == 1;
                myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Att_Cod_Inteligente").Enabled = lstChaves.Count == 1;
            }
            catch
            {

            }
        }

        /// <summary>
        /// Stores the page's Ribbon for Gerenciar_Ribbon, then builds the Principal, Manutenção and
        /// Fechar groups with their click handlers. It calls Gerenciar_Ribbon last so the buttons
        /// start in a state that matches the current selection.
        /// </summary>
        public void Criar_Ribbon(DevExpress.XtraBars.Ribbon.RibbonPage objRibbonPage)
        {
            myRibbonControl = objRibbonPage.Ribbon;

            DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup_Novo = Funcoes_RibbonControl.Criar_Grupo(objRibbonPage, "Principal", "ribbonPageGroup_Principal");
            ribbonPageGroup_Novo.Tag = "##";
            Funcoes_RibbonControl.Criar_Botao(ribbonPageGroup_Novo, "Novo", "barButtonItem_Novo", eIcones_ImageIndex_16_32.Novo, eIcones_ImageIndex_16_32.Novo)
                .ItemClick += ObjBotao_Novo_ItemClick;

            Funcoes_RibbonControl.Criar_Botao(ribbonPageGroup_Novo, "Detalhes", "barButtonItem_Detalhes", eIcones_ImageIndex_16_32.Detalhar, eIcones_ImageIndex_16_32.Detalhar)
                .ItemClick += ObjBotao_Detalhes_ItemClick;

            Funcoes_RibbonControl.Criar_Botao(ribbonPageGroup_Novo, "Excluir", "barButtonItem_Excluir", eIcones_ImageIndex_16_32.Excluir, eIcones_ImageIndex_16_32.Excluir)
                .ItemClick += ObjBotao_Excluir_ItemClick;


            DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup_Manutencao = Funcoes_RibbonControl.Criar_Grupo(objRibbonPage, "Manutenção", "ribbonPageGroup_Manutencao");
            ribbonPageGroup_Manutencao.Tag = "##";
            Funcoes_RibbonControl.Criar_Botao(ribbonPageGroup_Manutencao, "Duplicar", "barButtonItem_Duplicar", eIcones_ImageIndex_16_32.Copiar, eIcones_ImageIndex_16_32.Copiar)
                .ItemClick += ObjBotao_Duplicar_ItemClick;

            Funcoes_RibbonControl.Criar_Botao(ribbonPageGroup_Manutencao, "Gerar Revisão", "barButtonItem_Gerar_Revisao", eIcones_ImageIndex_16_32.Revisao_1, eIcones_ImageIndex_16_32.Revisao_1)
                .ItemClick += ObjBotao_Gerar_Revisao_ItemClick;

            Funcoes_RibbonControl.Criar_Botao(ribbonPageGroup_Manutencao, "Matriz do Gerador", "barButtonItem_Matriz", eIcones_ImageIndex_16_32.Estrutura_1, eIcones_ImageIndex_16_32.Estrutura_1)
                .ItemClick += ObjBotao_Matriz_ItemClick;

            
            // Kept in a variable because the same item is passed to Criar_BarSubItem below and so
            // appears under "Opções Avançadas".
            DevExpress.XtraBars.BarButtonItem barButtonItem_Att_Cod_Inteligente = Funcoes_RibbonControl.Criar_Botao(ribbonPageGroup_Manutencao, "Atributos Código Inteligente", "barButtonItem_Att_Cod_Inteligente", eIcones_ImageIndex_16_32.Vazio, eIcones_ImageIndex_16_32.Vazio,
                null, false);
            barButtonItem_Att_Cod_Inteligente.ItemClick += ObjBotao_Atributos_Codigo_Inteligente_ItemClick;


            Funcoes_RibbonControl.Criar_Botao(ribbonPageGroup_Manutencao, "Importar Legado - ValnoTra 5", "barButtonItem_Importar_Legado", eIcones_ImageIndex_16_32.Vazio, eIcones_ImageIndex_16_32.Vazio,
                null, false).ItemClick += ObjBotao_Importar_ItemClick;

            

            Funcoes_RibbonControl.Criar_BarSubItem(ribbonPageGroup_Manutencao, "Opções Avançadas", "barSubItem_Opt_Avancadas", eIcones_ImageIndex_16_32.Configuracoes, eIcones_ImageIndex_16_32.Configuracoes,
                barButtonItem_Att_Cod_Inteligente);

            DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup_Fechar = Funcoes_RibbonControl.Criar_Grupo(objRibbonPage, "Fechar", "ribbonPageGroup_Fechar");
            ribbonPageGroup_Fechar.Tag = "##";
            // Closes the form hosting this control. ParentForm is null when the control is not
            // placed on a form.
            Funcoes_RibbonControl.Criar_Botao(ribbonPageGroup_Fechar, "Fechar", "barButtonItem_Fechar", eIcones_ImageIndex_16_32.Fechar, eIcones_ImageIndex_16_32.Fechar)
                .ItemClick += (e, s) => { this.ParentForm.Close(); };

            Gerenciar_Ribbon();
        }

        private void ObjBotao_Importar_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {

        }

        private void ObjBotao_Atributos_Codigo_Inteligente_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Keys come from Funcoes_GridView.Pegar_Chaves, not the ExtGridView helper that
            // Gerenciar_Ribbon uses.
            List<string> lstChaves_Rotas = new List<string>();
            lstChaves_Rotas = Funcoes_GridView.Pegar_Chaves(gridView_Consulta, "rotaf_id");

            // With no key the user gets a warning and no form opens. Otherwise the key list goes
            // to frmRota_Fabricacao_Atributo, which is shown modally and disposed when it closes.
            if (lstChaves_Rotas.Count == 0)
            {
                Util.Mensagem.Exibir_Aviso("Selecione ou Marque uma ou mais rotas primeiro.");
                lstChaves_Rotas = null;
                return;
            }

            frmRota_Fabricacao_Atributo frmTela = new frmRota_Fabricacao_Atributo();
            frmTela.Chaves_Rotas = lstChaves_Rotas;
            frmTela.ShowDialog();
            frmTela.Dispose();
        }

        /// <summary>
        /// Creates a new revision of the focused route inside a transaction. The commit and the
        /// closing of the connection happen before the user is asked to open the revision, so the
        /// detail form opens without this connection held.
        /// </summary>
        private void ObjBotao_Gerar_Revisao_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (gridView_Consulta.FocusedRowHandle < 0) return;

            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao("Confirma nova revisão partindo da rota atual?") == DialogResult.No)
            {
                return;
            }

            ConexaoSqlClient objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
            clsRota_Fabricacao objRota = new clsRota_Fabricacao(Util.Sessao.Sessao_Atual, objConexao);
            objRota.ID = gridView_Consulta.GetRowCellValue(gridView_Consulta.FocusedRowHandle, "rotaf_id").ToString();

            try
            {
                objConexao.Transacao_Begin();

                clsRota_Fabricacao objNovaRevisao = objRota.Revisar();

                objConexao.Transacao_Commit(false);
                objConexao.Fechar();
                objConexao = null;

                if (Util.Mensagem.Exibir_Pergunta_Sim_Nao("Rota revisada com sucesso. Deseja abri-la?") == DialogResult.Yes)
                {
                    // Detalhar refreshes the grid only if the detail form returns OK.
                    Detalhar(objNovaRevisao.ID);
                }
            }
            catch (Exception ex)
            {
                // Rolls back only when a transaction is still open. A failure before
                // Transacao_Begin or after the commit closes the connection without a rollback.
                if (objConexao?.Em_Transacao == true)
                {
                    objConexao.Transacao_Rollback();
                }

                objConexao?.Fechar();
                objConexao = null;

                Util.Erros.Processar_Erro(ex, "Não foi possível duplicar esta rota devido ao erro abaixo");
            }

            return;
        }

        /// <summary>
        /// Toggles the focused route's matrix flag. The steps are a permission check, a
        /// confirmation, then the flag change and an audit event in one transaction. After success
        /// the grid refreshes and refocuses the route.
        /// </summary>
        private void ObjBotao_Matriz_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (gridView_Consulta.FocusedRowHandle < 0) return;

            clsRestricoes objRestricoes = new clsRestricoes();
            objRestricoes.Adicionar(clsRestricoes.eTipo_Informativo.Permissao_Para_Edicao, "DRTV_GERADOR_MANTER_ROTAS");
            // When Validar returns false the method returns at once and nothing is changed.
            if (objRestricoes.Validar(""
                , "", $@"{this.GetType().FullName}.{MethodBase.GetCurrentMethod().Name}()", "", null) == false)
            {
                return;
            }

            string sChave = gridView_Consulta.GetRowCellValue(gridView_Consulta.FocusedRowHandle, "rotaf_id").ToString();
            string sNome = gridView_Consulta.GetRowCellValue(gridView_Consulta.FocusedRowHandle, "rotaf_nome").ToString();

            // The new value is the inverse of the current one: a route read as true is unmarked,
            // and one read as false is marked.
            bool bMatriz_Nova = !Convert.ToBoolean(gridView_Consulta.GetRowCellValue(gridView_Consulta.FocusedRowHandle, "rotaf_matriz"));

            string sMsg = bMatriz_Nova
                ? $"Marcar a rota \"{sNome}\" como matriz do Gerador de Produto?\r\n\r\nA matriz é o modelo que o gerador copia para criar a rota de cada produto gerado. Ela não aceita produto vinculado e não é usada em ordem de produção."
                : $"Desmarcar a rota \"{sNome}\" como matriz do Gerador de Produto?\r\n\r\nEla volta a ser uma rota comum e passa a aceitar produto vinculado.";

            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao(sMsg, this) == DialogResult.No)
            {
                return;
            }

            ConexaoSqlClient objConexao = null;
            // Records whether Transacao_Begin succeeded, so the catch rolls back only a
            // transaction that was really started. It is cleared after the commit.
            bool bTransacaoIniciada = false;

            try
            {
                Util.Trabalho.Iniciar();

                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                clsRota_Fabricacao objRota = new clsRota_Fabricacao(Util.Sessao.Sessao_Atual, objConexao);
                objRota.ID = sChave;

                objConexao.Transacao_Begin();
                bTransacaoIniciada = true;

                objRota.Alterar_Matriz(bMatriz_Nova);

                // Written inside the same transaction as Alterar_Matriz, so the event is committed
                // or rolled back together with the flag change. The previous and new values are
                // stored as "True" or "False" strings.
                Util.Seguranca.Registrar_Evento(
                    objConexao,
                    bMatriz_Nova ? Objetos.Eventos.eEventos.Gerador_Rota_Matriz_Marcada : Objetos.Eventos.eEventos.Gerador_Rota_Matriz_Desmarcada,
                    $"{this.GetType().FullName}.{MethodBase.GetCurrentMethod().Name}()",
                    sNome,
                    sChave,
                    bMatriz_Nova ? $"Rota [{sNome}] marcada como matriz do Gerador de Produto." : $"Rota [{sNome}] desmarcada como matriz do Gerador de Produto.",
                    null,
                    new KeyValuePair<string, string>("rotaf_id", sChave),
                    new KeyValuePair<string, string>("matriz_anterior", (!bMatriz_Nova).ToString()),
                    new KeyValuePair<string, string>("matriz_nova", bMatriz_Nova.ToString()));

                objConexao.Transacao_Commit(false);
                bTransacaoIniciada = false;
            }
            catch (Exception ex)
            {
                // Rollback needs the connection still open and a transaction begun. Otherwise the
                // catch only reports the error.
                if (objConexao is not null && objConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                {
                    if (bTransacaoIniciada)
                    {
                        objConexao.Transacao_Rollback();
                    }
                }

                Util.Trabalho.Descansar();

                // 52270 = "Rota marcada como matriz não pode conter produtos vinculados". É uma regra de
                // negócio, então é exibida num flyout em vez de ser processada como erro.
                if (ex is Microsoft.Data.SqlClient.SqlException sqlEx && sqlEx.Number == 52270)
                {
                    Util.Erros.Processar_Erro_Flyout(new CALTARIX.Exceptions.MensagemInformativa_Exception(sqlEx.Message), this);
                }
                else
                {
                    Util.Erros.Processar_Erro(ex);
                }

                // Returning here skips the grid refresh after a failure. The finally block still
                // ends the busy state and closes an open connection.
                return;
            }
            finally
            {
                Util.Trabalho.Descansar();

                if (objConexao is not null && objConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                {
                    objConexao.Fechar();
                }
            }

            // Reached only on success. It reloads the grid and focuses the toggled route.
            Atualizar_Grid(sChave);
        }

        private void ObjBotao_Duplicar_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (gridView_Consulta.FocusedRowHandle < 0) return;

            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao("Confirma duplicação da rota atual?", this) == DialogResult.No)
            {
                return;
            }

            // Stays false for matrix routes, which skip the question, since a matrix does not
            // accept linked products.
            bool bIncluir_itens = false;

            if (!Convert.ToBoolean(gridView_Consulta.GetRowCellValue(gridView_Consulta.FocusedRowHandle, "rotaf_matriz")))
            {
                bIncluir_itens = Util.Mensagem.Exibir_Pergunta_Sim_Nao("Os produtos vinculados à rota atual também devem ser copiados?", this) == DialogResult.Yes;
            }           

            ConexaoSqlClient objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
            clsRota_Fabricacao objRota = new clsRota_Fabricacao(Util.Sessao.Sessao_Atual, objConexao);
            objRota.ID = gridView_Consulta.GetRowCellValue(gridView_Consulta.FocusedRowHandle, "rotaf_id").ToString();

            try
            {
                // Duplicar runs with no transaction begun here. The connection is closed right
                // after it returns, before any dialog opens.
                clsRota_Fabricacao objRotaDuplicada = objRota.Duplicar(bIncluir_itens);
                objConexao.Fechar();
                objConexao = null;

                if (Util.Mensagem.Exibir_Pergunta_Sim_Nao("Rota duplicada com sucesso. Deseja abri-la?", this) == DialogResult.Yes)
                {
                    frmRota_Fabricacao frmDetalhes = new frmRota_Fabricacao();
                    frmDetalhes.ID = objRotaDuplicada.ID;
                    frmDetalhes.ShowDialog();
                }

                // Runs whether or not the copy was opened, reloading the grid and focusing the new
                // route's id.
                Atualizar_Grid(objRotaDuplicada.ID);
            }
            catch (Exception ex)
            {
                if (objConexao?.Em_Transacao == true)
                {
                    objConexao.Transacao_Rollback();
                }

                objConexao?.Fechar();
                objConexao = null;

                Util.Erros.Processar_Erro(ex, "Não foi possível duplicar esta rota devido ao erro abaixo");
            }

            return;
        }

        /// <summary>
        /// Deletes the focused route after the shared confirmation text, then reloads the grid with
        /// no row to refocus. The busy state ends in finally on both success and failure.
        /// </summary>
        private void ObjBotao_Excluir_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (gridView_Consulta.FocusedRowHandle < 0) return;

            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao(CALTARIX.Resources.Idiomas.Compartilhado.RES_LBL_00024) == DialogResult.No)
            {
                return;
            }

            ConexaoSqlClient objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
            clsRota_Fabricacao objRota = new clsRota_Fabricacao(Util.Sessao.Sessao_Atual, objConexao);
            objRota.ID = gridView_Consulta.GetRowCellValue(gridView_Consulta.FocusedRowHandle, "rotaf_id").ToString();

            try
            {
                Util.Trabalho.Iniciar();
                objRota.Excluir();
                Atualizar_Grid();
            }
            catch (Exception ex)
            {
                // On failure the connection is closed before the error is shown.
                objConexao.Fechar();
                objConexao = null;

                Util.Erros.Processar_Erro(ex, "Não foi possível excluir esta rota devido ao erro abaixo");
            }
            finally
            {
                Util.Trabalho.Descansar();
            }
        }

        private void ObjBotao_Detalhes_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (gridView_Consulta.FocusedRowHandle < 0) return;

            Detalhar(gridView_Consulta.GetRowCellValue(gridView_Consulta.FocusedRowHandle, "rotaf_id").ToString());
        }

        /// <summary>
        /// Opens the detail form modally for the given id. The grid is reloaded, with that id
        /// refocused, only when the form returns OK.
        /// </summary>
        private void Detalhar(string sRotaf_id)
        {
            frmRota_Fabricacao frmDetalhes = new frmRota_Fabricacao();
            frmDetalhes.ID = sRotaf_id;

            if (frmDetalhes.ShowDialog() == DialogResult.OK)
            {
                Atualizar_Grid(sRotaf_id);
            }
        }

        /// <summary>
        /// Opens an empty detail form for a new route. The grid is not reloaded afterwards.
        /// </summary>
        private void ObjBotao_Novo_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            frmRota_Fabricacao frmDetalhes = new frmRota_Fabricacao();
            frmDetalhes.ShowDialog();
        }
    }
}
