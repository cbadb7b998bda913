/*
 * Lets the user split each raw-material row's pending balance on a loading list into a quantity to
 * load and a quantity to cancel, then posts the result. Carregar receives the production order and
 * the NovaProgramacaoRomaneio, binds its Materias_Prima list to the grid and shows or hides the
 * inactive-product warning. The two bulk buttons and the ValidatingEditor handler write
 * GridCol_Qtde_Carregar and GridCol_Qtde_Cancelar on those rows. Salvar, registered as the form's
 * save action, opens a connection, hands it to the order's Programacao and calls
 * Programar_Por_Romaneio. Carregar must run before any button or save, because every handler
 * dereferences the fields it sets.
 */
using System;
using System.Data;
using System.Windows.Forms;
using CALTARIX;
using BriveVan;
using BriveVan.Componentes.Extensoes;
using BriveVan.Objetos;
using BriveVan.Global;
using static BriveVan.Util;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using BriveVan.Negocios.Producao.OP;
using static BriveVan.Negocios.Producao.OP.Ordem_Producao_Programacoes;
using DevExpress.XtraGrid.Columns;

namespace BriveVan.Producao.Manutencao_OP.Ordem_Producao
{
    public partial class frmOrdem_Producao_Programacao_Novo_Romaneio : DevExpress.XtraEditors.XtraForm
    {
        #region Propriedades

        /// <summary>
        /// Set only by Carregar; Salvar lends its Programacao a connection for the posting call and
        /// clears it again afterwards.
        /// </summary>
        private BriveVan.Negocios.Producao.OP.Ordem_Producao myOrdem_Producao = null;
        /// <summary>
        /// The object the grid is bound to; the bulk buttons change its Materias_Prima items, and
        /// Salvar passes the whole object to Programar_Por_Romaneio.
        /// </summary>
        private NovaProgramacaoRomaneio myNovaProgramacao = null;

        #endregion

        #region Construtores / Destrutores

