/*
 * Shows either a customer's credit-limit position or the default limit for new customers, in a
 * WinForms user control built on DevExpress grids. The host calls Definir_Cliente and then
 * Carregar. The first Carregar runs one-time setup: a parameter check that may turn the info label
 * into an alert, and the grid styling. Every load then goes through Atualizar, which copies the
 * client id, switches the visible fields for the mode and reads the position and history on a
 * worker thread with its own connection. When the worker returns, Atualizar binds the grids and
 * fills the fields, either through Exibir_Posicao or from the first history row. myLimite_Atual
 * holds the limit text from the latest current load, and Alterar_Limite hands it to the change
 * dialog, reloading the panel when the dialog returns OK.
 */
using BriveVan.Componentes.Extensoes;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace BriveVan.Financeiro.Controle_Credito
{
    /// <summary>
    /// Painel de Posição do Controle de Crédito: limite, em aberto, descontado, e os títulos que ocupam o limite.
    /// </summary>
    [ToolboxItem(false)]
    public class uscControle_Credito_Limite : UserControl
    {
        /// <summary>
        /// Taken from the page passed to Criar_Ribbon.
        /// </summary>
        private DevExpress.XtraBars.Ribbon.RibbonControl myRibbonControl;

        /// <summary>
        /// Read by Carregar and set true at the end of Inicializar_Componentes, so the parameter
        /// check and grid styling run once per control instance.
        /// </summary>
        private bool myInicializado;
        // Definir_Cliente(): qual cliente a posição deve exibir (string.Empty = o padrão para os novos clientes).
        private string myCliente_ID = string.Empty;
        /// <summary>
        /// Used only as an argument to the Alterar Limite dialog; loading reads the id alone.
        /// </summary>
        private string myCliente_Descricao = string.Empty;
        // O limite em vigor, como descrito na área de texto, para o diálogo de Alterar Limite pré-preencher.
        private string myLimite_Atual = string.Empty;

        //====================================================================================================
        public uscControle_Credito_Limite()
        {
            // Builds the controls with their designer layout; styling and data wait for the first
            // Carregar.
            InitializeComponent();

            //Descrever o valor do limite no histórico e destacar a linha vigente.
            gridView_Historico.CustomColumnDisplayText += GridView_Historico_CustomColumnDisplayText;
            // These handlers are attached after InitializeComponent because the grid view fields
            // are created there.
            gridView_Historico.RowStyle += GridView_Historico_RowStyle;
            // The button and the ribbon both reach the same Atualizar, but only through the
            // dialog's OK result.
            simpleButton_Alterar_Limite.Click += (s, e) => Alterar_Limite();
        }
        //====================================================================================================
        #region Inicializar Componentes
        private void Inicializar_Componentes()
        {
            // Starts in the informational style; it switches to the alert style only when the
            // parameter check succeeds and reads "1", so an error leaves the plain style.
            BriveVan.Componentes.Extensoes.ExtLabelControl.CALTARIX_Estilo_Informativo(labelControl_Informativo, BriveVan.Componentes.Extensoes.ExtLabelControl.eTipo_Informativo.Informacao);

            // Com o parâmetro ligado, o pedido de venda deixa de conferir o limite do cliente.
            CALTARIX.ConexaoSqlClient objConexao = null;
            // A failure here is reported and swallowed. Setup then continues with the grid
            // styling, and the flag is still set, so the parameter is not read again on later
            // loads.
            try
            {
                // This connection serves only the parameter read and is separate from the ones
                // Atualizar opens on its worker thread.
                objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
                // A missing parameter reads as "0". Only "1" after Trim turns on the alert.
                if (BriveVan.Objetos.clsParametro.Pegar(objConexao, "ERP_PV_CRED_LIMITE_DESLG", "0").Valor.ToString().Trim() == "1")
                {
                    // The warning is appended to the designer text; this runs only once because
                    // setup runs only once.
                    labelControl_Informativo.Text += " Nesta base o parâmetro ERP_PV_CRED_LIMITE_DESLG está ligado: o pedido de venda não confere o limite.";
                    // Applied after the text is extended, so the alert style covers the longer
                    // text.
                    BriveVan.Componentes.Extensoes.ExtLabelControl.CALTARIX_Estilo_Informativo(labelControl_Informativo, BriveVan.Componentes.Extensoes.ExtLabelControl.eTipo_Informativo.Alerta);
                }
            }
            catch (Exception ex)
            {
                // Reported immediately on the UI thread, before the grids are styled.
                Util.Erros.Processar_Erro(ex);
            }
            finally
            {
                // The connection is closed only if it was opened, so a failed open reaches this
                // line without a second error.
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open) objConexao.Fechar();
            }

            // Both grids get identical attributes: read-only, footer shown, so the Sum summaries
            // of the receivables columns are visible, and no grouping panel or search panel.
            foreach (var gridView in new[] { gridView_Titulos, gridView_Historico })
            {
                BriveVan.Componentes.Extensoes.ExtGridView.CALTARIX_Ajustar_UI(gridView, new BriveVan.Componentes.Extensoes.ExtGridView.GridView_Atributos()
                {
                    Editavel = DevExpress.Utils.DefaultBoolean.False,
                    Quebrar_Linha_Header = DevExpress.Utils.DefaultBoolean.True,
                    Quebrar_Linha_Row = false,
                    Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.False,
                    Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.False,
                    Exibir_Linhas_Horizontais = DevExpress.Utils.DefaultBoolean.True,
                    Exibir_Linhas_Verticais = DevExpress.Utils.DefaultBoolean.False,
                    Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.True,
                    Exibir_Rodape = DevExpress.Utils.DefaultBoolean.True,
                    Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.False,
                    Exibir_Checkbox_Selecao = false,
                    Exibir_Foco_Na_Selecao = true,
                    Exibir_Painel_Busca = false,
                    Permitir_Filtrar_Coluna = true,
                });
            }

            // Set even when the parameter read failed, since the catch above does not leave the
            // method.
            myInicializado = true;
        }
        #endregion
        
        //====================================================================================================
        #region Cliente a exibir

        /// <summary>
        /// Define o cliente cuja posição o painel exibe. Deve ser chamado antes do Carregar. Cliente vazio = o padrão para os novos clientes.
        /// </summary>
        public void Definir_Cliente(string sCliente_ID, string sCliente_Descricao)
        {
            // Null becomes empty, so a null id selects the default for new customers.
            myCliente_ID = sCliente_ID ?? string.Empty;
            // A null description becomes empty, so the dialog never receives null.
            myCliente_Descricao = sCliente_Descricao ?? string.Empty;
        }

        /// <summary>
        /// Modo do painel: o padrão para os novos clientes ou a posição de um cliente.
        /// </summary>
        private bool Modo_Padrao
        {
            // Whitespace counts as empty, so it also selects the default.
            get { return string.IsNullOrWhiteSpace(myCliente_ID); }
        }

        #endregion

        //====================================================================================================
        #region Carregar / Atualizar

        public void Carregar()
        {
            // Setup runs once, on the first Carregar; later calls only reload. The flag is set
            // only at the end of Inicializar_Componentes.
            if (!myInicializado) Inicializar_Componentes();
            // Atualizar is async, so Carregar returns as soon as the worker starts and the data
            // arrives later on the UI thread.
            Atualizar();
        }

        /// <summary>
        /// Só recalcula a posição do cliente, sem zerar os filtros nem o layout do usuário.
        /// </summary>
        private async void Atualizar()
        {
            // The mode is read once, so the visibility changes, the worker and the binding after
            // the await all agree even if Definir_Cliente runs meanwhile.
            bool lPadrao = Modo_Padrao; 
            // The mode and client are copied before the await. The worker then reads only these
            // copies, and the copy is later compared with myCliente_ID to drop a result that
            // belongs to a client no longer shown.
            string sCliente_ID = myCliente_ID;

            //O padrão tem só a área de texto do limite, e a posição tem todos os campos.
            labelControl_Em_Aberto.Visible = textEdit_Em_Aberto.Visible = labelControl_Descontado.Visible = textEdit_Descontado.Visible = labelControl_Disponivel.Visible = textEdit_Disponivel.Visible = labelControl_Situacao.Visible = textEdit_Situacao.Visible = !lPadrao;
            // The button sits 8 px right of the last visible field. In default mode that is 8 +
            // 120 + 8 = 136; with the full position it is 520 + 120 + 8 = 648, matching the
            // designer location.
            simpleButton_Alterar_Limite.Left = (lPadrao ? textEdit_Limite.Right : textEdit_Situacao.Right) + 8;

            //O padrão não tem títulos: exibe só o histórico.
            labelControl_Informativo.Visible = !lPadrao;
            // Panel2 holds the history, which is the only part the default shows.
            splitContainerControl.PanelVisibility = lPadrao ? DevExpress.XtraEditors.SplitPanelVisibility.Panel2 : DevExpress.XtraEditors.SplitPanelVisibility.Both;

            // These three locals are written inside the worker lambda and read only after the
            // await has completed.
            DataSet dsPosicao = null;
            DataSet dsHistorico = null;
            Exception exErro = null;

            // Paired with the Descansar call in the finally block below.
            BriveVan.Componentes.Extensoes.ExtControl.CALTARIX_Trabalho_Iniciar(this);
            try
            {
                // The worker returns its failure as a value instead of throwing, so connection,
                // position or history errors all reach the single Processar_Erro call after the
                // busy indicator has been stopped.
                exErro = await Task.Run(() =>
                {
                    CALTARIX.ConexaoSqlClient objConexao = null;
                    try
                    {
                        // A new connection for each load, opened on the worker thread; the finally
                        // block below closes it only if it was opened.
                        objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

                        // In default mode dsPosicao stays null, and the binding below never
                        // touches it in that mode.
                        if (!lPadrao)
                        {
                            Exception exPosicao = BriveVan.Negocios.Financeiro.Controle_Credito.Controle_Credito_Cliente.Carregar_Posicao(sCliente_ID, out dsPosicao, objConexao);
                            // A position error returns before the history is read, so neither
                            // dataset is used.
                            if (exPosicao != null) return exPosicao;
                        }

                        // The history is loaded in both modes with the copied id.
                        dsHistorico = BriveVan.Objetos.clsCliente_Credito_Limite.Carregar_Historico(objConexao, sCliente_ID);
                        // Returning null is the success signal checked after the await.
                        return null;  
                    }
                    catch (Exception ex)
                    {
                        // Returned rather than rethrown, so the caller sees every failure through
                        // the same exErro value.
                        return ex;
                    }
                    finally
                    {
                        // Runs on every path out of the worker, including the early return of a
                        // position error.
                        if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open) objConexao.Fechar();
                    }
                });
            }
            catch (Exception ex)
            {
                // This catches what escapes Task.Run itself; the worker's own errors come back as
                // its return value.
                exErro = ex;
            }
            finally
            {
                // Runs on success and on failure, so the panel never stays marked busy.
                BriveVan.Componentes.Extensoes.ExtControl.CALTARIX_Trabalho_Descansar(this);
            }

            // On failure the grids and fields keep what they showed before.
            if (exErro != null)
            {
                // Reported on the UI thread after the busy state has already been cleared.
                Util.Erros.Processar_Erro(exErro);
                // Leaving here also keeps myLimite_Atual at the last loaded value for the dialog.
                return;
            }

            //Se o usuário trocou de cliente enquanto o carregamento rodava, descarta 
            if (myCliente_ID != sCliente_ID) return;

            //O histórico alimenta os dois modos.
            gridControl_Historico.DataSource = dsHistorico.Tables[0];

            // The mode copied before the await is used, not the current Modo_Padrao, so the mode
            // matches the data that was loaded.
            if (lPadrao)
            {
                // Clears the previous client's receivables, since the default has none.
                gridControl_Titulos.DataSource = null;

                // In default mode there is no position row, so the text prefilled in the dialog
                // comes from the history.
                myLimite_Atual = Descrever_Limite_Vigente(dsHistorico.Tables[0]);
                // The text box and the dialog prefill share the same string.
                textEdit_Limite.Text = myLimite_Atual;
            }
            else
            {
                // Carregar_Posicao must return at least two tables: a single position row in
                // Tables[0] and the receivables in Tables[1].
                Exibir_Posicao(dsPosicao.Tables[0]);
                // Bound after Exibir_Posicao, so the fields and the receivables update in the same
                // UI-thread step.
                gridControl_Titulos.DataSource = dsPosicao.Tables[1];
            }
        }                                                                                      
        /// <summary>
        /// Exibe a posição do cliente 
        /// </summary>
        private void Exibir_Posicao(DataTable dtPosicao)
        {
            // An empty position table gives a null row: amounts show as zero, the limit is
            // described as null, available shows "-" and the status is empty.
            DataRow drPosicao = dtPosicao.Rows.Count > 0 ? dtPosicao.Rows[0] : null;

            // Valor returns 0 when the row is null or the cell is DBNull. The DBNull test on the
            // next line decides whether that 0 is actually used.
            decimal dLimite = Valor(drPosicao, "Limite");
            // A DBNull limit is passed on as null, not as the 0 that Valor would give, so "no
            // limit" and a limit of zero are described differently.
            textEdit_Limite.Text = Descrever_Valor_Limite(drPosicao == null || drPosicao["Limite"] == DBNull.Value ? (decimal?)null : dLimite);
            // "C2" formats with the current culture's currency symbol and two decimals. For
            // example, 1234.5 shows as 1234.50 with that culture's separators.
            textEdit_Em_Aberto.Text = Valor(drPosicao, "Em_Aberto").ToString("C2");
            // The position row must carry the Descontado_A_Vencer column, or the indexer throws
            // and the error goes to the UI-thread handler only if raised in the worker; here it is
            // raised on the UI thread.
            textEdit_Descontado.Text = Valor(drPosicao, "Descontado_A_Vencer").ToString("C2");
            // A missing available value shows "-" instead of a currency zero, so it is not read as
            // nothing left.
            textEdit_Disponivel.Text = drPosicao == null || drPosicao["Disponivel"] == DBNull.Value ? "-" : Valor(drPosicao, "Disponivel").ToString("C2");
            // A DBNull status turns into an empty string through ToString, and that gets no colour
            // below.
            textEdit_Situacao.Text = drPosicao == null ? string.Empty : drPosicao["Situacao"].ToString();

            //A situação é acentuada em cores: Disponível em azul, Estourado em vermelho e Bloqueado em laranja 
            Color cSituacao = Cor_Situacao(textEdit_Situacao.Text);
            // Both fields get the same colour, or both lose it together when the status is
            // unknown.
            Destacar(textEdit_Disponivel, cSituacao);
            Destacar(textEdit_Situacao, cSituacao);

            //O Alterar Limite pré-preenche o diálogo com o limite atual. 
            myLimite_Atual = textEdit_Limite.Text;
        }

        /// <summary>
        /// A cor da situação. Sem cor para uma situação desconhecida ou uma posição não carregada.
        /// </summary>
        internal static Color Cor_Situacao(string sSituacao)
        {
            // The match is exact apart from Trim: case and accents must match the listed labels.
            switch ((sSituacao ?? string.Empty).Trim())
            {
                // Each known status maps to one of the current skin's semantic fore colours, so
                // the shade follows the active skin.
                case "Disponível":   return DevExpress.LookAndFeel.DXSkinColors.ForeColors.Question; //Azul
                case "Estourado":    return DevExpress.LookAndFeel.DXSkinColors.ForeColors.Critical; //Vermelho
                case "Bloqueado":    return DevExpress.LookAndFeel.DXSkinColors.ForeColors.Warning; //Laranja
                // Color.Empty is the "no highlight" value that Destacar tests for.
                default:             return Color.Empty;
            }
        }

        /// <summary>
        /// Acentua o campo na cor da situação. O campo é somente leitura, então a cor vai no Appearance e no AppearanceReadOnly.
        /// Color.Empty solta a cor e tira o negrito.
        /// </summary>
        private static void Destacar(DevExpress.XtraEditors.TextEdit objCampo, Color objCor)
        {
            // Compares against Color.Empty exactly. A named colour with the same RGB would still
            // count as a colour.
            bool lTem_Cor = objCor != Color.Empty;
            FontStyle objEstilo = lTem_Cor ? FontStyle.Bold : FontStyle.Regular;

            // The field is read-only, so the colour goes into both Appearance and
            // AppearanceReadOnly, or it would not show.
            objCampo.Properties.Appearance.ForeColor = objCor;
            // UseForeColor off lets an earlier colour drop back to the skin default when the
            // status has none.
            objCampo.Properties.Appearance.Options.UseForeColor = lTem_Cor;
            // FontStyleDelta is applied on top of the base font, so Regular removes the bold that
            // an earlier status added.
            objCampo.Properties.Appearance.FontStyleDelta = objEstilo;

            // Mirrors the three Appearance settings above for the read-only state.
            objCampo.Properties.AppearanceReadOnly.ForeColor = objCor;
            objCampo.Properties.AppearanceReadOnly.Options.UseForeColor = lTem_Cor;
            objCampo.Properties.AppearanceReadOnly.FontStyleDelta = objEstilo;
        }

        /// <summary>
        /// Reads a decimal from a possibly missing row. Any numeric cell type that
        /// Convert.ToDecimal accepts works, and a missing row or DBNull gives 0.
        /// </summary>
        private static decimal Valor(DataRow dr, string sColuna)
        {
            // Both conditions use short-circuit evaluation, so a null row never reaches the
            // indexer.
            return dr == null || dr[sColuna] == DBNull.Value ? 0 : Convert.ToDecimal(dr[sColuna]);
        }

        /// <summary>
        /// A single path to the business-layer wording, used by the position field, the
        /// default-mode field and the history grid.
        /// </summary>
        private static string Descrever_Valor_Limite(decimal? dLimite)
        {
            // The null case is passed through untouched, and the business method decides how "no
            // limit" reads.
            return BriveVan.Negocios.Financeiro.Controle_Credito.Controle_Credito_Cliente.Descrever_Valor_Limite(dLimite);
        }

        /// <summary>
        /// O limite em vigor é a primeira linha do histórico.
        /// </summary>
        private static string Descrever_Limite_Vigente(DataTable dtHistorico)
        {
            // An empty history is described as null, the same as a position without a limit.
            if (dtHistorico.Rows.Count == 0) return Descrever_Valor_Limite(null);
            // This relies on the history arriving with the limit in force in its first row.
            return Descrever_Valor_Limite(dtHistorico.Rows[0]["GridCol_Valor"] == DBNull.Value ? (decimal?)null : Convert.ToDecimal(dtHistorico.Rows[0]["GridCol_Valor"]));
        }

        /// <summary>
        /// Only the shown text changes. The cell value stays a number, so sorting and filtering on
        /// the column still use the numeric limit.
        /// </summary>
        private void GridView_Historico_CustomColumnDisplayText(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventArgs e)
        {
            // Only the limit column is rewritten; null or DBNull values keep the grid's own text.
            if (e.Column.FieldName != "GridCol_Valor" || e.Value == null || e.Value == DBNull.Value) return;
            // A non-null value is always passed as a decimal, so the history never shows the
            // null-limit wording from this handler.
            e.DisplayText = Descrever_Valor_Limite(Convert.ToDecimal(e.Value));
        }

        /// <summary>
        /// Runs for each row the grid paints, so it reads only one cell per call.
        /// </summary>
        private void GridView_Historico_RowStyle(object sender, DevExpress.XtraGrid.Views.Grid.RowStyleEventArgs e)
        {
            // Negative handles are not data rows, so there is no cell to read.
            if (e.RowHandle < 0) return;

            // Read by field name from the bound row. The view has no column for GridCol_Vigente,
            // but the history table must contain it.
            object objVigente = gridView_Historico.GetRowCellValue(e.RowHandle, "GridCol_Vigente");
            // A null, DBNull or false flag leaves the row's default style, so at most the flagged
            // rows are bold.
            if (objVigente != null && objVigente != DBNull.Value && Convert.ToBoolean(objVigente)) e.Appearance.FontStyleDelta = FontStyle.Bold;
        }

        #endregion

        //====================================================================================================
        #region Criar grupos da página

        public void Criar_Ribbon(DevExpress.XtraBars.Ribbon.RibbonPage objRibbonPage)
        {
            // Stored from the page's own Ribbon property.
            myRibbonControl = objRibbonPage.Ribbon;

            // Group name and identifier are fixed strings; the extension method creates and
            // returns the group.
            DevExpress.XtraBars.Ribbon.RibbonPageGroup objGrupo_Limite = objRibbonPage.CALTARIX_Criar_Grupo("Limite de Crédito", "ribbonPageGroup_Limite");
            objGrupo_Limite.Tag = "##";

            // O Atualizar recarrega a posição e o histórico do cliente.
            DevExpress.XtraBars.BarButtonItem objItem_Atualizar = objGrupo_Limite.CALTARIX_Criar_Botao_Atualizar_Grid();
            // Refresh calls Atualizar, not Carregar, so the grid setup is not run again.
            objItem_Atualizar.ItemClick += (s, e) => Atualizar();

            // A second group holds only the close button.
            DevExpress.XtraBars.Ribbon.RibbonPageGroup objGrupo_Fechar = objRibbonPage.CALTARIX_Criar_Grupo("Fechar", "ribbonPageGroup_Fechar");
            objGrupo_Fechar.Tag = "##";
            DevExpress.XtraBars.BarButtonItem objItem_Fechar = objGrupo_Fechar.CALTARIX_Criar_Botao_Fechar();
            // Closes the hosting form, which also disposes this control through the form's own
            // Dispose.
            objItem_Fechar.ItemClick += (s, e) => ParentForm.Close();
        }

        #endregion

        //====================================================================================================
        #region Alterar / Cancelar

        /// <summary>
        /// Abre o diálogo de Alterar Limite do cliente posicionado ou do padrão para os novos clientes.
        /// </summary>
        private void Alterar_Limite()
        {
            // The as-cast yields null for any other host, which skips the pending-client check on
            // the next line.
            frmControle_Credito_Cliente objForm_Cliente = ParentForm as frmControle_Credito_Cliente;
            // The pending-client check applies only when the host form is
            // frmControle_Credito_Cliente; other hosts go straight to the directive check.
            if (objForm_Cliente != null && objForm_Cliente.Cliente_Pendente) { Util.Mensagem.Exibir_Aviso("Selecione um cliente, ou escolha o padrão para os novos clientes, para alterar o limite."); return; }

            // The directive check is told whether the default or a client is being changed.
            if (!Diretiva_Controle_Credito.Permitir("DRTV_FIN_CREDITO_LIMITE", Modo_Padrao, Name + ".Alterar_Limite")) return;
            // The dialog receives the limit exactly as described on screen.
            using (frmControle_Credito_Alterar_Limite objForm = new frmControle_Credito_Alterar_Limite(myCliente_ID, myCliente_Descricao, myLimite_Atual))
            {
                // The panel reloads only when the dialog returns OK.
                if (objForm.ShowDialog() == DialogResult.OK) Atualizar();
            }
        }
        #endregion

        #region CALTARIX - Código Gerado Pela Atmos

        /// <summary>
        /// Releases the designer container when one exists, then the base control's resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null) components.Dispose();
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Lays out the five fields in 128 px steps (120 px width plus 8 px gap) at x = 8, 136,
        /// 264, 392 and 520, with the button at 648; Atualizar recomputes only the button's left
        /// edge.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uscControle_Credito_Limite));
            this.panelControl_Posicao = new DevExpress.XtraEditors.PanelControl();
            this.textEdit_Limite = new DevExpress.XtraEditors.TextEdit();
            this.labelControl_Limite = new DevExpress.XtraEditors.LabelControl();
            this.textEdit_Em_Aberto = new DevExpress.XtraEditors.TextEdit();
            this.labelControl_Em_Aberto = new DevExpress.XtraEditors.LabelControl();
            this.textEdit_Descontado = new DevExpress.XtraEditors.TextEdit();
            this.labelControl_Descontado = new DevExpress.XtraEditors.LabelControl();
            this.textEdit_Disponivel = new DevExpress.XtraEditors.TextEdit();
            this.labelControl_Disponivel = new DevExpress.XtraEditors.LabelControl();
            this.textEdit_Situacao = new DevExpress.XtraEditors.TextEdit();
            this.labelControl_Situacao = new DevExpress.XtraEditors.LabelControl();
            this.simpleButton_Alterar_Limite = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl_Informativo = new DevExpress.XtraEditors.LabelControl();
            this.splitContainerControl = new DevExpress.XtraEditors.SplitContainerControl();
            this.groupControl_Titulos = new DevExpress.XtraEditors.GroupControl();
            this.gridControl_Titulos = new DevExpress.XtraGrid.GridControl();
            this.gridView_Titulos = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn_Titulos_Documento = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Titulos_Emissao = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Titulos_Vencimento = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Titulos_Valor = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Titulos_Em_Aberto = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Titulos_Descontado = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Titulos_Situacao = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Titulos_Dias_Atraso = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Titulos_Carteira = new DevExpress.XtraGrid.Columns.GridColumn();
            this.groupControl_Historico = new DevExpress.XtraEditors.GroupControl();
            this.gridControl_Historico = new DevExpress.XtraGrid.GridControl();
            this.gridView_Historico = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn_Historico_Data = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Historico_Valor = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Historico_Observacao = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Historico_Usuario = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Posicao)).BeginInit();
            this.panelControl_Posicao.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Limite.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Em_Aberto.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Descontado.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Disponivel.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Situacao.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl.Panel1)).BeginInit();
            this.splitContainerControl.Panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl.Panel2)).BeginInit();
            this.splitContainerControl.Panel2.SuspendLayout();
            this.splitContainerControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_Titulos)).BeginInit();
            this.groupControl_Titulos.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Titulos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Titulos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_Historico)).BeginInit();
            this.groupControl_Historico.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Historico)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Historico)).BeginInit();
            this.SuspendLayout();
            // 
            // panelControl_Posicao
            // 
            this.panelControl_Posicao.Controls.Add(this.textEdit_Limite);
            this.panelControl_Posicao.Controls.Add(this.labelControl_Limite);
            this.panelControl_Posicao.Controls.Add(this.textEdit_Em_Aberto);
            this.panelControl_Posicao.Controls.Add(this.labelControl_Em_Aberto);
            this.panelControl_Posicao.Controls.Add(this.textEdit_Descontado);
            this.panelControl_Posicao.Controls.Add(this.labelControl_Descontado);
            this.panelControl_Posicao.Controls.Add(this.textEdit_Disponivel);
            this.panelControl_Posicao.Controls.Add(this.labelControl_Disponivel);
            this.panelControl_Posicao.Controls.Add(this.textEdit_Situacao);
            this.panelControl_Posicao.Controls.Add(this.labelControl_Situacao);
            this.panelControl_Posicao.Controls.Add(this.simpleButton_Alterar_Limite);
            this.panelControl_Posicao.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl_Posicao.Location = new System.Drawing.Point(0, 0);
            this.panelControl_Posicao.Name = "panelControl_Posicao";
            this.panelControl_Posicao.Size = new System.Drawing.Size(1000, 54);
            this.panelControl_Posicao.TabIndex = 0;
            // 
            // textEdit_Limite
            // 
            this.textEdit_Limite.Location = new System.Drawing.Point(8, 26);
            this.textEdit_Limite.Name = "textEdit_Limite";
            this.textEdit_Limite.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_Limite.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEdit_Limite.Properties.ReadOnly = true;
            this.textEdit_Limite.Size = new System.Drawing.Size(120, 20);
            this.textEdit_Limite.TabIndex = 1;
            this.textEdit_Limite.TabStop = false;
            // 
            // labelControl_Limite
            // 
            this.labelControl_Limite.Location = new System.Drawing.Point(8, 8);
            this.labelControl_Limite.Name = "labelControl_Limite";
            this.labelControl_Limite.Size = new System.Drawing.Size(27, 13);
            this.labelControl_Limite.TabIndex = 0;
            this.labelControl_Limite.Text = "Limite";
            // 
            // textEdit_Em_Aberto
            // 
            this.textEdit_Em_Aberto.Location = new System.Drawing.Point(136, 26);
            this.textEdit_Em_Aberto.Name = "textEdit_Em_Aberto";
            this.textEdit_Em_Aberto.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_Em_Aberto.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEdit_Em_Aberto.Properties.ReadOnly = true;
            this.textEdit_Em_Aberto.Size = new System.Drawing.Size(120, 20);
            this.textEdit_Em_Aberto.TabIndex = 3;
            this.textEdit_Em_Aberto.TabStop = false;
            // 
            // labelControl_Em_Aberto
            // 
            this.labelControl_Em_Aberto.Location = new System.Drawing.Point(136, 8);
            this.labelControl_Em_Aberto.Name = "labelControl_Em_Aberto";
            this.labelControl_Em_Aberto.Size = new System.Drawing.Size(49, 13);
            this.labelControl_Em_Aberto.TabIndex = 2;
            this.labelControl_Em_Aberto.Text = "Em aberto";
            // 
            // textEdit_Descontado
            // 
            this.textEdit_Descontado.Location = new System.Drawing.Point(264, 26);
            this.textEdit_Descontado.Name = "textEdit_Descontado";
            this.textEdit_Descontado.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_Descontado.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEdit_Descontado.Properties.ReadOnly = true;
            this.textEdit_Descontado.Size = new System.Drawing.Size(120, 20);
            this.textEdit_Descontado.TabIndex = 5;
            this.textEdit_Descontado.TabStop = false;
            // 
            // labelControl_Descontado
            // 
            this.labelControl_Descontado.Location = new System.Drawing.Point(264, 8);
            this.labelControl_Descontado.Name = "labelControl_Descontado";
            this.labelControl_Descontado.Size = new System.Drawing.Size(107, 13);
            this.labelControl_Descontado.TabIndex = 4;
            this.labelControl_Descontado.Text = "Descontados a vencer";
            // 
            // textEdit_Disponivel
            // 
            this.textEdit_Disponivel.Location = new System.Drawing.Point(392, 26);
            this.textEdit_Disponivel.Name = "textEdit_Disponivel";
            this.textEdit_Disponivel.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_Disponivel.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEdit_Disponivel.Properties.ReadOnly = true;
            this.textEdit_Disponivel.Size = new System.Drawing.Size(120, 20);
            this.textEdit_Disponivel.TabIndex = 7;
            this.textEdit_Disponivel.TabStop = false;
            // 
            // labelControl_Disponivel
            // 
            this.labelControl_Disponivel.Location = new System.Drawing.Point(392, 8);
            this.labelControl_Disponivel.Name = "labelControl_Disponivel";
            this.labelControl_Disponivel.Size = new System.Drawing.Size(48, 13);
            this.labelControl_Disponivel.TabIndex = 6;
            this.labelControl_Disponivel.Text = "Disponível";
            // 
            // textEdit_Situacao
            // 
            this.textEdit_Situacao.Location = new System.Drawing.Point(520, 26);
            this.textEdit_Situacao.Name = "textEdit_Situacao";
            this.textEdit_Situacao.Properties.ReadOnly = true;
            this.textEdit_Situacao.Size = new System.Drawing.Size(120, 20);
            this.textEdit_Situacao.TabIndex = 9;
            this.textEdit_Situacao.TabStop = false;
            // 
            // labelControl_Situacao
            // 
            this.labelControl_Situacao.Location = new System.Drawing.Point(520, 8);
            this.labelControl_Situacao.Name = "labelControl_Situacao";
            this.labelControl_Situacao.Size = new System.Drawing.Size(41, 13);
            this.labelControl_Situacao.TabIndex = 8;
            this.labelControl_Situacao.Text = "Situação";
            // 
            // simpleButton_Alterar_Limite
            // 
            this.simpleButton_Alterar_Limite.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.simpleButton_Alterar_Limite.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Alterar_Limite.ImageOptions.SvgImage")));
            this.simpleButton_Alterar_Limite.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.simpleButton_Alterar_Limite.Location = new System.Drawing.Point(648, 25);
            this.simpleButton_Alterar_Limite.Name = "simpleButton_Alterar_Limite";
            this.simpleButton_Alterar_Limite.Size = new System.Drawing.Size(110, 22);
            this.simpleButton_Alterar_Limite.TabIndex = 10;
            this.simpleButton_Alterar_Limite.Text = "Alterar Limite";
            // 
            // labelControl_Informativo
            // 
            this.labelControl_Informativo.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl_Informativo.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelControl_Informativo.Location = new System.Drawing.Point(0, 54);
            this.labelControl_Informativo.Name = "labelControl_Informativo";
            this.labelControl_Informativo.Padding = new System.Windows.Forms.Padding(6);
            this.labelControl_Informativo.Size = new System.Drawing.Size(1000, 38);
            this.labelControl_Informativo.TabIndex = 1;
            this.labelControl_Informativo.Text = resources.GetString("labelControl_Informativo.Text");
            // 
            // splitContainerControl
            // 
            this.splitContainerControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerControl.Location = new System.Drawing.Point(0, 92);
            this.splitContainerControl.Name = "splitContainerControl";
            // 
            // splitContainerControl.Panel1
            // 
            this.splitContainerControl.Panel1.Controls.Add(this.groupControl_Titulos);
            this.splitContainerControl.Panel1.Text = "Panel1";
            // 
            // splitContainerControl.Panel2
            // 
            this.splitContainerControl.Panel2.Controls.Add(this.groupControl_Historico);
            this.splitContainerControl.Panel2.Text = "Panel2";
            this.splitContainerControl.Size = new System.Drawing.Size(1000, 408);
            this.splitContainerControl.SplitterPosition = 600;
            this.splitContainerControl.TabIndex = 2;
            // 
            // groupControl_Titulos
            // 
            this.groupControl_Titulos.Controls.Add(this.gridControl_Titulos);
            this.groupControl_Titulos.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupControl_Titulos.Location = new System.Drawing.Point(0, 0);
            this.groupControl_Titulos.Name = "groupControl_Titulos";
            this.groupControl_Titulos.Size = new System.Drawing.Size(600, 408);
            this.groupControl_Titulos.TabIndex = 0;
            this.groupControl_Titulos.Text = "Títulos que ocupam o limite";
            // 
            // gridControl_Titulos
            // 
            this.gridControl_Titulos.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl_Titulos.Location = new System.Drawing.Point(2, 23);
            this.gridControl_Titulos.MainView = this.gridView_Titulos;
            this.gridControl_Titulos.Name = "gridControl_Titulos";
            this.gridControl_Titulos.Size = new System.Drawing.Size(596, 383);
            this.gridControl_Titulos.TabIndex = 0;
            this.gridControl_Titulos.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Titulos});
            // 
            // gridView_Titulos
            // 
            this.gridView_Titulos.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn_Titulos_Documento,
            this.gridColumn_Titulos_Emissao,
            this.gridColumn_Titulos_Vencimento,
            this.gridColumn_Titulos_Valor,
            this.gridColumn_Titulos_Em_Aberto,
            this.gridColumn_Titulos_Descontado,
            this.gridColumn_Titulos_Situacao,
            this.gridColumn_Titulos_Dias_Atraso,
            this.gridColumn_Titulos_Carteira});
            this.gridView_Titulos.GridControl = this.gridControl_Titulos;
            this.gridView_Titulos.Name = "gridView_Titulos";
            this.gridView_Titulos.OptionsView.ColumnAutoWidth = false;
            // 
            // gridColumn_Titulos_Documento
            // 
            this.gridColumn_Titulos_Documento.Caption = "Documento";
            this.gridColumn_Titulos_Documento.FieldName = "GridCol_Documento";
            this.gridColumn_Titulos_Documento.Name = "gridColumn_Titulos_Documento";
            this.gridColumn_Titulos_Documento.Visible = true;
            this.gridColumn_Titulos_Documento.VisibleIndex = 0;
            this.gridColumn_Titulos_Documento.Width = 110;
            // 
            // gridColumn_Titulos_Emissao
            // 
            this.gridColumn_Titulos_Emissao.Caption = "Emissão";
            this.gridColumn_Titulos_Emissao.DisplayFormat.FormatString = "dd/MM/yyyy";
            this.gridColumn_Titulos_Emissao.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn_Titulos_Emissao.FieldName = "GridCol_Emissao";
            this.gridColumn_Titulos_Emissao.Name = "gridColumn_Titulos_Emissao";
            this.gridColumn_Titulos_Emissao.Visible = true;
            this.gridColumn_Titulos_Emissao.VisibleIndex = 1;
            this.gridColumn_Titulos_Emissao.Width = 80;
            // 
            // gridColumn_Titulos_Vencimento
            // 
            this.gridColumn_Titulos_Vencimento.Caption = "Vencimento";
            this.gridColumn_Titulos_Vencimento.DisplayFormat.FormatString = "dd/MM/yyyy";
            this.gridColumn_Titulos_Vencimento.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn_Titulos_Vencimento.FieldName = "GridCol_Vencimento";
            this.gridColumn_Titulos_Vencimento.Name = "gridColumn_Titulos_Vencimento";
            this.gridColumn_Titulos_Vencimento.Visible = true;
            this.gridColumn_Titulos_Vencimento.VisibleIndex = 2;
            this.gridColumn_Titulos_Vencimento.Width = 80;
            // 
            // gridColumn_Titulos_Valor
            // 
            this.gridColumn_Titulos_Valor.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Titulos_Valor.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Titulos_Valor.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Titulos_Valor.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Titulos_Valor.Caption = "Valor";
            this.gridColumn_Titulos_Valor.DisplayFormat.FormatString = "{0:N2}";
            this.gridColumn_Titulos_Valor.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Titulos_Valor.FieldName = "GridCol_Valor";
            this.gridColumn_Titulos_Valor.Name = "gridColumn_Titulos_Valor";
            this.gridColumn_Titulos_Valor.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_Valor", "{0:N2}")});
            this.gridColumn_Titulos_Valor.Visible = true;
            this.gridColumn_Titulos_Valor.VisibleIndex = 3;
            this.gridColumn_Titulos_Valor.Width = 100;
            // 
            // gridColumn_Titulos_Em_Aberto
            // 
            this.gridColumn_Titulos_Em_Aberto.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Titulos_Em_Aberto.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Titulos_Em_Aberto.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Titulos_Em_Aberto.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Titulos_Em_Aberto.Caption = "Em Aberto";
            this.gridColumn_Titulos_Em_Aberto.DisplayFormat.FormatString = "{0:N2}";
            this.gridColumn_Titulos_Em_Aberto.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Titulos_Em_Aberto.FieldName = "GridCol_Em_Aberto";
            this.gridColumn_Titulos_Em_Aberto.Name = "gridColumn_Titulos_Em_Aberto";
            this.gridColumn_Titulos_Em_Aberto.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_Em_Aberto", "{0:N2}")});
            this.gridColumn_Titulos_Em_Aberto.Visible = true;
            this.gridColumn_Titulos_Em_Aberto.VisibleIndex = 4;
            this.gridColumn_Titulos_Em_Aberto.Width = 100;
            // 
            // gridColumn_Titulos_Descontado
            // 
            this.gridColumn_Titulos_Descontado.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Titulos_Descontado.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Titulos_Descontado.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Titulos_Descontado.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Titulos_Descontado.Caption = "Descontado a Vencer";
            this.gridColumn_Titulos_Descontado.DisplayFormat.FormatString = "{0:N2}";
            this.gridColumn_Titulos_Descontado.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Titulos_Descontado.FieldName = "GridCol_Descontado_A_Vencer";
            this.gridColumn_Titulos_Descontado.Name = "gridColumn_Titulos_Descontado";
            this.gridColumn_Titulos_Descontado.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_Descontado_A_Vencer", "{0:N2}")});
            this.gridColumn_Titulos_Descontado.Visible = true;
            this.gridColumn_Titulos_Descontado.VisibleIndex = 5;
            this.gridColumn_Titulos_Descontado.Width = 100;
            // 
            // gridColumn_Titulos_Situacao
            // 
            this.gridColumn_Titulos_Situacao.Caption = "Situação";
            this.gridColumn_Titulos_Situacao.FieldName = "GridCol_Situacao";
            this.gridColumn_Titulos_Situacao.Name = "gridColumn_Titulos_Situacao";
            this.gridColumn_Titulos_Situacao.Visible = true;
            this.gridColumn_Titulos_Situacao.VisibleIndex = 6;
            this.gridColumn_Titulos_Situacao.Width = 120;
            // 
            // gridColumn_Titulos_Dias_Atraso
            // 
            this.gridColumn_Titulos_Dias_Atraso.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Titulos_Dias_Atraso.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Titulos_Dias_Atraso.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Titulos_Dias_Atraso.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Titulos_Dias_Atraso.Caption = "Dias de Atraso";
            this.gridColumn_Titulos_Dias_Atraso.FieldName = "GridCol_Dias_Atraso";
            this.gridColumn_Titulos_Dias_Atraso.Name = "gridColumn_Titulos_Dias_Atraso";
            this.gridColumn_Titulos_Dias_Atraso.Visible = true;
            this.gridColumn_Titulos_Dias_Atraso.VisibleIndex = 7;
            this.gridColumn_Titulos_Dias_Atraso.Width = 70;
            // 
            // gridColumn_Titulos_Carteira
            // 
            this.gridColumn_Titulos_Carteira.Caption = "Carteira";
            this.gridColumn_Titulos_Carteira.FieldName = "GridCol_Carteira";
            this.gridColumn_Titulos_Carteira.Name = "gridColumn_Titulos_Carteira";
            this.gridColumn_Titulos_Carteira.Visible = true;
            this.gridColumn_Titulos_Carteira.VisibleIndex = 8;
            this.gridColumn_Titulos_Carteira.Width = 130;
            // 
            // groupControl_Historico
            // 
            this.groupControl_Historico.Controls.Add(this.gridControl_Historico);
            this.groupControl_Historico.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupControl_Historico.Location = new System.Drawing.Point(0, 0);
            this.groupControl_Historico.Name = "groupControl_Historico";
            this.groupControl_Historico.Size = new System.Drawing.Size(390, 408);
            this.groupControl_Historico.TabIndex = 0;
            this.groupControl_Historico.Text = "Histórico de limites";
            // 
            // gridControl_Historico
            // 
            this.gridControl_Historico.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl_Historico.Location = new System.Drawing.Point(2, 23);
            this.gridControl_Historico.MainView = this.gridView_Historico;
            this.gridControl_Historico.Name = "gridControl_Historico";
            this.gridControl_Historico.Size = new System.Drawing.Size(386, 383);
            this.gridControl_Historico.TabIndex = 0;
            this.gridControl_Historico.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Historico});
            // 
            // gridView_Historico
            // 
            this.gridView_Historico.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn_Historico_Data,
            this.gridColumn_Historico_Valor,
            this.gridColumn_Historico_Observacao,
            this.gridColumn_Historico_Usuario});
            this.gridView_Historico.GridControl = this.gridControl_Historico;
            this.gridView_Historico.Name = "gridView_Historico";
            this.gridView_Historico.OptionsView.ColumnAutoWidth = false;
            // 
            // gridColumn_Historico_Data
            // 
            this.gridColumn_Historico_Data.Caption = "Data";
            this.gridColumn_Historico_Data.DisplayFormat.FormatString = "dd/MM/yyyy HH:mm";
            this.gridColumn_Historico_Data.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn_Historico_Data.FieldName = "GridCol_Data";
            this.gridColumn_Historico_Data.Name = "gridColumn_Historico_Data";
            this.gridColumn_Historico_Data.Visible = true;
            this.gridColumn_Historico_Data.VisibleIndex = 0;
            this.gridColumn_Historico_Data.Width = 110;
            // 
            // gridColumn_Historico_Valor
            // 
            this.gridColumn_Historico_Valor.Caption = "Limite";
            this.gridColumn_Historico_Valor.FieldName = "GridCol_Valor";
            this.gridColumn_Historico_Valor.Name = "gridColumn_Historico_Valor";
            this.gridColumn_Historico_Valor.Visible = true;
            this.gridColumn_Historico_Valor.VisibleIndex = 1;
            this.gridColumn_Historico_Valor.Width = 120;
            // 
            // gridColumn_Historico_Observacao
            // 
            this.gridColumn_Historico_Observacao.Caption = "Observação";
            this.gridColumn_Historico_Observacao.FieldName = "GridCol_Observacao";
            this.gridColumn_Historico_Observacao.Name = "gridColumn_Historico_Observacao";
            this.gridColumn_Historico_Observacao.Visible = true;
            this.gridColumn_Historico_Observacao.VisibleIndex = 2;
            this.gridColumn_Historico_Observacao.Width = 220;
            // 
            // gridColumn_Historico_Usuario
            // 
            this.gridColumn_Historico_Usuario.Caption = "Usuário";
            this.gridColumn_Historico_Usuario.FieldName = "GridCol_Usuario";
            this.gridColumn_Historico_Usuario.Name = "gridColumn_Historico_Usuario";
            this.gridColumn_Historico_Usuario.Visible = true;
            this.gridColumn_Historico_Usuario.VisibleIndex = 3;
            this.gridColumn_Historico_Usuario.Width = 120;
            // 
            // uscControle_Credito_Limite
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainerControl);
            this.Controls.Add(this.labelControl_Informativo);
            this.Controls.Add(this.panelControl_Posicao);
            this.Name = "uscControle_Credito_Limite";
            this.Size = new System.Drawing.Size(1000, 500);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Posicao)).EndInit();
            this.panelControl_Posicao.ResumeLayout(false);
            this.panelControl_Posicao.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Limite.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Em_Aberto.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Descontado.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Disponivel.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Situacao.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl.Panel1)).EndInit();
            this.splitContainerControl.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl.Panel2)).EndInit();
            this.splitContainerControl.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl)).EndInit();
            this.splitContainerControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_Titulos)).EndInit();
            this.groupControl_Titulos.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Titulos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Titulos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_Historico)).EndInit();
            this.groupControl_Historico.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Historico)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Historico)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion Component Designer generated code

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.PanelControl panelControl_Posicao;
        private DevExpress.XtraEditors.LabelControl labelControl_Limite;
        private DevExpress.XtraEditors.TextEdit textEdit_Limite;
        private DevExpress.XtraEditors.LabelControl labelControl_Em_Aberto;
        private DevExpress.XtraEditors.TextEdit textEdit_Em_Aberto;
        private DevExpress.XtraEditors.LabelControl labelControl_Descontado;
        private DevExpress.XtraEditors.TextEdit textEdit_Descontado;
        private DevExpress.XtraEditors.LabelControl labelControl_Disponivel;
        private DevExpress.XtraEditors.TextEdit textEdit_Disponivel;
        private DevExpress.XtraEditors.LabelControl labelControl_Situacao;
        private DevExpress.XtraEditors.TextEdit textEdit_Situacao;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Alterar_Limite;
        private DevExpress.XtraEditors.LabelControl labelControl_Informativo;
        /// <summary>
        /// Panel1 holds the receivables group and Panel2 the history group; Atualizar hides Panel1
        /// in default mode.
        /// </summary>
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl;
        private DevExpress.XtraEditors.GroupControl groupControl_Titulos;
        private DevExpress.XtraGrid.GridControl gridControl_Titulos;
        /// <summary>
        /// Styled once by Inicializar_Componentes; its value columns carry Sum footers.
        /// </summary>
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Titulos;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Titulos_Documento;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Titulos_Emissao;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Titulos_Vencimento;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Titulos_Valor;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Titulos_Em_Aberto;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Titulos_Descontado;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Titulos_Situacao;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Titulos_Dias_Atraso;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Titulos_Carteira;
        private DevExpress.XtraEditors.GroupControl groupControl_Historico;
        private DevExpress.XtraGrid.GridControl gridControl_Historico;
        /// <summary>
        /// Carries the display-text and row-style handlers attached in the constructor, which also
        /// depend on the GridCol_Valor and GridCol_Vigente field names.
        /// </summary>
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Historico;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Historico_Data;
        /// <summary>
        /// Its FieldName, GridCol_Valor, is the one the display-text handler rewrites and the one
        /// Descrever_Limite_Vigente reads from the first row.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Historico_Valor;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Historico_Observacao;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Historico_Usuario;

        #endregion CALTARIX - Código Gerado Pela Atmos
    }
}
