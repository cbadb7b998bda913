/*
 * Shows the consumption-requisition items selected under a tag, lets the user type a quantity to
 * deliver for each row, and posts those deliveries in one database transaction. The constructor
 * wires the grid events. Inicializar_Componentes loads the exit movement type from a system
 * parameter and, when iDFace is configured, adds a status panel. The grid is filled from a stored
 * procedure when the form is shown. Salvar runs Salvar_Executar, which checks the setup, the
 * quantities and the stock balance, asks for confirmation and can run facial recognition. It then
 * registers each row, groups the rows into a batch, commits and closes the form with OK.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using CALTARIX;
using BriveVan.Componentes.Extensoes;
using BriveVan.Funcoes;
using BriveVan.Idiomas;
using BriveVan.Objetos;

namespace BriveVan.Estoque.Requisicao_Consumo
{
    public partial class frmRequisicao_Consumo_Movimentar : XtraForm
    {
        #region Construtores
        /// <summary>
        /// InitializeComponent must run first, because Inicializar_Componentes configures
        /// gridView_Itens and adds controls to the form.
        /// </summary>
        public frmRequisicao_Consumo_Movimentar()
        {
            InitializeComponent();
            Inicializar_Componentes();

            // The grid is loaded on Shown rather than here, so a Tag_Selecao set after
            // construction is the one sent to the stored procedure.
            Shown += (s, e) => Atualizar_Grid();
            gridView_Itens.ShowingEditor += GridView_Itens_ShowingEditor;
            gridView_Itens.ValidatingEditor += GridView_Itens_ValidatingEditor;
            simpleButton_Todos.Click += (s, e) =>
                                        {
                                            for (var i = 0; i <= gridView_Itens.DataRowCount - 1; i++)
                                            {
                                                var aProduto_Quantidade_Aprovada =
                                                    Convert.ToDecimal(gridView_Itens.GetRowCellValue(i, "rcsit_quantidade_aprovada"));
                                                gridView_Itens.SetRowCellValue(i, "Entregar", aProduto_Quantidade_Aprovada);
                                            }
                                        };
        }
        #endregion

        #region Atributo de Configuração
        /// <summary>
        /// Key of the system parameter whose value is the primary key of the movement type used to
        /// record the exit.
        /// </summary>
        private const string cntParametro_Saida = "ERP_REQ_CONS_SAIDA_MOTY";
        /// <summary>
        /// Set only when the parameter has a value and that movement type loads; while it stays
        /// empty, Salvar_Executar refuses to save.
        /// </summary>
        private string myERP_REQ_CONS_SAIDA_MOTY_Valor = string.Empty;
        private string myTipo_Movimento_Nome = string.Empty;
        /// <summary>
        /// Copied from the loaded movement type and passed on to the stock-balance check.
        /// </summary>
        private bool myPermitir_Movimentacao_Sem_Saldo = false;
        #endregion

        #region Atributo de Dados
        /// <summary>
        /// Starts as a random GUID, so a caller that never sets Tag_Selecao queries with a tag no
        /// one chose.
        /// </summary>
        private Guid myTag_Selecao = Guid.NewGuid();
        #endregion

        #region Atributo de EPI (iDFace)
        /// <summary>
        /// Null when no EPI configuration is returned; every iDFace step in Salvar_Executar checks
        /// this through its local copy.
        /// </summary>
        private clsIDFace_Settings myEPI_Settings = null;
        private DevExpress.XtraEditors.LabelControl myLabelControl_EPI_Status;
        #endregion

        #region Propriedades
        /// <summary>
        /// Write-only: callers only supply the tag that Atualizar_Grid filters by.
        /// </summary>
        public Guid Tag_Selecao
        {
            set => myTag_Selecao = value;
        }
        #endregion

        #region Remover
        /// <summary>
        /// Checks only edits to the "Entregar" column. The value must be non-null, numeric, zero or
        /// more, and not above the row's approved quantity. Example: with 5 approved, typing 6 is
        /// rejected, while 5 or 0 is accepted.
        /// </summary>
        private void GridView_Itens_ValidatingEditor(object sender, DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs e)
        {
            var aView = (GridView)sender;

            if (aView.FocusedColumn.FieldName == "Entregar")
            {
                // The null test comes first so ToString cannot fail, and Eh_Numero comes before
                // Convert.ToDecimal so text that is not a number is rejected with a message
                // instead of throwing.
                if (e.Value == null || CALTARIX.Funcoes.Numeros.Eh_Numero(e.Value.ToString()) == false || Convert.ToDecimal(e.Value) < 0)
                {
                    e.ErrorText = CALTARIX.Resources.Idiomas.Compartilhado.RES_LBL_00027;
                    e.Valid = false;
                    return;
                }

                // The limit is read from the focused row, which is the row whose editor is being
                // validated.
                var aAprovada = Convert.ToDecimal(aView.GetRowCellValue(aView.FocusedRowHandle, "rcsit_quantidade_aprovada"));
                
                if (Convert.ToDecimal(e.Value) > aAprovada)
                {
                    e.ErrorText = "A quantidade entregue não pode ser superior à quantidade aprovada.";
                    e.Valid = false;
                    return;
                }
            }
        }

        /// <summary>
        /// Cancels the editor for every column except "Entregar", so that column is the only one
        /// the user can change.
        /// </summary>
        private void GridView_Itens_ShowingEditor(object sender, CancelEventArgs e)
        {
            var aView = (GridView)sender;
            e.Cancel = !(aView.FocusedColumn.FieldName == "Entregar");
        }

        /// <summary>
        /// Runs the stored procedure with myTag_Selecao and binds its first table to the grid. It
        /// then passes the Filial and Almoxarifado columns to Resumir_Colunas_Unicas with the
        /// summary label and fits the column widths. Errors go to Processar_Erro, and the
        /// connection is closed only if it is open.
        /// </summary>
        private void Atualizar_Grid()
        {
            ConexaoSqlClient aConexao = null;
            try
            {
                aConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

                Stored_Procedure aSP = new Stored_Procedure("sp_EVRANO_frmRequisicao_Consumo_Movimentar_Atualizar_Grid");
                aSP.Adicionar_Parametro("@rqcsm_tag", SqlDbType.UniqueIdentifier, myTag_Selecao, false);
                aConexao.Carregar_Stored_Procedure(aSP, ConexaoSqlClient.eTipo_Retorno_SP.RETORNA_DATASET);
                gridControl_Itens.DataSource = aSP.Retorno_DataSet.Tables[0];
                clsRequisicao_Consumo_Tela.Resumir_Colunas_Unicas(gridView_Itens, labelControl_Resumo, new[] { gridColumn_Filial, gridColumn_Almoxarifado });
                gridView_Itens.BestFitColumns();
            }
            catch (Exception ex)
            {
                Util.Erros.Processar_Erro(ex);
            }
            finally
            {
                if (aConexao != null && aConexao.Estado_Conexao == ConnectionState.Open)
                    aConexao.Fechar();
            }
        }
        #endregion

        #region Inicializar Componentes
        /// <summary>
        /// Binds the save button to Salvar, applies the grid look and sets the editor to open on
        /// mouse-up. It then loads the exit movement type and, when EPI settings exist, adds the
        /// iDFace status panel.
        /// </summary>
        private void Inicializar_Componentes()
        {
            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(ExtXtraForm.eTP_Conf.Salvar, Salvar, false);

            ExtGridView.GridView_Atributos aOpcoes_GridView = new ExtGridView.GridView_Atributos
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
            gridView_Itens.CALTARIX_Ajustar_UI(aOpcoes_GridView);
            gridView_Itens.OptionsBehavior.EditorShowMode = DevExpress.Utils.EditorShowMode.MouseUp;

            // Cleared before the lookup, so any failure below leaves saving blocked rather than
            // using an earlier value.
            myERP_REQ_CONS_SAIDA_MOTY_Valor = string.Empty;
            ConexaoSqlClient aConexao = null;
            try
            {
                aConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

                var aConfiguracao = clsParametro.Pegar(aConexao, cntParametro_Saida);
                // All three configuration fields change only when the parameter has a value and
                // Carregar returns true for that movement type.
                if (string.IsNullOrWhiteSpace(aConfiguracao.Valor) == false)
                {
                    var aMovimento = new clsTipo_Movimento(Util.Sessao.Sessao_Atual, aConexao) { Pkey = aConfiguracao.Valor };
                    if (aMovimento.Carregar())
                    {
                        myERP_REQ_CONS_SAIDA_MOTY_Valor = aConfiguracao.Valor;
                        myTipo_Movimento_Nome = aMovimento.Nome.Trim();
                        myPermitir_Movimentacao_Sem_Saldo = aMovimento.Permitir_Movimentacao_Sem_Saldo;
                    }
                }
            }
            catch (Exception ex)
            {
                Util.Erros.Processar_Erro(ex);
            }
            finally
            {
                if (aConexao != null && aConexao.Estado_Conexao == ConnectionState.Open)
                    aConexao.Fechar();
            }

            gridView_Itens.Focus();

            // ------------------------------------------
            // IDFACE
            // ------------------------------------------
            myEPI_Settings = clsRequisicao_Consumo_Entrega.Pegar_Configuracao_EPI();
            // The panel is docked at the bottom, and its label is the one later passed to
            // Reconhecer_Requisitante_Async, which receives it for status display.
            if (myEPI_Settings != null)
            {
                myLabelControl_EPI_Status = new DevExpress.XtraEditors.LabelControl();
                myLabelControl_EPI_Status.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
                myLabelControl_EPI_Status.Dock = DockStyle.Fill;
                myLabelControl_EPI_Status.Appearance.ForeColor = System.Drawing.Color.DarkSlateBlue;
                myLabelControl_EPI_Status.Text = "iDFace EPI: " + myEPI_Settings.Host + "   |   Apresente o rosto no dispositivo ao confirmar o consumo";

                var aPanel_EPI = new DevExpress.XtraEditors.PanelControl();
                aPanel_EPI.Height = 28;
                aPanel_EPI.Dock = DockStyle.Bottom;
                aPanel_EPI.Padding = new Padding(8, 0, 0, 0);
                aPanel_EPI.Controls.Add(myLabelControl_EPI_Status);
                this.Controls.Add(aPanel_EPI);
            }
        }
        #endregion

        #region Eventos de Tela
        /// <summary>
        /// This is async void because it is called as the save-button callback. Any exception from
        /// Salvar_Executar, including one rethrown after a rollback, ends here. Descansar is called
        /// before the error is shown, pairing with the Util.Trabalho.Iniciar call in
        /// Salvar_Executar.
        /// </summary>
        private async void Salvar()
        {
            try
            {
                await Salvar_Executar();
            }
            catch (Exception ex)
            {
                Util.Trabalho.Descansar();
                Util.Erros.Processar_Erro(ex);
            }
        }
        #endregion

        #region Métodos Privados
        /// <summary>
        /// The order matters. Checks and confirmation come first, then optional face recognition,
        /// then every database write inside one transaction, then the toast and optional printing.
        /// Each early return leaves the form open with nothing saved.
        /// </summary>
        private async Task Salvar_Executar()
        {
            // ------------------------------------------
            // VALIDAÇÕES
            // ------------------------------------------
            if (string.IsNullOrWhiteSpace(myERP_REQ_CONS_SAIDA_MOTY_Valor))
            {
                Util.Mensagem.Exibir_Aviso("O Tipo de Movimento para registro da saída não está configurado. (Parâmetro ERP_REQ_CONS_SAIDA_MOTY)");
                return;
            }

            // At least one row must have "Entregar" above zero; the loop stops at the first such
            // row.
            var bTem_Quantidade = false;
            for (int i = 0; i < gridView_Itens.DataRowCount; i++)
            {
                var aQuantidade = Convert.ToDecimal(gridView_Itens.GetRowCellValue(i, "Entregar"));
                if (aQuantidade > 0)
                {
                    bTem_Quantidade = true;
                    break;
                }
            }

            if (bTem_Quantidade == false)
            {
                Util.Mensagem.Exibir_Aviso("Ao menos um item deve ter quantidade a \"Entregar\" maior que zero.");
                return;
            }

            // ------------------------------------------
            // VALIDAÇÕES DE SALDO DIPONÍVEL
            // ------------------------------------------
            if (Validar_Saldo_Disponivel() == false) return;

            // Answering No returns before any recognition or database write.
            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao("Confirma consumo das quantidades informadas?") == DialogResult.No) return;

            // ------------------------------------------
            // IDFACE — pré-coleta sequencial ANTES da transação
            // ------------------------------------------
            var aEPI_Settings = myEPI_Settings;
            // These defaults are what Gravar_Log_Acesso_EPI records when the user declines facial
            // recognition.
            var aEPI_Log_ID_Dispositivo = 0;
            var aEPI_Log_Time       = 0;
            var aEPI_Log_UUID       = string.Empty;
            var aUsarIDFace = false;
            var dicRequisitantes = new Dictionary<string, clsFuncionario>();

            if (aEPI_Settings != null)
            {
                // Yes means facial recognition, and No means a printed delivery protocol after the
                // save; the same flag chooses printing later on.
                var aResUsarIDFace = Util.Mensagem.Exibir_Pergunta_Sim_Nao("Confirmar consumo via reconhecimento facial (iDFace)?\n\nEscolha \"Não\" para imprimir o protocolo de entrega para assinatura manual.");
                aUsarIDFace = aResUsarIDFace == DialogResult.Yes;

                // Requesters are loaded whenever EPI is configured, even without facial
                // recognition, because each log row records the requester's ID and name.
                dicRequisitantes = Pegar_Requisitantes_Entrega();

                if (aUsarIDFace)
                {
                    // One recognition covers the whole save, so rows must share a single
                    // requester. Example: two requisitions from the same employee give one
                    // distinct ID and the save goes on, while two different employees stop it with
                    // a message naming each one.
                    var aRequisitanteUnico = dicRequisitantes.Values.Select(x => x.ID.Trim()).Distinct().ToList();
                    if (aRequisitanteUnico.Count > 1)
                    {
                        var aSB     = new System.Text.StringBuilder();
                        foreach (var f in dicRequisitantes.Values.GroupBy(x => x.ID.Trim()).Select(g => g.First()))
                            aSB.AppendLine(f.Nome.Trim());
                        Util.Mensagem.Exibir_Aviso(string.Format(BriveVan.Idiomas.Mensagens_Telas.frmRequisicao_Consumo_Movimentar__IDFace_Varios_Requisitantes, aRequisitanteUnico.Count, aSB.ToString().TrimEnd()));
                        return;
                    }

                    var aRequisitante = dicRequisitantes.Values.FirstOrDefault();
                    // Recognition runs before the transaction begins, so no transaction is open
                    // while waiting for the device.
                    var (aOk, aDevId, aTimestamp, aUuid) = await clsRequisicao_Consumo_Entrega.Reconhecer_Requisitante_Async(aEPI_Settings, aRequisitante, myLabelControl_EPI_Status);
                    // A failed or cancelled recognition ends the save before any database write.
                    if (aOk == false) return;

                    aEPI_Log_ID_Dispositivo = aDevId;
                    aEPI_Log_Time       = aTimestamp;
                    aEPI_Log_UUID       = aUuid;
                }
            }

            // ------------------------------------------
            // EXECUÇÃO DOS REGISTROS E BAIXAS
            // ------------------------------------------
            Util.Trabalho.Iniciar(true);
            ConexaoSqlClient aConexao = null;
            // This is assigned only inside the try, and any failure there rethrows, so it is
            // always set when used for printing.
            int aLote_ID;
            try
            {
                aConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

                // Carrega o movimento
                clsTipo_Movimento aTipo_Movimento = new clsTipo_Movimento(Util.Sessao.Sessao_Atual, aConexao);
                aTipo_Movimento.Pkey = myERP_REQ_CONS_SAIDA_MOTY_Valor;
                aTipo_Movimento.Carregar();

                // Cria GUID comum para todas as baixas desta tela
                Guid aTag_Baixa_Geral = Guid.NewGuid();

                // From here until the commit, any exception rolls back all rows and the batch,
                // then is rethrown to Salvar.
                aConexao.Transacao_Begin();

                // Itera sobre as linhas do grid para registrar consumo e gerar rastreabilidade
                for (int i = 0; i < gridView_Itens.DataRowCount; i++)
                {
                    var aQuantidade = Convert.ToDecimal(gridView_Itens.GetRowCellValue(i, "Entregar"));
                    // Rows with zero deliver nothing and create no movement or log.
                    if (aQuantidade <= 0) continue;

                    // Carregar requisicao_consumo_item via objeto de domínio
                    var aItem_ID = gridView_Itens.GetRowCellValue(i, "rcsit_id").ToString();
                    var aRequisicao_Item = new clsRequisicao_Consumo_Item(Util.Sessao.Sessao_Atual, aConexao) { ID = aItem_ID };
                    aRequisicao_Item.Carregar();

                    // Carregar produto correspondente (necessário para o log de acesso EPI)
                    var aProduto = new clsProduto(Util.Sessao.Sessao_Atual, aConexao);
                    aProduto.Pkey = gridView_Itens.GetRowCellValue(i, "rcsit_prod_fkey").ToString();
                    // The product is fully loaded only when EPI is configured; otherwise only its
                    // Pkey is set before it is passed to Registrar_Consumo.
                    if (aEPI_Settings != null)
                        aProduto.Carregar();

                    // Regista Consumo, Movimentação de Estoque e Rastreabilidade via classe de negócio
                    aRequisicao_Item.Registrar_Consumo(aTipo_Movimento, aQuantidade, aProduto, aTag_Baixa_Geral);

                    // Registra log de acesso ao dispositivo EPI
                    if (aEPI_Settings != null)
                    {
                        var aRequisicao_ID   = Convert.ToString(gridView_Itens.GetRowCellValue(i, "rqcsm_id"));
                        // Requesters are looked up by requisition ID. If the ID is missing from
                        // the map, the log gets an empty ID and name instead of failing.
                        dicRequisitantes.TryGetValue(aRequisicao_ID, out var aRequisitante);
                        var aFuncionario_ID = aRequisitante?.Matricula ?? string.Empty;
                        var aFuncionario_Nome = aRequisitante?.Nome ?? string.Empty;

                        clsRequisicao_Consumo_Entrega.Gravar_Log_Acesso_EPI
                            (aConexao,
                             "frmRequisicao_Consumo_Movimentar.Salvar()",
                             aRequisicao_ID,
                             aItem_ID,
                             aQuantidade,
                             aFuncionario_ID,
                             aFuncionario_Nome,
                             aEPI_Log_ID_Dispositivo,
                             aEPI_Log_Time,
                             aEPI_Log_UUID,
                             aEPI_Settings.Host,
                             aUsarIDFace,
                             aProduto.Codigo,
                             aProduto.Descricao);
                    }
                }

                // Agrupar baixas por GUID → Uma entrada em requisicao_consumo_baixa por cada tag
                aLote_ID = clsRequisicao_Consumo.Gerar_Lote_Baixa(aConexao, aTag_Baixa_Geral);

                // The commit makes all row movements, logs and the batch permanent together.
                aConexao.Transacao_Commit(false);
            }
            catch (Exception)
            {
                // The connection is rolled back and closed, and the exception goes up to Salvar.
                if (aConexao != null) aConexao.Fechar_e_Rollback();
                throw;
            }

            // ------------------------------------------
            // TOAST INFORMATIVO APÓS SUCESSO
            // ------------------------------------------
            try
            {
                // The data is already committed at this point, so errors in the toast or printing
                // are shown and not rethrown, and the form still closes with OK.
                Util.Trabalho.Descansar();
                this.CALTARIX_Exibir_Toast("Baixas realizadas com sucesso.", 2);

                // Impressão do protocolo de entrega para assinatura manual (caso não use IDFace)
                if (!aUsarIDFace)
                {
                    // The protocol is printed by batch ID, which covers every row saved in this
                    // run.
                    clsRequisicao_Consumo_Entrega.Imprimir_Protocolo_Entrega(aConexao, aLote_ID);
                }
            }
            catch (Exception exUI)
            {
                Util.Trabalho.Descansar();
                Util.Erros.Processar_Erro(exUI);
            }
            finally
            {
                // aConexao is not null here, because it was created before the commit succeeded.
                if (aConexao.Estado_Conexao == ConnectionState.Open)
                    aConexao.Fechar();
            }

            // Setting DialogResult to OK tells the caller that the deliveries were saved.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// Builds one balance line per data row, including zero-quantity rows, with a label of
        /// product code and description. It then lets Validar_Saldo_Disponivel decide, using the
        /// movement type's rule on negative stock and its name.
        /// </summary>
        private bool Validar_Saldo_Disponivel()
        {
            // Montar lista de validação de saldo
            var aLinhas = new List<clsRequisicao_Consumo_Entrega.Linha_Saldo>();
            for (var i = 0; i <= gridView_Itens.DataRowCount - 1; i++)
            {
                aLinhas.Add(new clsRequisicao_Consumo_Entrega.Linha_Saldo
                {
                    Almoxarifado_Pkey = gridView_Itens.GetRowCellValue(i, "rcsit_almx_fkey").ToString(),
                    Produto_Pkey      = gridView_Itens.GetRowCellValue(i, "rcsit_prod_fkey").ToString(),
                    Produto           = gridView_Itens.GetRowCellValue(i, "Codigo").ToString().Trim() + " - " +
                                        gridView_Itens.GetRowCellValue(i, "Descricao").ToString().Trim(),
                    Quantidade        = Convert.ToDecimal(gridView_Itens.GetRowCellValue(i, "Entregar"))
                });
            }
            return clsRequisicao_Consumo_Entrega.Validar_Saldo_Disponivel(aLinhas, myPermitir_Movimentacao_Sem_Saldo, myTipo_Movimento_Nome);
        }

        /// <summary>
        /// Maps each requisition ID to its requester, counting only rows with a quantity above zero
        /// and each requisition once. Blank IDs, requisitions that fail to load and those with no
        /// requester are skipped. It has its own connection, closed in finally, and it does not
        /// catch exceptions, so errors reach Salvar.
        /// </summary>
        private Dictionary<string, clsFuncionario> Pegar_Requisitantes_Entrega()
        {
            var aResult = new Dictionary<string, clsFuncionario>();
            ConexaoSqlClient aConnReq = null;
            try
            {
                aConnReq = new ConexaoSqlClient(Util.Logon.String_Conexao);
                for (var r = 0; r <= gridView_Itens.DataRowCount - 1; r++)
                {
                    var aQtd = Convert.ToDecimal(gridView_Itens.GetRowCellValue(r, "Entregar"));
                    if (aQtd <= 0) continue;

                    var aReqPkey = Convert.ToString(gridView_Itens.GetRowCellValue(r, "rqcsm_id"));
                    // Skipping IDs already in the map means a requisition spread over several rows
                    // is loaded only once.
                    if (string.IsNullOrWhiteSpace(aReqPkey) || aResult.ContainsKey(aReqPkey)) continue;

                    var aReqObj = new clsRequisicao_Consumo(Util.Sessao.Sessao_Atual, aConnReq) { ID = aReqPkey };
                    if (!aReqObj.Carregar()) continue;
                    if (aReqObj.Requisitante == null) continue;

                    aResult.Add(aReqPkey, aReqObj.Requisitante);
                }
            }
            finally
            {
                if (aConnReq != null && aConnReq.Estado_Conexao == ConnectionState.Open)
                    aConnReq.Fechar();
            }
            return aResult;
        }
        #endregion
    }
}