        public frmOrdem_Producao_Programacao_Novo_Romaneio()
        {
            // Must come first so the controls exist before Inicializar_Componentes and the event
            // wiring below touch them.
            InitializeComponent();

            Inicializar_Componentes();

            //EVENTOS

            simpleButton_Carregar.Click += (s, e) =>
            {
                if (Util.Mensagem.Exibir_Pergunta_Sim_Nao(
                        "Deseja informar CARREGAMENTO de todo o saldo pendente?")
                    == DialogResult.Yes)
                {
                    // Example: a row with pendente 10, carregar 3 and cancelar 2 ends with
                    // carregar 10 and cancelar 0, so the row never holds both at once.
                    foreach (NovaProgramacaoRomaneio.MP item in myNovaProgramacao.Materias_Prima)
                    {
                        // Rows with no positive pending balance, or with an inactive product, are
                        // left as they are.
                        if (item.GridCol_Qtde_Pendente > 0 && Convert.ToBoolean(item.GridCol_Produto_Ativo))
                        {
                            item.GridCol_Qtde_Cancelar = 0;
                            item.GridCol_Qtde_Carregar = item.GridCol_Qtde_Pendente;
                        }
                    }

                    // Repaints the view with values that were changed in code rather than through
                    // the grid's editors.
                    gridView_Itens.RefreshData();
                }
            };

            simpleButton_Cancelar.Click += (s, e) =>
            {
                if (Util.Mensagem.Exibir_Pergunta_Sim_Nao(
                        "Deseja informar CANCELAMENTO de todo o saldo pendente?")
                    == DialogResult.Yes)
                {
                    foreach (NovaProgramacaoRomaneio.MP item in myNovaProgramacao.Materias_Prima)
                    {
                        // Unlike the load button, this one does not check GridCol_Produto_Ativo,
                        // so inactive rows with a pending balance are cancelled as well.
                        if (item.GridCol_Qtde_Pendente > 0)
                        {
                            item.GridCol_Qtde_Carregar = 0;
                            item.GridCol_Qtde_Cancelar = item.GridCol_Qtde_Pendente;
                        }
                    }

                    gridView_Itens.RefreshData();
                }
            };

            simpleButton_Print_Grid.Click += (s, e) =>
            {
                // Opens a print preview of the grid as it is currently displayed.
                gridControl_Itens.ShowRibbonPrintPreview();
            };

            // Valida a soma de carregar + cancelar em relação ao pendente
            gridView_Itens.ValidatingEditor += (s, e) =>
            {
                GridView gv = s as GridView;
                // ValidatingEditor fires for the cell being edited, so the focused row and column
                // identify which value e.Value holds.
                int row = gv.FocusedRowHandle;
                string fieldName = gv.FocusedColumn.FieldName;

                // Verifica se o item está ativo (se não, impede carregar)
                if (fieldName == "GridCol_Qtde_Carregar")
                {
                    // Inactive rows reject every load value, including zero, before the sum check
                    // runs.
                    if (!Convert.ToBoolean(gv.GetRowCellValue(row, "GridCol_Produto_Ativo")))
                    {
                        e.Valid = false;
                        e.ErrorText = "Não é possível carregar um item inativo.";
                        return;
                    }
                }

                if (fieldName == "GridCol_Qtde_Carregar" || fieldName == "GridCol_Qtde_Cancelar")
                {
                    // The check compares the value being entered with what is already in the
                    // sibling column of the same row.
                    string otherField = fieldName == "GridCol_Qtde_Carregar"
                        ? "GridCol_Qtde_Cancelar"
                        : "GridCol_Qtde_Carregar";

                    decimal otherVal = 0;
                    object otherObj = gv.GetRowCellValue(row, otherField);
                    // A DBNull or unparsable value in the other column counts as 0, because a
                    // failed TryParse leaves otherVal at 0.
                    if (otherObj != DBNull.Value)
                        decimal.TryParse(otherObj.ToString(), out otherVal);

                    decimal val;
                    // A null e.Value becomes a null string here, TryParse fails and the edit is
                    // rejected as an invalid quantity.
                    if (!decimal.TryParse(e.Value?.ToString(), out val))
                    {
                        e.Valid = false;
                        e.ErrorText = "Quantidade inválida.";
                        return;
                    }

                    if (val < 0)
                    {
                        e.Valid = false;
                        e.ErrorText = "Quantidade não pode ser negativa.";
                        return;
                    }

                    decimal pendente = 0;
                    object pendObj = gv.GetRowCellValue(row, "GridCol_Qtde_Pendente");
                    // A missing pending value stays 0, so any positive entry in that row then
                    // exceeds it.
                    if (pendObj != DBNull.Value)
                        decimal.TryParse(pendObj.ToString(), out pendente);

                    // Example: pendente 10 with cancelar already 4; typing carregar 7 gives soma
                    // 11, which is over 10.
                    decimal soma = val + otherVal;

                    if (soma > pendente)
                    {
                        // Overruns are handled differently per column: a load overrun asks the
                        // user and may be kept, while a cancel overrun is always rejected with the
                        // error text.
                        if (fieldName == "GridCol_Qtde_Carregar")
                        {
                            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao(
                                    $"A soma de CARREGAR ({val}) + CANCELAR ({otherVal}) = {soma} excede a quantidade pendente ({pendente}).\r\n\r\n" +
                                    "Deseja continuar mesmo assim?")
                                == DialogResult.Yes)
                            {
                                e.Valid = true; // aceita
                            }
                            else
                            {
                                // Declining rejects the edit without setting any ErrorText.
                                e.Valid = false;
                            }
                        }
                        else
                        {
                            e.Valid = false;
                            // In this branch fieldName is always the cancel column, so the
                            // CARREGAR figure resolves to otherVal and the CANCELAR figure to val.
                            e.ErrorText =
                                $"A soma de CARREGAR ({(fieldName == "GridCol_Qtde_Carregar" ? val : otherVal)}) + CANCELAR ({(fieldName == "GridCol_Qtde_Cancelar" ? val : otherVal)}) = {soma} excede a quantidade pendente ({pendente}).";
                        }
                    }
                }
            };
        }

        #endregion

        #region Conf. Inicial

