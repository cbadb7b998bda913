/*===========================================================================================
USERCONTROL:	Consulta dos processos de desconto de título por recompra, com os títulos
                filhos de cada processo em grade sintética (1 linha por título).
OBSERVAÇÕES:	Grade mestre = processos; grade detalhe = títulos do processo focado. As
                ações do detalhe (Pago pelo cliente / Recomprar / Manter na financeira /
                Voltar para pendente) atuam nos títulos marcados e recarregam as duas grades.
===========================================================================================*/
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Threading.Tasks;
using System.Windows.Forms;
using CALTARIX;
using CALTARIX.Exceptions;
using BriveVan.Componentes.CALTARIXFormularios;
using BriveVan.Componentes.Extensoes;
using BriveVan.Negocios.Financeiro.Desconto_Titulo;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace BriveVan.Financeiro.Desconto_Titulo
{
    [ToolboxItem(false)]
    public partial class uscProcesso_Desconto_Sintetico : UserControl
    {
        #region Atributos

        /// <summary>
        /// Host ribbon, taken from the page passed to Criar_Ribbon. It stays null until then, and
        /// while it is null Gerenciar_Ribbon only handles the four title actions and skips the
        /// Desfazer Processo button.
        /// </summary>
        RibbonControl myRibbonControl;
        /// <summary>
        /// Set to true by the first Carregar. It makes Inicializar_Componentes run once, and it
        /// stops the carteira combo's EditValueChanged from reloading the grid while
        /// Inicializar_Componentes is still filling and selecting the combo.
        /// </summary>
        bool myCarregado;

        #endregion
        #region Propriedades

        /// <summary>
        /// Busy flag with no backing field: its state is the progress panel shown over the
        /// processes grid. Atualizar_Grid reads it to refuse a second load while one is running.
        /// </summary>
        public bool CALTARIX_Trabalhando
        {
            get { return gridControl_Processos.CALTARIX_Trabalhando_ProgressPanel(); }
            set
            {
                // True shows the panel over the processes grid and false hides it, so every path
                // that sets it to true must set it back to false.
                if (value)
                    gridControl_Processos.CALTARIX_Trabalho_Iniciar_ProgressPanel(ExtControl.eTransparencia.Transparente_0);
                else
                    gridControl_Processos.CALTARIX_Trabalho_Descansar_ProgressPanel();
            }
        }

        #endregion
        #region Construtores

        /// <summary>
        /// Only builds the designer controls and wires events. Filters, carteiras and data are
        /// loaded later, when the host calls Carregar.
        /// </summary>
        public uscProcesso_Desconto_Sintetico()
        {
            InitializeComponent();

            // Eventos do detalhe (processo focado / títulos marcados e personalização da grade mestre)
            gridView_Processos.FocusedRowChanged += (s, e) =>
            {
                // Titles are loaded before the ribbon is updated, so Gerenciar_Ribbon reads the
                // new process's Pendentes/Titulos and the selection of the freshly bound titles.
                Carregar_Titulos();
                Gerenciar_Ribbon();
            };
            // Checking or unchecking titles enables or disables the four detail actions through
            // Gerenciar_Ribbon.
            gridView_Titulos.SelectionChanged += (s, e) => { Gerenciar_Ribbon(); };
            gridView_Processos.RowCellStyle += gridView_Processos_RowCellStyle;
            // Troca de carteira recarrega a grade (depois da primeira carga)
            imageComboBoxEdit_Carteira.EditValueChanged += (s, e) => { if (myCarregado) Atualizar_Grid(); };

            // Eventos das ações do detalhe
            barButtonItem_Pago_Cliente.ItemClick += (s, e) => { Mudar_Situacao(eAcao.Pago); };
            // Recompra goes through its own form. The other three buttons share Mudar_Situacao,
            // which chooses its texts and its business call by eAcao.
            barButtonItem_Recomprar.ItemClick += (s, e) => { Recomprar(); };
            barButtonItem_Manter_Financeira.ItemClick += (s, e) => { Mudar_Situacao(eAcao.Manter); };
            barButtonItem_Voltar_Pendente.ItemClick += (s, e) => { Mudar_Situacao(eAcao.Voltar); };
        }

        #endregion
        #region Métodos

        /// <summary>
        /// Called once, from the first Carregar. It configures both grids, sets the default period,
        /// fills the carteira combo from the database and finally sets the initial ribbon state.
        /// </summary>
        void Inicializar_Componentes()
        {
            gridView_Processos.CALTARIX_Ajustar_UI(new ExtGridView.GridView_Atributos()
            {
                Editavel = DefaultBoolean.False,
                Quebrar_Linha_Header = DefaultBoolean.True,
                Quebrar_Linha_Row = false,
                Exibir_Auto_Filtro = DefaultBoolean.True,
                Exibir_Indicador_Registro = DefaultBoolean.False,
                Exibir_Linhas_Horizontais = DefaultBoolean.True,
                Exibir_Linhas_Verticais = DefaultBoolean.False,
                Exibir_Linhas_Zebradas = DefaultBoolean.True,
                Exibir_Rodape = DefaultBoolean.True,
                Exibir_Painel_Agrupamento = DefaultBoolean.False,
                Exibir_Checkbox_Selecao = false,
                Exibir_Foco_Na_Selecao = true,
                Exibir_Painel_Busca = true,
                Permitir_Filtrar_Coluna = true
            });
            // A grade de títulos tem seleção múltipla (marcar os títulos das ações)
            gridView_Titulos.CALTARIX_Ajustar_UI(new ExtGridView.GridView_Atributos()
            {
                Editavel = DefaultBoolean.False,
                Quebrar_Linha_Header = DefaultBoolean.True,
                Quebrar_Linha_Row = false,
                Exibir_Auto_Filtro = DefaultBoolean.True,
                Exibir_Indicador_Registro = DefaultBoolean.False,
                Exibir_Linhas_Horizontais = DefaultBoolean.True,
                Exibir_Linhas_Verticais = DefaultBoolean.False,
                Exibir_Linhas_Zebradas = DefaultBoolean.True,
                Exibir_Rodape = DefaultBoolean.True,
                Exibir_Painel_Agrupamento = DefaultBoolean.False,
                Exibir_Checkbox_Selecao = true,
                Exibir_Foco_Na_Selecao = true,
                Exibir_Painel_Busca = false,
                Permitir_Filtrar_Coluna = true
            });

            // Período inicia nos últimos 90 dias a partir da data do servidor
            ConexaoSqlClient objConexao = null;
            try
            {
                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                // .Date drops the server's time of day, so the range covers whole days. Example:
                // server date D at 15:30 gives Data de = D minus 90 days and a = D, both at
                // midnight.
                DateTime dtData = objConexao.Pegar_Data_Servidor().Date;
                dateEdit_Data_Inicial.DateTime = dtData.AddDays(-90);
                dateEdit_Data_Final.DateTime = dtData;

                // Carrega as carteiras de desconto
                Stored_Procedure objSP = new Stored_Procedure("sp_uscProcesso_Desconto_Sintetico_Carregar_Carteiras");
                // The rows are read from Tables[0] and must carry the columns Carteira (display
                // text) and acpo_pkey (value).
                objConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);

                imageComboBoxEdit_Carteira.Properties.Items.Clear();
                // "Todas" has string.Empty as its value. Atualizar_Grid turns an empty value into
                // DBNull for @acpo_pkey, so this item means no carteira filter.
                imageComboBoxEdit_Carteira.Properties.Items.Add(new ImageComboBoxItem("Todas", string.Empty, -1));
                // Each key is trimmed before it is stored as the item value, and that trimmed text
                // is what Atualizar_Grid later sends as @acpo_pkey.
                foreach (DataRow dtrRow in objSP.Retorno_DataSet.Tables[0].Rows)
                    imageComboBoxEdit_Carteira.Properties.Items.Add(new ImageComboBoxItem(dtrRow["Carteira"].ToString(), dtrRow["acpo_pkey"].ToString().Trim(), -1));

                // This fires EditValueChanged, but myCarregado is still false, so no reload
                // happens here; Carregar does the first load right after.
                imageComboBoxEdit_Carteira.EditValue = string.Empty;
            }
            finally
            {
                // The connection is closed only if it is open. An exception from the server date
                // or carteira query still propagates to the caller of Carregar after this runs.
                if (objConexao != null)
                    if (objConexao.Estado_Conexao == ConnectionState.Open)
                        objConexao.Fechar();
            }

            // No titles are bound yet, so all four detail actions start disabled.
            Gerenciar_Ribbon();
        }

        /// <summary>
        /// Public entry point for the host. The first call initializes the control and every call
        /// reloads the processes grid.
        /// </summary>
        public void Carregar()
        {
            if (!myCarregado)
                Inicializar_Componentes();

            Atualizar_Grid();
            // Atualizar_Grid is async void and returns to here at its first await, so this flag
            // becomes true before the processes have arrived.
            myCarregado = true;
        }

        void Atualizar_Grid()
        {
            // int.MinValue is the sentinel for "no process given", which makes the overload below
            // keep the currently focused process.
            Atualizar_Grid(int.MinValue);
        }

        /// <summary>
        /// The stored procedure runs on a pool thread through Task.Run; after the await, the grid
        /// binding and focus restore run back on the UI thread. Callers do not wait for it to
        /// finish.
        /// </summary>
        async void Atualizar_Grid(int iProcesso_Selecionado)
        {
            // A load already in progress wins and this call is dropped. For example, pressing
            // Atualizar twice quickly loads only once.
            if (CALTARIX_Trabalhando)
                return;

            // Mantém o processo focado entre uma atualização e outra
            if (iProcesso_Selecionado == int.MinValue)
                iProcesso_Selecionado = Processo_Focado();

            // A null combo value is treated like "Todas".
            string sCarteira = imageComboBoxEdit_Carteira.EditValue == null ? string.Empty : imageComboBoxEdit_Carteira.EditValue.ToString();

            Stored_Procedure objSP = new Stored_Procedure("sp_uscProcesso_Desconto_Sintetico_Atualizar_Grid");
            objSP.Adicionar_Parametro("@Data_Inicial", SqlDbType.Date, dateEdit_Data_Inicial.DateTime.Date);
            objSP.Adicionar_Parametro("@Data_Final", SqlDbType.Date, dateEdit_Data_Final.DateTime.Date);
            // An empty carteira becomes DBNull for @acpo_pkey. Both dates go as SqlDbType.Date
            // with their time part already cut off.
            objSP.Adicionar_Parametro("@acpo_pkey", SqlDbType.Char, sCarteira.Length == 0 ? DBNull.Value : (object)sCarteira);

            // Set before the try so that the finally block always clears it, whichever path is
            // taken.
            CALTARIX_Trabalhando = true;
            try
            {
                // Carregar_Stored_Procedure returns failures instead of throwing them, so database
                // errors arrive here as a value. The catch below covers errors raised on this side
                // of the await.
                Exception exRetorno = await Task.Run(() => { return Carregar_Stored_Procedure(objSP); });
                if (exRetorno == null)
                {
                    // Rebinding can move the focused row and raise FocusedRowChanged, which loads
                    // titles on its own as well.
                    gridControl_Processos.DataSource = objSP.Retorno_DataSet.Tables[0];

                    // Restaura o foco no processo que estava selecionado
                    for (int i = 0; i < gridView_Processos.RowCount; i++)
                    {
                        // The remembered id is compared with each visible row's dsctt_id. If
                        // nothing matches, for example because a new carteira filter excludes that
                        // process, the focus stays wherever the grid put it.
                        if (Convert.ToInt32(gridView_Processos.GetRowCellValue(i, "dsctt_id")) == iProcesso_Selecionado)
                        {
                            gridView_Processos.FocusedRowHandle = i;
                            // Leaving early still runs the finally block, so titles and ribbon are
                            // refreshed on this path too.
                            return;
                        }
                    }
                }
                else
                {
                    CALTARIX_Trabalhando = false;
                    Util.Erros.Processar_Erro(exRetorno);
                }
            }
            catch (Exception Ex)
            {
                CALTARIX_Trabalhando = false;
                Util.Erros.Processar_Erro(Ex);
            }
            finally
            {
                // On every path the busy flag is cleared, then the titles of whichever process is
                // focused are reloaded and the ribbon is refreshed.
                CALTARIX_Trabalhando = false;
                // O grid mestre carrega de forma assíncrona: carrega os títulos do processo focado
                Carregar_Titulos();
                Gerenciar_Ribbon();
            }
        }

        /// <summary>
        /// Synchronous helper, called through Task.Run by Atualizar_Grid and directly by
        /// Carregar_Titulos. It opens its own connection for each call, returns null on success or
        /// the caught exception, and leaves the results in objSP for the caller to read.
        /// </summary>
        Exception Carregar_Stored_Procedure(Stored_Procedure objSP)
        {
            ConexaoSqlClient objConexao = null;
            try
            {
                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                // Callers then read objSP.Retorno_DataSet.Tables[0], so this call has to fill that
                // data set.
                objConexao.Carregar_Stored_Procedure(objSP);
                return null;
            }
            catch (Exception Ex)
            {
                return Ex;
            }
            finally
            {
                if (objConexao != null)
                    if (objConexao.Estado_Conexao == ConnectionState.Open)
                        objConexao.Fechar();
            }
        }

        /// <summary>
        /// Runs synchronously on the UI thread. The header label is updated first, so it is correct
        /// even when no process is focused or the query fails.
        /// </summary>
        void Carregar_Titulos()
        {
            int iProcesso = Processo_Focado();

            Mostrar_Titulo_Processo(iProcesso);

            // No focused process (empty grid or null id) leaves the titles grid unbound.
            if (iProcesso == int.MinValue)
            {
                gridControl_Titulos.DataSource = null;
                return;
            }

            Stored_Procedure objSP = new Stored_Procedure("sp_uscProcesso_Desconto_Titulos_Atualizar_Grid");
            objSP.Adicionar_Parametro("@dsctt_id", SqlDbType.Int, iProcesso);

            Exception exRetorno = Carregar_Stored_Procedure(objSP);
            if (exRetorno != null)
            {
                // On failure, the titles bound before stay in the grid while the label already
                // names the new process.
                Util.Erros.Processar_Erro(exRetorno);
                return;
            }

            gridControl_Titulos.DataSource = objSP.Retorno_DataSet.Tables[0];
            // Clears any marks from the previous binding, so the actions only apply to titles
            // marked for the process now shown.
            gridView_Titulos.ClearSelection();
        }

        // Pendentes acima de zero na cor crítica do skin, zero na cor Question
        void gridView_Processos_RowCellStyle(object sender, RowCellStyleEventArgs e)
        {
            // Only the Pendentes column is styled, and only for data rows; negative handles are
            // not data rows.
            if (e.Column != gridColumn_Processos_Pendentes || e.RowHandle < 0)
                return;

            object objValor = gridView_Processos.GetRowCellValue(e.RowHandle, "Pendentes");
            // Null or DBNull keeps the default cell color.
            if (objValor == null || objValor == DBNull.Value)
                return;

            // Example: 3 pending gives the Critical color, while 0, or any value not above zero,
            // gives the Question color.
            e.Appearance.ForeColor = Convert.ToInt32(objValor) > 0
                ? DevExpress.LookAndFeel.DXSkinColors.ForeColors.Critical
                : DevExpress.LookAndFeel.DXSkinColors.ForeColors.Question;
        }

        /// <summary>
        /// Documentos e status dos títulos marcados (para a confirmação)
        /// </summary>
        string Titulos_Marcados_Texto()
        {
            // Builds one line per marked title as "Documento, Pagador (Situacao)", with Documento
            // and Pagador trimmed.
            List<string> lstLinhas = new List<string>();
            foreach (int iLinhaGrid in gridView_Titulos.GetSelectedRows())
            {
                // Negative handles returned by GetSelectedRows are skipped, so only data rows are
                // listed.
                if (iLinhaGrid >= 0)
                    lstLinhas.Add(gridView_Titulos.GetRowCellValue(iLinhaGrid, "Documento").ToString().Trim()
                        + ", " + string.Format("{0} ({1})",
                            gridView_Titulos.GetRowCellValue(iLinhaGrid, "Pagador").ToString().Trim(),
                            gridView_Titulos.GetRowCellValue(iLinhaGrid, "Situacao")));
            }
            // Lines are joined with newlines; Mudar_Situacao adds this block below its question
            // after a blank line.
            return string.Join(Environment.NewLine, lstLinhas);
        }

        /// <summary>
        /// Shared error display. It stops the busy indicator first, shows
        /// MensagemInformativa_Exception messages as a warning under the action's title, and sends
        /// any other exception to the general error handler.
        /// </summary>
        internal static void Exibir_Erro(Exception exErro, string sTitulo)
        {
            Util.Trabalho.Descansar();
            if (exErro is MensagemInformativa_Exception)
                new CALTARIXFormularios().CALTARIX_Exibir_Mensagem_Longa(sTitulo, exErro.Message, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            else
                Util.Erros.Processar_Erro(exErro);
        }

        #region Métodos auxiliares

        /// <summary>
        /// The default header is shown whenever no process is focused; otherwise the header shows
        /// the focused process's Numero.
        /// </summary>
        void Mostrar_Titulo_Processo(int iProcesso)
        {
            // Atualiza a descrição do processo focado no título da grade de títulos
            labelControl_Titulos.Text = iProcesso == int.MinValue
                ? "Títulos do processo"
                : string.Format("Títulos do processo nº {0}", gridView_Processos.GetFocusedRowCellValue("Numero"));
        }

        /// <summary>
        /// Returns the focused dsctt_id, or int.MinValue when no row is focused or the id is null
        /// or DBNull. Every caller treats int.MinValue as "nothing to do".
        /// </summary>
        int Processo_Focado()
        {
            if (gridView_Processos.FocusedRowHandle < 0)
                return int.MinValue;

            object objValor = gridView_Processos.GetFocusedRowCellValue("dsctt_id");
            return objValor != null && objValor != DBNull.Value ? Convert.ToInt32(objValor) : int.MinValue;
        }

        /// <summary>
        /// IDs (dscti_id) dos títulos marcados na grade de títulos
        /// </summary>
        List<int> Itens_Marcados()
        {
            List<int> lstIDs = new List<int>();
            // Keys come back as strings; any key that does not parse as an int is left out without
            // an error, so the list can be shorter than the number of marked rows.
            foreach (string sChave in gridView_Titulos.CALTARIX_Pegar_Chaves("dscti_id", false))
            {
                int iID;
                if (int.TryParse(sChave, out iID))
                    lstIDs.Add(iID);
            }
            return lstIDs;
        }

        #endregion
        #region Eventos - Ribbon

        /// <summary>
        /// Title actions handled by Mudar_Situacao; recompra is not among them.
        /// </summary>
        private enum eAcao
        {
            Pago,
            Manter,
            Voltar
        }

        /// <summary>
        /// Runs after focus changes, selection changes, grid loads and ribbon creation, so the
        /// button states follow the current grids.
        /// </summary>
        void Gerenciar_Ribbon()
        {
            // Ações do detalhe: habilitadas com ao menos um título marcado
            int iSelecionados = gridView_Titulos.SelectedRowsCount;
            // All four actions share one rule: at least one marked title, whatever the situations
            // of those titles.
            barButtonItem_Pago_Cliente.Enabled = iSelecionados >= 1;
            barButtonItem_Recomprar.Enabled = iSelecionados >= 1;
            barButtonItem_Manter_Financeira.Enabled = iSelecionados >= 1;
            barButtonItem_Voltar_Pendente.Enabled = iSelecionados >= 1;

            // The Desfazer button lives on the host ribbon, so there is nothing more to do before
            // Criar_Ribbon has run.
            if (myRibbonControl == null)
                return;

            // Any failure while reading the focused row or finding the button leaves the Desfazer
            // button as it was.
            try
            {
                // Desfazer processo: habilitado quando o processo focado está intacto (todos os títulos Pendentes)
                bool myDesfazer = false;
                // Desfazer is enabled only when Pendentes equals Titulos on the focused process.
                // Example: 5 of 5 pending enables it and 4 of 5 disables it; with no focused row
                // it stays disabled.
                if (gridView_Processos.FocusedRowHandle >= 0)
                    myDesfazer = Convert.ToInt32(gridView_Processos.GetFocusedRowCellValue("Pendentes")) == Convert.ToInt32(gridView_Processos.GetFocusedRowCellValue("Titulos"));

                ((BarItem)myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Desfazer_Processo", false)).Enabled = myDesfazer;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Called by the host with its ribbon page. The Desfazer button's name must match the name
        /// Gerenciar_Ribbon looks up, and its icon comes from the designer's svgImageCollection
        /// under that same key.
        /// </summary>
        public void Criar_Ribbon(RibbonPage objRibbonPage)
        {
            myRibbonControl = objRibbonPage.Ribbon;

            RibbonPageGroup objRibbonPageGroup_Principal = objRibbonPage.CALTARIX_Criar_Grupo("Principal", "ribbonPageGroup_Principal");
            objRibbonPageGroup_Principal.Tag = "##";
            // Refresh uses the parameterless overload, so the focused process is kept when it is
            // still present.
            objRibbonPageGroup_Principal.CALTARIX_Criar_Botao_Atualizar_Grid().ItemClick += (s, e) => { Atualizar_Grid(); };
            objRibbonPageGroup_Principal.CALTARIX_Criar_Botao("Desfazer Processo", "barButtonItem_Desfazer_Processo", svgImageCollection["barButtonItem_Desfazer_Processo"]).ItemClick += (s, e) => { Desfazer_Processo(); };

            RibbonPageGroup objRibbonPageGroup_Fechar = objRibbonPage.CALTARIX_Criar_Grupo("Fechar", "ribbonPageGroup_Fechar");
            objRibbonPageGroup_Fechar.Tag = "##";
            // Close closes the form that hosts this control.
            objRibbonPageGroup_Fechar.CALTARIX_Criar_Botao_Fechar().ItemClick += (e, s) => { ParentForm.Close(); };

            // Sets the new Desfazer button's state from the current focus right away.
            Gerenciar_Ribbon();
        }

        /// <summary>
        /// Marca como Pago pelo cliente / Manter na financeira / volta para Pendente os títulos marcados
        /// </summary>
        void Mudar_Situacao(eAcao Acao)
        {
            // Needs both a focused process and at least one marked title; otherwise nothing is
            // asked and nothing changes.
            int iProcesso = Processo_Focado();
            List<int> lstIDs = Itens_Marcados();
            if (iProcesso == int.MinValue || lstIDs.Count == 0)
                return;

            string sTitulo, sMensagem;
            if (Acao == eAcao.Pago)
            {
                sTitulo = "Pago pelo cliente";
                sMensagem = string.Format("Marcar {0} título(s) como pago pelo cliente? Eles saem da carteira da financeira.", lstIDs.Count);
            }
            else if (Acao == eAcao.Manter)
            {
                sTitulo = "Manter na financeira";
                sMensagem = string.Format("Manter {0} título(s) na financeira? Eles continuam na carteira da financeira, como risco do cliente.", lstIDs.Count);
            }
            else
            {
                sTitulo = "Voltar para pendente";
                sMensagem = string.Format("Voltar {0} título(s) para Pendente na financeira?", lstIDs.Count);
            }
            // The marked titles are listed below the question so the user can check them before
            // confirming.
            sMensagem += Environment.NewLine + Environment.NewLine + Titulos_Marcados_Texto();

            CALTARIXFormularios objFormularios = new CALTARIXFormularios();
            // Any answer other than Yes cancels before any connection is opened.
            if (objFormularios.CALTARIX_Exibir_Mensagem_Longa(sTitulo, sMensagem, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;

            // The business object uses the current session and gets a connection only for this
            // operation; the connection is detached in the finally block.
            Acoes_Desconto objAcoes = new Acoes_Desconto(Util.Sessao.Sessao_Atual);
            ConexaoSqlClient objConexao = null;
            Exception exRetorno = null;

            try
            {
                // Shows the busy indicator; Descansar in the finally block clears it on every
                // path.
                Util.Trabalho.Iniciar(true);
                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                objAcoes.Conexao = objConexao;

                // Recarrega o processo para refletir a situação atual dos títulos
                exRetorno = objAcoes.Carregar(iProcesso);
                // The action runs only if the process loaded without error. Each action receives
                // the marked dscti_id list and this control's Name.
                if (exRetorno == null)
                {
                    // Anything that is not Pago or Manter falls through to Voltar_Pendente.
                    if (Acao == eAcao.Pago)
                        exRetorno = objAcoes.Marcar_Pago(lstIDs, Name);
                    else if (Acao == eAcao.Manter)
                        exRetorno = objAcoes.Manter_Financeira(lstIDs, Name);
                    else
                        exRetorno = objAcoes.Voltar_Pendente(lstIDs, Name);
                }
            }
            catch (Exception Ex)
            {
                exRetorno = Ex;
            }
            finally
            {
                Util.Trabalho.Descansar();
                if (objConexao != null)
                    if (objConexao.Estado_Conexao == ConnectionState.Open)
                        objConexao.Fechar();

                objAcoes.Conexao = null;
            }

            // Errors are shown only after the connection is closed. On success the grids reload
            // with focus kept on this same process.
            if (exRetorno != null)
                Exibir_Erro(exRetorno, sTitulo);
            else
                Atualizar_Grid(iProcesso);
        }

        /// <summary>
        /// Abre o formulário de recompra com os títulos marcados
        /// </summary>
        void Recomprar()
        {
            int iProcesso = Processo_Focado();
            List<int> lstIDs = Itens_Marcados();
            if (iProcesso == int.MinValue || lstIDs.Count == 0)
                return;

            // Reloads, keeping this process focused, only when Abrir returns true.
            if (frmRecompra_Desconto.Abrir(ParentForm, iProcesso, lstIDs))
                Atualizar_Grid(iProcesso);
        }

        /// <summary>
        /// Desfaz o processo de desconto inteiro
        /// </summary>
        void Desfazer_Processo()
        {
            // Works on the focused process only; the confirmation text is built from that row's
            // grid values.
            int iProcesso = Processo_Focado();
            if (iProcesso == int.MinValue)
                return;

            decimal myFace = Convert.ToDecimal(gridView_Processos.GetFocusedRowCellValue("Face"));
            // The outflow shown is Juros plus Encargos. Example: Face 10000, Juros 250 and
            // Encargos 50 make the message report an entry of 10000 and outflows of 300, formatted
            // N2.
            decimal myEncargos = Convert.ToDecimal(gridView_Processos.GetFocusedRowCellValue("Juros")) + Convert.ToDecimal(gridView_Processos.GetFocusedRowCellValue("Encargos"));
            string sMensagem = string.Format("O processo de desconto nº {0} vai ser desfeito: ", gridView_Processos.GetFocusedRowCellValue("Numero"))
                + string.Format("{0} título(s) voltam a ficar em aberto, as liquidações e os títulos a pagar ", gridView_Processos.GetFocusedRowCellValue("Titulos"))
                + string.Format("de encargos são excluídos e a conta deixa de ter a entrada de {0:N2} ", myFace)
                + string.Format("e as saídas de {0:N2}.", myEncargos);

            CALTARIXFormularios objFormularios = new CALTARIXFormularios();
            // Returning false from the critical confirmation cancels before any connection is
            // opened.
            if (!objFormularios.CALTARIX_Exibir_Confirmacao_Critica("Desfazer processo de desconto", sMensagem))
                return;

            Processo_Desconto objProcesso = new Processo_Desconto(Util.Sessao.Sessao_Atual);
            ConexaoSqlClient objConexao = null;
            Exception exRetorno = null;

            try
            {
                Util.Trabalho.Iniciar(true);
                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                objProcesso.Conexao = objConexao;

                // Desfazer receives the process id and this control's Name and returns its failure
                // as a value.
                exRetorno = objProcesso.Desfazer(iProcesso, Name);
            }
            catch (Exception Ex)
            {
                exRetorno = Ex;
            }
            finally
            {
                Util.Trabalho.Descansar();
                if (objConexao != null)
                    if (objConexao.Estado_Conexao == ConnectionState.Open)
                        objConexao.Fechar();

                objProcesso.Conexao = null;
            }

            if (exRetorno != null)
            {
                Exibir_Erro(exRetorno, "Desfazer processo de desconto");
                return;
            }

            Util.Mensagem.Exibir_Informacao("Processo de desconto desfeito.");
            // Reloads with the parameterless overload, which tries to keep the same process
            // focused if it is still returned by the query.
            Atualizar_Grid();
        }

        #endregion
        #endregion
    }
}
