/*
 * Lets the user record stock issues for the consumption-requisition items tied to a selection tag,
 * then closes the form with OK. The Shown event fills the grid from a stored procedure, and only
 * the Entregar column can be edited, with values from zero up to the approved quantity. Saving
 * runs several steps in order: check the issue parameter, check that some quantity is positive,
 * check stock balances, and ask for confirmation. When the iDFace EPI setting exists, the user can
 * confirm by face recognition or by a printed protocol. All item issues and the batch number are
 * written in one transaction, and the protocol is printed afterwards when face recognition was not
 * used.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using CALTARIX.Funcoes;
using CALTARIX.Resources.Idiomas;
using BriveVan.Componentes.CALTARIXCrystalReports;
using BriveVan.Componentes.Extensoes;
using BriveVan.Objetos;
using BriveVan.Objetos.Eventos;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using System.Text;
using CALTARIX;
using BriveVan.Idiomas;

namespace BriveVan.Estoque.Requisicao_Consumo
{
    /// <summary>
    /// Baixar Requisição de Consumo Interno
    /// </summary>
    public partial class frmRequisicao_Consumo_Movimentar : XtraForm
    {
        #region Constantes
        /// <summary>
        /// ERP_REQ_CONS_SAIDA_MOTY: Tipo de Movimento para registro da saída
        /// </summary>
        private const string cntParametro_Saida = "ERP_REQ_CONS_SAIDA_MOTY";
        #endregion

        #region Atributos
        /// <summary>
        /// Referência para a (TAG_SELEÇÃO) no banco (Processo gravada na tabela temporária da Procedure)
        /// </summary>
        private Guid myTag_Selecao;

        /// <summary>
        /// Configuração do dispositivo iDFace EPI, null quando desabilitado
        /// </summary>
        private clsIDFace_Settings myEPI_Settings;

        /// <summary>
        /// LabelControl de status do EPI exibido no painel inferior
        /// </summary>
        private DevExpress.XtraEditors.LabelControl myLabelControl_EPI_Status;
        #endregion

        #region Propriedades
        /// <summary>
        /// Referência para a (TAG_SELEÇÃO) no banco (Processo gravada na tabela temporária da Procedure)
        /// </summary>
        public Guid Tag_Selecao
        {
            // Write-only. It must be set before the form is shown, because Atualizar_Grid reads
            // the stored tag only when Shown fires.
            set { this.myTag_Selecao = value; }
        }
        #endregion

        #region Construtor
        /// <summary>
        /// Baixar Requisição de Consumo Interno
        /// </summary>
        public frmRequisicao_Consumo_Movimentar()
        {
            InitializeComponent();
            // Runs after InitializeComponent because it configures grid controls and adds a panel
            // to this.Controls, so those controls must already exist.
            Inicializar_Componentes();

            // The grid loads in Shown, not in the constructor, so a Tag_Selecao set by the caller
            // after construction is the one sent to the procedure.
            this.Shown += (s, e) => Atualizar_Grid();
            // ShowingEditor limits editing to one column, and ValidatingEditor checks the values
            // typed into that column.
            gridView_Itens.ShowingEditor += GridView_Itens_ShowingEditor;
            gridView_Itens.ValidatingEditor += GridView_Itens_ValidatingEditor;

            // Fills every data row's Entregar with its approved quantity, for example 12.5
            // approved becomes 12.5 to deliver. The value is set directly, so ValidatingEditor
            // does not run for it.
            simpleButton_Todos.Click += (s, e) =>
            {
                // DataRowCount counts data rows only, so indexes 0 to DataRowCount-1 cover each
                // loaded item once.
                for (int i = 0; i <= gridView_Itens.DataRowCount - 1; i++)
                {
                    decimal dQtd = Convert.ToDecimal(gridView_Itens.GetRowCellValue(i, "rcsit_quantidade_aprovada"));
                    gridView_Itens.SetRowCellValue(i, "Entregar", dQtd);
                }
            };
        }
        #endregion

        #region Métodos

        #region Grid
        /// <summary>
        /// Validar edição de célula Qtd Entregar
        /// </summary>
        private void GridView_Itens_ValidatingEditor(object sender, BaseContainerValidateEditorEventArgs e)
        {
            // The sender is the view that raised the event, so one handler can serve any view
            // attached to it.
            DevExpress.XtraGrid.Views.Grid.GridView gridView_Movimento = (DevExpress.XtraGrid.Views.Grid.GridView)sender;

            // Only edits in the Entregar column are checked, and other columns pass through
            // unchanged.
            if (gridView_Movimento.FocusedColumn.FieldName == "Entregar")
            {
                // Null, non-numeric and negative input is rejected, while zero is accepted, so a
                // row can be left out of the issue.
                if (e.Value == null || !Numeros.Eh_Numero(e.Value.ToString()) || Convert.ToDecimal(e.Value) < 0.000M)
                {
                    e.ErrorText = Compartilhado.RES_LBL_00027;
                    e.Valid = false;
                }
                else if (Convert.ToDecimal(e.Value) > Convert.ToDecimal(gridView_Movimento.GetRowCellValue(gridView_Movimento.FocusedRowHandle, "rcsit_quantidade_aprovada")))
                {
                    // The upper bound is the approved quantity of the focused row, so with 10
                    // approved, 10 passes and 10.01 fails.
                    e.ErrorText = "A quantidade entregue não pode ser superior à quantidade aprovada.";
                    e.Valid = false;
                }
            }
        }

        /// <summary>
        /// Permite editar a célula Qtd Entregar
        /// </summary>
        private void GridView_Itens_ShowingEditor(object sender, CancelEventArgs e)
        {
            DevExpress.XtraGrid.Views.Grid.GridView gridView_Movimento = (DevExpress.XtraGrid.Views.Grid.GridView)sender;
            // Cancels the editor for every column except Entregar, which keeps key and quantity
            // columns read-only even though the grid is set as editable.
            e.Cancel = gridView_Movimento.FocusedColumn.FieldName != "Entregar";
        }

        /// <summary>
        /// Atualizar o grid com os itens a serem baixados
        /// </summary>
        private void Atualizar_Grid()
        {
            // Declared outside the try so the finally block can close the connection if the
            // procedure call throws.
            ConexaoSqlClient objConexao = null;

            try
            {
                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

                Stored_Procedure objStored_Procedure = new Stored_Procedure("sp_EVRANO_frmRequisicao_Consumo_Movimentar_Atualizar_Grid");
                // The selection tag is the only filter, so the rows shown are those that the
                // procedure returns for that tag.
                objStored_Procedure.Adicionar_Parametro("@rqcsm_tag", SqlDbType.UniqueIdentifier, myTag_Selecao, false);

                objConexao.Carregar_Stored_Procedure(objStored_Procedure, ConexaoSqlClient.eTipo_Retorno_SP.Retornar_DataSet_Preenchido);

                gridControl_Itens.DataSource = objStored_Procedure.Retorno_DataSet.Tables[0];

                // Passes the summary label with the Filial and Almoxarifado columns to the shared
                // helper, after the data is bound so it can see the rows.
                clsRequisicao_Consumo_Tela.Resumir_Colunas_Unicas(gridView_Itens, labelControl_Resumo,
                    gridColumn_Filial,
                    gridColumn_Almoxarifado);

                // Column widths are fitted after binding so they match the loaded content.
                gridView_Itens.BestFitColumns();
            }
            catch (Exception ex)
            {
                Util.Erros.Processar_Erro(ex);
            }
            finally
            {
                // The connection is closed only if it is open, so a failure before opening does
                // not cause a second error.
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                    objConexao.Fechar();
            }
        }
        #endregion

        #region Eventos Comuns
        /// <summary>
        /// Inicializar Componentes
        /// </summary>
        private void Inicializar_Componentes()
        {
            // Sets up the form's save button so that it calls Salvar.
            ExtXtraForm.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(this, ExtXtraForm.eTP_Conf.Salvar, Salvar);

            #region Grid
            // The grid is marked editable as a whole, and ShowingEditor then narrows editing to
            // the Entregar column.
            ExtGridView.GridView_Atributos objGridView_Atributos = new ExtGridView.GridView_Atributos()
            {
                Editavel = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Horizontais = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Linhas_Verticais = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Rodape = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.False,
                Quebrar_Linha_Header = DevExpress.Utils.DefaultBoolean.True
            };

            ExtGridView.CALTARIX_Ajustar_UI(gridView_Itens, objGridView_Atributos);
            // The editor opens when the mouse button is released on a cell.
            gridView_Itens.OptionsBehavior.EditorShowMode = DevExpress.Utils.EditorShowMode.MouseUp;
            #endregion

            // Cleared first, so that if the parameter is missing or its movement type fails to
            // load, Salvar_Executar stops with a warning.
            myERP_REQ_CONS_SAIDA_MOTY_Valor = string.Empty;

            ConexaoSqlClient objConexao = null;

            try
            {
                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

                // Reads the parameter that names the movement type used for the stock issue.
                clsParametro objParametro_Tipo_Movimento = clsParametro.Pegar(objConexao, cntParametro_Saida);

                if (!string.IsNullOrWhiteSpace(objParametro_Tipo_Movimento.Valor))
                {
                    clsTipo_Movimento objTipo_Movimento = new clsTipo_Movimento(Util.Sessao.Sessao_Atual, objConexao);
                    objTipo_Movimento.Pkey = objParametro_Tipo_Movimento.Valor;

                    // The value, name and no-balance flag are kept only when the movement type
                    // loads, so the three fields stay consistent with each other.
                    if (objTipo_Movimento.Carregar())
                    {
                        myERP_REQ_CONS_SAIDA_MOTY_Valor = objParametro_Tipo_Movimento.Valor;
                        myTipo_Movimento_Nome = objTipo_Movimento.Nome.Trim();
                        // This flag lets Validar_Saldo_Disponivel skip the balance check entirely.
                        myPermitir_Movimentacao_Sem_Saldo = objTipo_Movimento.Permitir_Movimentacao_Sem_Saldo;
                    }
                }
            }
            catch (Exception ex)
            {
                Util.Erros.Processar_Erro(ex);
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                    objConexao.Fechar();
            }

            // Errors while reading the parameter are reported but do not stop the form from
            // opening.
            gridView_Itens.Focus();

            // Configuração iDFace EPI
            myEPI_Settings = Pegar_Configuracao_EPI();
            // The status panel is added only when an EPI host is configured, so
            // myLabelControl_EPI_Status stays null otherwise, and Verificar_Acesso_EPI_Async
            // checks for that.
            if (myEPI_Settings != null)
            {
                myLabelControl_EPI_Status = new DevExpress.XtraEditors.LabelControl();
                myLabelControl_EPI_Status.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
                myLabelControl_EPI_Status.Dock = System.Windows.Forms.DockStyle.Fill;
                myLabelControl_EPI_Status.Appearance.ForeColor = System.Drawing.Color.DarkSlateBlue;
                myLabelControl_EPI_Status.Text = "iDFace EPI: " + myEPI_Settings.Host + "   |   Apresente o rosto no dispositivo ao confirmar o consumo";

                // Docked to the bottom, so the grid, which fills the remaining space, sits above
                // it.
                DevExpress.XtraEditors.PanelControl objPanelControl_EPI = new DevExpress.XtraEditors.PanelControl();
                objPanelControl_EPI.Height = 28;
                objPanelControl_EPI.Dock = System.Windows.Forms.DockStyle.Bottom;
                objPanelControl_EPI.Padding = new System.Windows.Forms.Padding(8, 0, 0, 0);
                objPanelControl_EPI.Controls.Add(myLabelControl_EPI_Status);
                this.Controls.Add(objPanelControl_EPI);
            }
        }
        #endregion

        #region Salvar
        /// <summary>
        /// Executar a ação de salvar de forma assíncrona.
        /// </summary>
        private async void Salvar()
        {
            // This is async void, so this try/catch is the last place where save exceptions are
            // caught, including those rethrown after a rollback.
            try
            {
                await Salvar_Executar();
            }
            catch (Exception ex)
            {
                // Ends the busy state that Salvar_Executar may have started before the exception.
                Util.Trabalho.Descansar();
                Util.Erros.Processar_Erro(ex);
            }
        }

        /// <summary>
        /// Executar a ação de salvar.
        /// </summary>
        private async Task Salvar_Executar()
        {
            // Without the movement-type parameter no issue can be registered, so nothing is
            // validated or written.
            if (string.IsNullOrWhiteSpace(myERP_REQ_CONS_SAIDA_MOTY_Valor))
            {
                Util.Mensagem.Exibir_Aviso("O Tipo de Movimento para registro da saída não está configurado. (Parâmetro " + cntParametro_Saida + ")");
                return;
            }

            bool bRegistro_Valido = false;

            // Stops at the first row with Entregar above zero, which is enough to allow the save.
            for (int i = 0; i < gridView_Itens.DataRowCount; i++)
            {
                if (Convert.ToDecimal(gridView_Itens.GetRowCellValue(i, "Entregar")) > 0.000m)
                {
                    bRegistro_Valido = true;
                    break;
                }
            }

            if (!bRegistro_Valido)
            {
                Util.Mensagem.Exibir_Aviso("Ao menos um item deve ter quantidade a \"Entregar\" maior que zero.");
                return;
            }

            // The balance check runs before the confirmation question, so the user is not asked to
            // confirm an issue that would fail the stock check.
            if (!Validar_Saldo_Disponivel())
                return;

            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao("Confirma consumo das quantidades informadas?") == DialogResult.No)
                return;

            // Pegar configuração e confirmar modo de liberação (iDFace ou impressão manual)
            clsIDFace_Settings epiSettings = myEPI_Settings;
            // These defaults stay in place on the manual path, so the log then records empty or
            // zero iDFace event data.
            string sMatricula_EPI = string.Empty;
            string sNomeRequisitor_EPI = string.Empty;
            (int iEventoId, int iUsuarioId, string sUsuarioNome) epiEvento = (0, 0, string.Empty);
            bool bUsarIDFace = false;
            // Maps each requisition id to its requester. It stays empty when EPI is not
            // configured, and it is used both for the iDFace identity check and for the per-item
            // log.
            var dicRequisitantes = new System.Collections.Generic.Dictionary<string, clsFuncionario>(); // rqcsm_id -> requisitante
            if (epiSettings != null)
            {
                // Yes chooses face recognition, and No chooses the printed protocol for a manual
                // signature.
                bUsarIDFace = Util.Mensagem.Exibir_Pergunta_Sim_Nao(
                    "Confirmar consumo via reconhecimento facial (iDFace)?\n\n" +
                    "Escolha \"Não\" para imprimir o protocolo de entrega para assinatura manual.") == DialogResult.Yes;

                // Carregar requisitantes antes da transação (itens com quantidade a entregar)
                dicRequisitantes = Pegar_Requisitantes_Entrega();

                // Aguardar iDFace EPI somente quando selecionar "Sim"
                if (bUsarIDFace)
                {
                    // Facial confirmation proves one person, so if the rows to deliver belong to
                    // requesters with different IDs, the save stops. For example, two requisitions
                    // from two people give a count of 2.
                    var listIDs = dicRequisitantes.Values.Select(x => x.ID.Trim()).Distinct().ToList();
                    if (listIDs.Count > 1)
                    {
                        StringBuilder sbPessoas = new StringBuilder();
                        // Lists each distinct requester once, taking the first entry per trimmed
                        // ID, for the warning text.
                        foreach (clsFuncionario objPessoa in dicRequisitantes.Values.GroupBy(x => x.ID.Trim()).Select(g => g.First()))
                            sbPessoas.AppendLine(objPessoa.Nome.Trim());

                        Util.Mensagem.Exibir_Aviso(
                            string.Format(Mensagens_Telas.frmRequisicao_Consumo_Movimentar__IDFace_Varios_Requisitantes, listIDs.Count, sbPessoas.ToString().TrimEnd()));
                        return;
                    }

                    // With one requester left, any entry gives the same person. If the dictionary
                    // is empty, the null result leads to an empty registration number and the
                    // warning below.
                    clsFuncionario objRequisitante = dicRequisitantes.Values.FirstOrDefault();
                    sMatricula_EPI = objRequisitante?.Matricula ?? string.Empty;
                    sNomeRequisitor_EPI = objRequisitante?.Nome ?? string.Empty;

                    // Face matching compares against the registration number, so without one the
                    // device result could never be checked.
                    if (string.IsNullOrWhiteSpace(sMatricula_EPI))
                    {
                        string sMsgNome = string.IsNullOrWhiteSpace(sNomeRequisitor_EPI) ? string.Empty : " \"" + sNomeRequisitor_EPI + "\"";
                        Util.Mensagem.Exibir_Aviso("Matrícula do requisitor" + sMsgNome + " não encontrada. Verifique se está cadastrada no Atmos e no dispositivo iDFace EPI.");
                        return;
                    }

                    bool autorizado = false;
                    // Repeats the facial check until it succeeds. Each failure asks the user
                    // whether to retry, and No ends the save with nothing written.
                    while (!autorizado)
                    {
                        // Each attempt has its own 30-second limit inside
                        // Verificar_Acesso_EPI_Async.
                        var resultado = await Verificar_Acesso_EPI_Async(epiSettings, sMatricula_EPI);
                        autorizado = resultado.autorizado;
                        if (autorizado)
                            epiEvento = (resultado.iEventoId, resultado.iUsuarioId, resultado.sUsuarioNome);
                        else if (Util.Mensagem.Exibir_Pergunta_Sim_Nao("Usuário não reconhecido. Deseja tentar novamente?") == DialogResult.No)
                            return; // usuário desistiu
                    }
                }
            }

            // The busy state starts only after every dialog, and the facial wait has shown its own
            // busy state and ended it.
            Util.Trabalho.Iniciar(true);

            ConexaoSqlClient objConexao = null;
            // Assigned only inside the try, whose catch always rethrows, so the code after it runs
            // only with a valid batch number.
            int iLote_Baixa;

            try
            {
                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

                // The movement type is loaded again on the transaction's connection and passed to
                // every Registrar_Consumo call.
                clsTipo_Movimento objTipo_Movimento = new clsTipo_Movimento(Util.Sessao.Sessao_Atual, objConexao);
                objTipo_Movimento.Pkey = myERP_REQ_CONS_SAIDA_MOTY_Valor;
                objTipo_Movimento.Carregar();

                // One tag is shared by every item issued in this save, so Gerar_Lote_Baixa can
                // group them into a single batch.
                Guid guiTAG_Lote_Baixa = Guid.NewGuid();

                // The transaction opens only after all user interaction, so no transaction stays
                // open while a dialog or the face device waits.
                objConexao.Transacao_Begin();

                for (int i = 0; i < gridView_Itens.DataRowCount; i++)
                {
                    decimal dQuantidade = Convert.ToDecimal(gridView_Itens.GetRowCellValue(i, "Entregar"));

                    // Rows with zero to deliver are skipped. No movement or log is written for
                    // them.
                    if (dQuantidade > 0.000M)
                    {
                        string sRcsit_id = gridView_Itens.GetRowCellValue(i, "rcsit_id").ToString();

                        clsRequisicao_Consumo_Item objRequisicao_Consumo_Item = new clsRequisicao_Consumo_Item(Util.Sessao.Sessao_Atual, objConexao);
                        objRequisicao_Consumo_Item.ID = sRcsit_id;
                        // The item is loaded by its id on the transaction's connection before the
                        // consumption is registered.
                        objRequisicao_Consumo_Item.Carregar();

                        clsProduto objProduto_Movimentado = new clsProduto(Util.Sessao.Sessao_Atual, objConexao);
                        objProduto_Movimentado.Pkey = gridView_Itens.GetRowCellValue(i, "rcsit_prod_fkey").ToString();
                        // The product is loaded only when EPI logging is active, because only the
                        // log reads its Codigo and Descricao.
                        if (epiSettings != null) objProduto_Movimentado.Carregar();

                        objRequisicao_Consumo_Item.Registrar_Consumo(
                            objTipo_Movimento,
                            dQuantidade,
                            objProduto_Movimentado,
                            guiTAG_Lote_Baixa);

                        // Log EPI
                        if (epiSettings != null)
                        {
                            // The requisition id of the row links it to its requester in the
                            // dictionary filled before the transaction.
                            string sRqcsm_id = Convert.ToString(gridView_Itens.GetRowCellValue(i, "rqcsm_id"));

                            clsFuncionario objRequisitante_Item;
                            // TryGetValue leaves the requester null when the id is missing, and
                            // the null-conditional calls below then pass empty strings.
                            dicRequisitantes.TryGetValue(sRqcsm_id, out objRequisitante_Item);

                            // The log runs inside the same transaction, so a failure in logging
                            // rolls back the item issues too.
                            Gravar_Log_Acesso_EPI(objConexao, sRqcsm_id, sRcsit_id, dQuantidade,
                                objRequisitante_Item?.Matricula ?? string.Empty, objRequisitante_Item?.Nome ?? string.Empty,
                                epiEvento.iEventoId, epiEvento.iUsuarioId, epiEvento.sUsuarioNome, epiSettings.Host, bUsarIDFace, objProduto_Movimentado.Codigo, objProduto_Movimentado.Descricao);
                        }
                    }
                }

                // Turns the shared tag into a batch number inside the transaction, and that number
                // is used later to print the protocol.
                iLote_Baixa = clsRequisicao_Consumo.Gerar_Lote_Baixa(objConexao, guiTAG_Lote_Baixa);
                objConexao.Transacao_Commit(false);
            }
            catch (Exception)
            {
                // Any failure undoes every issue and log written so far. The rethrow sends the
                // error to Salvar, and the form stays open.
                if (objConexao != null) objConexao.Fechar_e_Rollback();
                throw;
            }

            try
            {
                // From here the save is already committed, so errors in the message or printing
                // are reported but do not undo the issue.
                Util.Trabalho.Descansar();
                Util.Mensagem.Exibir_Informacao("Baixas realizadas com sucesso.");

                // The printed protocol is the manual alternative to facial confirmation, so it is
                // printed only when iDFace was not used.
                if (!bUsarIDFace)
                    Imprimir_Protocolo_Entrega(objConexao, iLote_Baixa);
            }
            catch (Exception ex)
            {
                Util.Trabalho.Descansar();
                Util.Erros.Processar_Erro(ex);
            }
            finally
            {
                if (objConexao.Estado_Conexao == ConnectionState.Open)
                    objConexao.Fechar();
            }

            // The form closes with OK even if printing failed, because the stock issue has been
            // committed.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// Parâmetro. ERP_REQ_CONS_SAIDA_MOTY: Tipo de Movimento para registro da saída
        /// </summary>
        private string myERP_REQ_CONS_SAIDA_MOTY_Valor = string.Empty;
        /// <summary>
        /// Holds the trimmed movement-type name, used in the insufficient-balance warning.
        /// </summary>
        private string myTipo_Movimento_Nome = string.Empty;
        private bool myPermitir_Movimentacao_Sem_Saldo = false;

        /// <summary>
        /// Varre o grid antes de salvar e acumula as quantidades a entregar por
        /// Almoxarifado+Produto (cada item da requisição registra a baixa apontando para
        /// o almoxarifado de origem, mas o mesmo produto pode aparecer em várias
        /// requisições do mesmo almoxarifado). Compara o total agregado contra o saldo
        /// disponível atual do almoxarifado, respeitando o flag
        /// Permitir_Movimentacao_Sem_Saldo do tipo de movimento. Retorna true quando pode
        /// prosseguir; false (com aviso) quando ao menos uma baixa excederia o saldo e o
        /// tipo de movimento não permite isso.
        /// </summary>
        private bool Validar_Saldo_Disponivel()
        {
            // If the movement type allows issuing without stock, no totals are built and no
            // connection is opened.
            if (myPermitir_Movimentacao_Sem_Saldo)
                return true;

            Dictionary<string, decimal> dicTotal_por_almx_produto = new Dictionary<string, decimal>();
            Dictionary<string, string> dicProduto_desc_por_chave = new Dictionary<string, string>();

            for (int i = 0; i < gridView_Itens.DataRowCount; i++)
            {
                decimal dEntregar = Convert.ToDecimal(gridView_Itens.GetRowCellValue(i, "Entregar"));
                if (dEntregar <= 0.000m)
                    continue;

                // The storeroom key is upper-cased, so keys that differ only in case are added up
                // under one storeroom.
                string sAlmx = gridView_Itens.GetRowCellValue(i, "rcsit_almx_fkey").ToString().ToUpper();
                string sProd = gridView_Itens.GetRowCellValue(i, "rcsit_prod_fkey").ToString();
                // Combined key, for example storeroom "A1" and product "P9" give "A1|P9". Rows
                // with 3 and 2 to deliver then total 5 under that key.
                string sChave = sAlmx + "|" + sProd;

                if (dicTotal_por_almx_produto.ContainsKey(sChave))
                {
                    dicTotal_por_almx_produto[sChave] += dEntregar;
                }
                else
                {
                    dicTotal_por_almx_produto.Add(sChave, dEntregar);
                    // The display text is stored once per key, from the first row that has that
                    // storeroom and product.
                    dicProduto_desc_por_chave.Add(sChave,
                        gridView_Itens.GetRowCellValue(i, "Codigo").ToString().Trim() + " - " +
                        gridView_Itens.GetRowCellValue(i, "Descricao").ToString().Trim());
                }
            }

            StringBuilder sbInsuficiencias = new StringBuilder();
            ConexaoSqlClient objConexao = null;

            try
            {
                // Shows the busy state while one balance lookup runs for each storeroom and
                // product pair.
                Util.Trabalho.Iniciar(true);

                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

                foreach (KeyValuePair<string, decimal> kv in dicTotal_por_almx_produto)
                {
                    // Splits the combined key back into storeroom and product on the separator
                    // added when the key was built.
                    string[] aPartes = kv.Key.Split('|');

                    clsAlmoxarifado objAlmoxarifado = new clsAlmoxarifado(Util.Sessao.Sessao_Atual, objConexao);
                    objAlmoxarifado.Pkey = aPartes[0];

                    clsProduto objProduto = new clsProduto(Util.Sessao.Sessao_Atual);
                    objProduto.Pkey = aPartes[1];

                    // The balance is read at validation time, so it does not reflect the movements
                    // this save is about to write.
                    decimal dSaldo = objAlmoxarifado.Pegar_Saldo_Disponivel(objProduto);

                    // Only the total is compared. With 5 requested against a balance of 4, a line
                    // is added, while 4 against 4 passes.
                    if (kv.Value > dSaldo)
                    {
                        // The storeroom is loaded only when there is a shortage, because only the
                        // warning text needs its description.
                        objAlmoxarifado.Carregar();
                        // Quantities use up to four decimals with digit grouping, for example
                        // 1234.5 becomes 1,234.5 in a culture that groups with commas.
                        sbInsuficiencias.AppendLine(string.Format(Mensagens_Telas.frmRequisicao_Consumo_Movimentar__Linha_Saldo_Insuficiente, dicProduto_desc_por_chave[kv.Key], objAlmoxarifado.Descricao.Trim(), kv.Value.ToString("#,##0.####"), dSaldo.ToString("#,##0.####")));
                    }
                }
            }
            catch (Exception ex)
            {
                Util.Trabalho.Descansar();
                Util.Erros.Processar_Erro(ex);
                // A failure while checking balances blocks the save, because the shortage status
                // cannot be known.
                return false;
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                    objConexao.Fechar();

                Util.Trabalho.Descansar();
            }

            // All shortages are shown in one warning, one line per storeroom and product pair, and
            // the save is refused.
            if (sbInsuficiencias.Length > 0)
            {
                Util.Mensagem.Exibir_Aviso(
                    string.Format(Mensagens_Telas.frmRequisicao_Consumo_Movimentar__Saldo_Insuficiente, myTipo_Movimento_Nome, sbInsuficiencias.ToString().TrimEnd()));
                return false;
            }

            return true;
        }

        /// <summary>
        /// Leitura da configuração do EPI a partir do parâmetro ERP_CONTROLID_HOST.
        /// Formato esperado: "EPI_192.168.x.x; TOTEM_192.168.x.y"
        /// Retorna null quando o prefixo EPI não está na lista.
        /// </summary>
        private clsIDFace_Settings Pegar_Configuracao_EPI()
        {
            ConexaoSqlClient objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
            try
            {
                clsParametro objParametro = clsParametro.Pegar(objConexao, "ERP_CONTROLID_HOST");
                // An empty parameter turns the EPI feature off, and the form then works without
                // the status panel or facial choice.
                if (string.IsNullOrWhiteSpace(objParametro.Valor)) return null;

                // procurar item com prefixo "EPI_"
                string sHostEpi = null;
                // Entries are separated by semicolons, and the first one that starts with EPI_ in
                // any letter case is used.
                foreach (string sItem in objParametro.Valor.Split(';'))
                {
                    string sTrimmed = sItem.Trim();
                    if (sTrimmed.StartsWith("EPI_", StringComparison.OrdinalIgnoreCase))
                    {
                        // Removes the four-character prefix, so "EPI_hostA" gives "hostA".
                        sHostEpi = sTrimmed.Substring(4).Trim();
                        break;
                    }
                }

                // A prefix with nothing after it also turns EPI off.
                if (string.IsNullOrWhiteSpace(sHostEpi)) return null;

                string sPortParam = clsParametro.Pegar(objConexao, "ERP_CONTROLID_PORT").Valor;
                // A missing or non-numeric port falls back to 80.
                int iPort = int.TryParse(sPortParam, out int iP) ? iP : 80;

                string sUser = clsParametro.Pegar(objConexao, "ERP_CONTROLID_USER").Valor;
                string sPass = clsParametro.Pegar(objConexao, "ERP_CONTROLID_PASS").Valor;

                // A settings object is returned only when a host was found, so a non-null result
                // means EPI is enabled.
                return new clsIDFace_Settings
                {
                    Host = sHostEpi,
                    Port = iPort,
                    Username = sUser,
                    Password = sPass
                };
            }
            finally { objConexao.Fechar(); }
        }

        /// <summary>Carrega o requisitante de cada requisição com quantidade a entregar (rqcsm_id -> requisitante).</summary>
        private Dictionary<string, clsFuncionario> Pegar_Requisitantes_Entrega()
        {
            // The dictionary is keyed by requisition id, so each requisition is loaded once no
            // matter how many of its items are delivered.
            var dicRequisitantes = new Dictionary<string, clsFuncionario>();
            ConexaoSqlClient objConexao = null;
            try
            {
                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                for (int i = 0; i < gridView_Itens.DataRowCount; i++)
                {
                    decimal dQtd = Convert.ToDecimal(gridView_Itens.GetRowCellValue(i, "Entregar"));
                    // Only rows that will be delivered count, so requesters of untouched
                    // requisitions do not affect the one-person check.
                    if (dQtd <= 0.000M) continue;

                    string sRqcsm_id = Convert.ToString(gridView_Itens.GetRowCellValue(i, "rqcsm_id"));
                    // Blank ids and ids already loaded are skipped.
                    if (string.IsNullOrWhiteSpace(sRqcsm_id) || dicRequisitantes.ContainsKey(sRqcsm_id)) continue;

                    clsRequisicao_Consumo objRequisicao = new clsRequisicao_Consumo(Util.Sessao.Sessao_Atual, objConexao);
                    objRequisicao.ID = sRqcsm_id;
                    // Requisitions that fail to load or have no requester are left out, which can
                    // leave the dictionary empty.
                    if (objRequisicao.Carregar() && objRequisicao.Requisitante != null)
                        dicRequisitantes.Add(sRqcsm_id, objRequisicao.Requisitante);
                }
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                    objConexao.Fechar();
            }
            return dicRequisitantes;
        }
        #endregion

        #region iDFace EPI
        /// <summary>
        /// Registra o evento de consumo do item, liberado pelo reconhecimento facial
        /// ou por assinatura manual do protocolo.
        /// </summary>
        private void Gravar_Log_Acesso_EPI(ConexaoSqlClient objConexao, string sRqcsm_id, string sRcsit_id, decimal dQtd, string sMatricula, string sNome, int iEventoId, int iUsuarioId, string sUsuarioNome, string sHost, bool bUsarIDFace, string sProdutoCodigo, string sProdutoDescricao)
        {
            try
            {
                // The event is tied to the requisition as its document and to the item as its key.
                clsCALTARIX_Evento_Params_Full objParams = new clsCALTARIX_Evento_Params_Full();
                objParams.Documento = sRqcsm_id;
                objParams.Info_Chave = sRcsit_id;
                objParams.Fonte = "frmRequisicao_Consumo_Movimentar.Salvar()";

                // The requester text notes when the registration number is missing instead of
                // leaving it blank.
                string sRequisitor = string.IsNullOrWhiteSpace(sMatricula)
                    ? "Requisitor: " + sNome + " (Matrícula não encontrada)"
                    : "Requisitor: " + sNome + " (Matrícula: " + sMatricula + ")";

                // The facial path records the device event and the recognized user, while the
                // manual path states that no facial check took place. Both name the configured
                // device host.
                objParams.Info_Observacoes = bUsarIDFace
                    ? $"Produto: {sProdutoCodigo} - {sProdutoDescricao} | Qtd: {dQtd} | {sRequisitor} | " +
                      $"IDFace Evento: {iEventoId} | Usuário: {sUsuarioNome} (ID: {iUsuarioId}) | " +
                      "Dispositivo: " + sHost
                    : $"Produto: {sProdutoCodigo} - {sProdutoDescricao} | Qtd: {dQtd} | {sRequisitor} | " +
                      "Impressão local (assinatura manual) — não passou pelo reconhecimento facial iDFace. Dispositivo configurado: " + sHost;

                // The event type differs by path, so facial and manual releases can be told apart.
                clsCALTARIX_Evento.Registrar_Evento(
                    Util.Sessao.Sessao_Atual,
                    objConexao,
                    bUsarIDFace ? eEventos.IDFace_EPI_Consumo_Liberado : eEventos.IDFace_EPI_Consumo_Assinatura_Manual,
                    objParams);
            }
            catch { throw; }
        }

        /// <summary>
        /// Conecta ao dispositivo, aguarda o reconhecimento facial e
        /// verifica se o usuário reconhecido corresponde ao requisitor da solicitação.
        /// Retorna autorizado = true somente quando os dados coincidem, junto com o evento correspondente.
        /// </summary>
        private async Task<(bool autorizado, int iEventoId, int iUsuarioId, string sUsuarioNome)> Verificar_Acesso_EPI_Async(
            clsIDFace_Settings settings, string sMatricula_Requisitor)
        {
            // Every failure path returns this tuple, so callers only need to check the first
            // element.
            var vazio = (false, 0, 0, string.Empty);
            // Saved so that finally can put the status text back after the wait.
            string sTextoOriginal = myLabelControl_EPI_Status?.Text;

            try
            {
                // labelcontrol fica com cor de alerta durante o processo
                if (myLabelControl_EPI_Status != null)
                {
                    myLabelControl_EPI_Status.Text = $"iDFace EPI: {settings.Host}   |   Aguardando reconhecimento facial...";
                    myLabelControl_EPI_Status.Appearance.ForeColor = System.Drawing.Color.DarkOrange;
                }

                // The busy state stays on for the whole device exchange and ends in finally.
                Util.Trabalho.Iniciar("iDFace EPI: " + settings.Host + " — Aguardando reconhecimento facial...", true);

                // One 30-second limit covers login, the user list and polling together. When it
                // expires, Task.Delay or the service calls throw OperationCanceledException, which
                // is caught below and returns the failure tuple.
                using (var cts = new System.Threading.CancellationTokenSource(TimeSpan.FromSeconds(30)))
                using (var service = new clsIDFace_Service(settings))
                {
                    // A failed login warns the user and returns the failure tuple.
                    if (!await service.LoginAsync(cts.Token))
                    {
                        Util.Mensagem.Exibir_Aviso("Não foi possível conectar ao dispositivo de reconhecimento facial EPI.");
                        return vazio;
                    }

                    // Carregar usuários do dispositivo antes do polling
                    var users = await service.GetUsersAsync(cts.Token);

                    // Limpa buffer antigo consumindo tudo de uma vez
                    await service.PollAccessLogsAsync(cts.Token);

                    // Polling até o primeiro evento de acesso
                    while (!cts.Token.IsCancellationRequested)
                    {
                        // Checks the device every two seconds, so the 30-second limit allows about
                        // 15 polls.
                        await System.Threading.Tasks.Task.Delay(2000, cts.Token);

                        // Each poll returns only new events, because the first call already
                        // emptied the backlog, so an older recognition cannot authorize this save.
                        var events = await service.PollAccessLogsAsync(cts.Token);
                        foreach (var ev in events)
                        {
                            // Acesso negado: não autorizado
                            if (!ev.IsGranted) return vazio;
                            // Device events hold only a user id, so the list loaded earlier
                            // supplies the name and registration number.
                            var user = users.FirstOrDefault(u => u.Id == ev.UserId);
                            if (user == null)
                            {
                                Util.Mensagem.Exibir_Aviso($"Usuário reconhecido pelo dispositivo (ID: {ev.UserId}), mas não encontrado no cadastro do iDFace EPI.\nVerifique se o usuário está cadastrado no dispositivo.");
                                return vazio;
                            }

                            // Comparar matrícula
                            if (string.IsNullOrWhiteSpace(user.Registration))
                            {
                                Util.Mensagem.Exibir_Aviso("Usuário \"" + user.Name + "\" reconhecido pelo dispositivo, mas sem matrícula cadastrada no iDFace EPI.\nCadastre a matrícula no dispositivo para liberar o consumo.");
                                return vazio;
                            }

                            // Both values are trimmed, so extra spaces do not cause a mismatch.
                            if (user.Registration.Trim() != sMatricula_Requisitor.Trim())
                            {
                                Util.Mensagem.Exibir_Aviso("Usuário \"" + user.Name + "\" (matrícula " + user.Registration + ") reconhecido pelo dispositivo, mas não corresponde ao requisitor da solicitação (matrícula " + sMatricula_Requisitor + ").");
                                return vazio;
                            }

                            // Todas as condições satisfeitas: autorizado
                            return (true, ev.Id, ev.UserId, user.Name ?? string.Empty);
                        }
                    }

                    // Reached only if the loop ends without any event.
                    return vazio; // timeout
                }
            }
            catch (OperationCanceledException) { return vazio; }
            catch (Exception ex)
            {
                // Any other error is reported and treated as not authorized, and the caller then
                // offers a retry.
                Util.Erros.Processar_Erro(ex);
                return vazio;
            }
            finally
            {
                // Runs on every exit path, including success, timeout and errors.
                Util.Trabalho.Descansar();
                if (myLabelControl_EPI_Status != null)
                {
                    myLabelControl_EPI_Status.Text = sTextoOriginal;
                    myLabelControl_EPI_Status.Appearance.ForeColor = System.Drawing.Color.DarkSlateBlue;
                }
            }
        }

        /// <summary>
        /// Imprimir o protocolo de entrega de cada requisição do lote de baixa
        /// </summary>
        private void Imprimir_Protocolo_Entrega(ConexaoSqlClient objConexao, int iLote_Baixa)
        {
            // Starts a busy state that each report iteration ends after rendering.
            Util.Trabalho.Iniciar(true);

            Stored_Procedure objStored_Procedure = new Stored_Procedure("sp_EVRANO_frmRequisicao_Consumo_Movimentar_Imprimir_Protocolo_Entrega");
            objStored_Procedure.Adicionar_Parametro("@rcitm_lote_baixa", SqlDbType.Int, iLote_Baixa, false);

            // Runs on the connection used by the committed transaction, so the new batch is
            // visible to the procedure.
            objConexao.Carregar_Stored_Procedure(objStored_Procedure);

            // Each returned row leads to one report, filtered to a single requisition and this
            // batch.
            foreach (DataRow drRequisitante in objStored_Procedure.Retorno_DataSet.Tables[0].Rows)
            {
                CALTARIXCrystalReports objCALTARIXCrystalReports = new CALTARIXCrystalReports();
                // Doubled braces give literal braces, so requisition 12 with batch 57 gives
                // {Requisicao_Consumo.rqcsm_id}=12 and
                // {Requisicao_Consumo_Item_Movimento.rcitm_lote_baixa}=57.
                objCALTARIXCrystalReports.CALTARIX_SelectionFormula = string.Format("{{Requisicao_Consumo.rqcsm_id}}={0} and {{Requisicao_Consumo_Item_Movimento.rcitm_lote_baixa}}={1}", drRequisitante["rcsit_rqcsm_id"], iLote_Baixa);

                // Rendering returns its exception instead of throwing it, so one failed report
                // does not stop the others.
                Exception ex = objCALTARIXCrystalReports.CALTARIX_Renderizar_e_Exibir("Requisicao_Consumo_Movimentacao.rpt");

                Util.Trabalho.Descansar();

                if (ex != null)
                {
                    Util.Erros.Processar_Erro(ex);
                }
            }
        }
        #endregion
        #endregion
    }
}