        private void Inicializar_Componentes()
        {
            #region Form

            // Registers Salvar as the form's save action; nothing else in this form calls Salvar.
            ExtXtraForm.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(
                this,
                ExtXtraForm.eTP_Conf.Salvar,
                Salvar,
                true);

            // Esconde a mensagem de itens inativos na relação

            simpleLabelItem_Mensagem_Inativo.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;

            #endregion

            #region Grid de Itens

            // Ajusta a interface do usuário do GridView

            var atributos = new ExtGridView.GridView_Atributos
            {
                Editavel = DevExpress.Utils.DefaultBoolean.True,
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
                Exibir_Foco_Na_Selecao = false,
                Exibir_Painel_Busca = true,
                Permitir_Filtrar_Coluna = true
            };

            // Makes the grid editable; the call that follows narrows editing to the load and
            // cancel columns, the two that ValidatingEditor checks.
            ExtGridView.CALTARIX_Ajustar_UI(gridView_Itens, atributos);

            // Definie as colunas que são editáveis

            ExtGridView.CALTARIX_Definir_Campos_Editaveis(
                gridView_Itens,
                false,
                "GridCol_Qtde_Carregar",
                "GridCol_Qtde_Cancelar");

            #endregion
        }

        #endregion

        #region Eventos Públicos

        public void Carregar(BriveVan.Negocios.Producao.OP.Ordem_Producao ordem_producao,
                             NovaProgramacaoRomaneio novaProgramacao)
        {
            myOrdem_Producao = ordem_producao;
            myNovaProgramacao = novaProgramacao;

            // The read-only document box shows only the loading-list number.
            textEdit_Documento.Text = novaProgramacao.Numero_Romaneio;

            // The warning label stays hidden unless the loaded programming reports at least one
            // inactive item, and its count is formatted without decimals.
            if (myNovaProgramacao.Quantidade_Itens_Inativos > 0)
            {
                simpleLabelItem_Mensagem_Inativo.Text = $"ATENÇÃO! Existem {myNovaProgramacao.Quantidade_Itens_Inativos.ToString("N0")} produtos inativos na relação acima.";
                simpleLabelItem_Mensagem_Inativo.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            }
            else
                simpleLabelItem_Mensagem_Inativo.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;

            // The grid edits the Materias_Prima items themselves, so the values Salvar posts are
            // the ones the user sees.
            gridControl_Itens.DataSource = myNovaProgramacao.Materias_Prima;
            gridControl_Itens.RefreshDataSource();
        }

        #endregion

        #region Eventos Privados

        private void Salvar()
        {
            // When both counts are 0 nothing is posted, and the form stays open after the warning.
            if (myNovaProgramacao.Quantidade_Itens_a_Cancelar == 0
                && myNovaProgramacao.Quantidade_Itens_a_Carregar == 0)
                Util.Mensagem.Exibir_Aviso("Nenhum item possui saldo especificado para Carregamento ou Cancelamento.");
            else
            {
                // Answering No returns before the busy state starts, so no matching Descansar call
                // is needed.
                if (Util.Mensagem.Exibir_Pergunta_Sim_Nao_Confirmar_Lancamento() == DialogResult.No)
                    return;

                this.CALTARIX_Trabalho_Iniciar();

                // The observations are copied into the programming only at save time.
                myNovaProgramacao.Observacoes = memoEdit_Observacoes.Text;

                ConexaoSqlClient myCon = null;

                try
                {
                    myCon = new ConexaoSqlClient(Logon.String_Conexao);
                    // The connection is lent to Programacao for this call and cleared in finally.
                    myOrdem_Producao.Programacao.Conexao = myCon;

                    // Failure is reported by the returned Exception as well as by thrown ones, so
                    // both paths go to Erros.Processar_Erro.
                    Exception erro = myOrdem_Producao.Programacao.Programar_Por_Romaneio(myNovaProgramacao, out clsOrdem_Producao_Programacao lancada);

                    if (erro != null)
                        Erros.Processar_Erro(erro, null);
                    else
                    {
                        // The form closes with OK only on success; on error it stays open with the
                        // user's entries intact.
                        this.DialogResult = DialogResult.OK;
                        this.Close();
                    }
                }
                catch (Exception ex)
                {
                    Erros.Processar_Erro(ex, null);
                }
                finally
                {
                    // The connection is closed only if it was created and is still open.
                    if (myCon != null && myCon.Estado_Conexao == ConnectionState.Open) myCon.Fechar();

                    myOrdem_Producao.Programacao.Conexao = null;

                    // Paired with CALTARIX_Trabalho_Iniciar and placed in finally, so the busy
                    // state ends on success, on a returned error and on an exception alike.
                    this.CALTARIX_Trabalho_Descansar();
                }
            }
        }

        #endregion
    }
}
