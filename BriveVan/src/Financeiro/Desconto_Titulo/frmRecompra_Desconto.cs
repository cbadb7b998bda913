/*
 * Lets the user buy back selected titles from a discount process and records the buyback through
 * myAcoes. Abrir builds the form and calls Carregar, which loads the process and the items into
 * myAcoes, fills the lookups from the database and binds the grid to myAcoes.Itens_Recompra. The
 * user then edits the interest per row or spreads a total with Ratear. Recomprar copies the screen
 * into myAcoes, validates, asks for confirmation and writes. myAcoes is the shared state: its
 * Conexao is set only during Carregar and Recomprar and is reset to null afterwards, and the
 * chosen IDs are stored under the Registro keys only after a successful write, so the next
 * Carregar can restore them.
 */
using BriveVan.Componentes;
using BriveVan.Componentes.CALTARIXFormularios;
using BriveVan.Componentes.Extensoes;
using BriveVan.Componentes.Filtros;
using BriveVan.Componentes.Util;
using BriveVan.Negocios.Financeiro.Desconto_Titulo;
using BriveVan.Objetos;
using static BriveVan.Util;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using CALTARIX;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading.Tasks;using System.Windows.Forms;

namespace BriveVan.Financeiro.Desconto_Titulo
{
    public partial class frmRecompra_Desconto : DevExpress.XtraEditors.XtraForm
    {
        // Chaves persistentes (lembrar último histórico/estorno/plano/centro)
        private const String cntChave_Historico = "frmRecompra_Desconto.Historico_Bancario";
        private const String cntChave_Estorno = "frmRecompra_Desconto.Movimento_Estorno";
        private const String cntChave_Plano = "frmRecompra_Desconto.Plano_Contas_Juros";
        private const String cntChave_Centro_Custo = "frmRecompra_Desconto.Centro_Custo";

        // Nome sugerido na criação de um novo movimento de estorno.
        private const String cntNome_Estorno_Sugerido = "ESTORNO DE DESCONTO DE TÍTULOS";

        /// <summary>
        /// One instance per form. It holds the process, the items to buy back and their totals, and
        /// the grid edits its Itens_Recompra list directly.
        /// </summary>
        private Acoes_Desconto myAcoes = new Acoes_Desconto(Sessao.Sessao_Atual);

        // Botão "Novo" no ButtonEdit do movimento de estorno — cadastro rápido do tipo de movimento na hora.
        private DevExpress.XtraEditors.Controls.EditorButton myBotao_Novo_Estorno;

        public frmRecompra_Desconto()
        {
            InitializeComponent();

            // Recomprar is registered as the Ok action. It is the only code here that sets
            // DialogResult.OK.
            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(ExtXtraForm.eTP_Conf.Ok, Recomprar);

            // Sem a opção "Todos": a seleção é sempre explícita.
            caltarixFiltro_Conta_Bancaria.CALTARIX_Permitir_Opcao_Todos = false;
            caltarixFiltro_Historico_Bancario.CALTARIX_Permitir_Opcao_Todos = false;
            caltarixFiltro_Plano_Juros.CALTARIX_Permitir_Opcao_Todos = false;

            // Campo do total de juros: botão "Ratear" ou Enter distribuem o valor entre os títulos.
            ButtonEdit objCampo_Rateio_Juros = buttonEdit_Total_Juros;

            // The numeric format is applied before the buttons are cleared, which leaves Ratear as
            // the only button on this field.
            objCampo_Rateio_Juros.CALTARIX_Ajustar_Campo_Numerico(true, "#,###,###,##0.00");
            objCampo_Rateio_Juros.Properties.Buttons.Clear();

            EditorButton objBotao_Ratear_Juros = new EditorButton(ButtonPredefines.Glyph);

            objBotao_Ratear_Juros.Caption = "Ratear";
            objCampo_Rateio_Juros.Properties.Buttons.Add(objBotao_Ratear_Juros);

            // Because Ratear is the only button on this field, any button click runs the rateio.
            objCampo_Rateio_Juros.ButtonClick += (s, e) => Ratear();
            objCampo_Rateio_Juros.KeyDown += (s, e) =>
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Marks Enter as handled, so the control does no further processing of the key
                    // after Ratear runs.
                    e.Handled = true;

                    Ratear();
                }
            };

            // Botão "Novo" no próprio select de movimento de estorno: cadastro rápido sem perder o que já foi lido na tela.
            myBotao_Novo_Estorno = new EditorButton(ButtonPredefines.Glyph);
            myBotao_Novo_Estorno.Caption = "Novo";
            comboBoxEdit_Movimento_Estorno.Properties.Buttons.Add(myBotao_Novo_Estorno);
            // The combo also has its own dropdown button. Comparing with this instance keeps that
            // button from opening the registration form.
            comboBoxEdit_Movimento_Estorno.ButtonClick += (s, e) =>
            {
                if (e.Button == myBotao_Novo_Estorno) Novo_Movimento_Estorno();
            };

            gridView_Titulos.CALTARIX_Ajustar_UI(new ExtGridView.GridView_Atributos
            {
                Editavel = DefaultBoolean.True,
                Quebrar_Linha_Header = DefaultBoolean.True,
                Quebrar_Linha_Row = false,
                Exibir_Auto_Filtro = DefaultBoolean.False,
                Exibir_Indicador_Registro = DefaultBoolean.False,
                Exibir_Linhas_Horizontais = DefaultBoolean.True,
                Exibir_Linhas_Verticais = DefaultBoolean.False,
                Exibir_Linhas_Zebradas = DefaultBoolean.True,
                Exibir_Rodape = DefaultBoolean.True,
                Exibir_Painel_Agrupamento = DefaultBoolean.False,
                Exibir_Checkbox_Selecao = false,
                Exibir_Foco_Na_Selecao = true,
                Exibir_Painel_Busca = false,
                Permitir_Filtrar_Coluna = false
            });

            // Only the interest column is editable. Document, due date and face value stay
            // read-only.
            gridView_Titulos.CALTARIX_Definir_Campos_Editaveis(new String[]
            {
                gridColumn_Titulos_Juros.FieldName
            });

            // Após editar os juros de uma linha, o rodapé e o total de juros são atualizados
            gridView_Titulos.CellValueChanged += (s, e) =>
            {
                // Refreshes the footer sums first, then writes back the total that myAcoes reports
                // after the row edit, replacing whatever amount was last typed for the rateio.
                gridView_Titulos.UpdateTotalSummary();

                buttonEdit_Total_Juros.EditValue = myAcoes.Total_Juros_Recompra;
            };
        }

        /// <summary>
        /// Returns true only when Recomprar ended with DialogResult.OK. A load error, whether
        /// returned by Carregar or thrown, is shown and false is returned without opening the form.
        /// </summary>
        public static Boolean Abrir(IWin32Window owner, Int32 iProcesso_ID, List<int> listItens_ID)
        {
            using (frmRecompra_Desconto objForm = new frmRecompra_Desconto())
            {
                Exception objErro = null;

                try
                {
                    Trabalho.Iniciar(true);

                    objErro = objForm.Carregar(iProcesso_ID, listItens_ID);
                }
                catch (Exception ex)
                {
                    objErro = ex;
                }
                finally
                {
                    // Runs even when Carregar throws, so the busy indicator is always stopped
                    // before an error is shown or the dialog opens.
                    Trabalho.Descansar();
                }

                if (objErro != null)
                {
                    uscProcesso_Desconto_Sintetico.Exibir_Erro(objErro, "Recompra de títulos descontados");
                    return false;
                }

                return objForm.ShowDialog(owner) == DialogResult.OK;
            }
        }

        /// <summary>
        /// Business errors from myAcoes come back as the return value. Database exceptions
        /// propagate to the catch in Abrir. The connection lives only for this call.
        /// </summary>
        private Exception Carregar(Int32 iProcesso_ID, List<int> listItens_ID)
        {
            ConexaoSqlClient objConexao = null;

            try
            {
                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

                myAcoes.Conexao = objConexao;

                // Carrega o processo de desconto.
                Exception objErro = myAcoes.Carregar(iProcesso_ID);

                // Prepara a recompra com os itens selecionados.
                if (objErro == null)
                {
                    objErro = myAcoes.Preparar_Recompra(listItens_ID);
                }

                // Stops before any control is filled if the process fails to load or the buyback
                // cannot be prepared.
                if (objErro != null) return objErro;

                Stored_Procedure objRetorno = new Stored_Procedure("sp_frmRecompra_Desconto_Carregar_Listas");

                objRetorno.Adicionar_Parametro("@dsctt_id", SqlDbType.Int, iProcesso_ID);

                // Expects several result tables. Table 0 supplies the default bank account from
                // its first row and table 1 supplies the cost-centre list.
                objConexao.Carregar_Stored_Procedure(objRetorno, ConexaoSqlClient.eTipo_Retorno_SP.Carga_Multiplas_Tabelas);

                // Uses the server's date with the time removed, not the local clock.
                dateEdit_Data.DateTime = objConexao.Pegar_Data_Servidor().Date;

                checkEdit_Compensado.Checked = true;

                caltarixFiltro_Conta_Bancaria.CALTARIX_Carregar(objConexao, BriveVan.Componentes.Filtros.CALTARIXFiltro_Conta_Corrente_searchLookUpEdit.eTipo_Conta.Corrente);

                // With no rows the bank account stays unselected and must be chosen by hand.
                if (objRetorno.Retorno_DataSet.Tables[0].Rows.Count > 0)
                {
                    caltarixFiltro_Conta_Bancaria.CALTARIX_Controle_SearchLookUpEdit.EditValue = Convert.ToInt32(objRetorno.Retorno_DataSet.Tables[0].Rows[0]["bacc_id"]);
                }

                caltarixFiltro_Historico_Bancario.CALTARIX_Carregar(objConexao);
                _Posicionar(caltarixFiltro_Historico_Bancario.CALTARIX_Controle_SearchLookUpEdit, Registro.Pegar(cntChave_Historico).Trim());

                // Must run before positioning, because it clears and refills the items the stored
                // ID is looked up in.
                Carregar_Movimentos_Estorno(objConexao);
                comboBoxEdit_Movimento_Estorno.CALTARIX_Posicionar_Item(Registro.Pegar(cntChave_Estorno).Trim());

                caltarixFiltro_Plano_Juros.CALTARIX_Carregar(objConexao, CALTARIXFiltro_Plano_Contas_searchLookUpEdit.eList_Restricao.Pagar_e_Receber);
                _Posicionar(caltarixFiltro_Plano_Juros.CALTARIX_Controle_SearchLookUpEdit, Registro.Pegar(cntChave_Plano).Trim());

                imageComboBoxEdit_Centro_Custo.Properties.Items.Clear();

                foreach (DataRow DtRw in objRetorno.Retorno_DataSet.Tables[1].Rows)
                {
                    imageComboBoxEdit_Centro_Custo.Properties.Items.Add(new ImageComboBoxItem(DtRw["Centro_Custo"].ToString(), DtRw["acco_pkey"].ToString().Trim()));
                }

                String sCentro = Registro.Pegar(cntChave_Centro_Custo).Trim();

                // The remembered cost centre is applied only if it still matches a trimmed
                // acco_pkey value in the list. Otherwise the field stays empty.
                if (imageComboBoxEdit_Centro_Custo.Properties.Items.Cast<ImageComboBoxItem>().Any(i => i.Value.ToString() == sCentro))
                {
                    imageComboBoxEdit_Centro_Custo.EditValue = sCentro;
                }

                labelControl_Resumo.Text = String.Format("Processo de desconto nº {0} de {1:dd/MM/yyyy}: ", myAcoes.Processo.Numero, myAcoes.Processo.Data) +
                                           String.Format("{0} título(s), {1:N2} de valor de face.", myAcoes.Itens_Recompra.Count, myAcoes.Total_Face_Recompra);

                // The grid shows the same list Ratear changes, which is why Ratear only needs to
                // refresh the view.
                gridControl_Titulos.DataSource = myAcoes.Itens_Recompra;

                buttonEdit_Total_Juros.EditValue = 0.0M;

                return null;
            }
            finally
            {
                // Closes only an open connection. Clearing Conexao afterwards means Recomprar has
                // to supply a new one.
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open) objConexao.Fechar();

                myAcoes.Conexao = null;
            }
        }

        // Carrega os tipos de movimento financeiro que servem de estorno da recompra.
        private void Carregar_Movimentos_Estorno(ConexaoSqlClient objConexao)
        {
            comboBoxEdit_Movimento_Estorno.Properties.Items.Clear();

            // Lists only movement types flagged as settlement, reversal and bank-generating,
            // excluding credit ones, with net value set to Soma.
            comboBoxEdit_Movimento_Estorno.CALTARIX_Carregar_Movimento_Financeiro(objConexao, new clsTipo_Movimento_Financeiro.FT
            {
                Mov_de_Quitacao = clsTipo_Movimento_Financeiro.FT.eTp.Sim,
                Mov_de_Estorno = clsTipo_Movimento_Financeiro.FT.eTp.Sim,
                Gera_Movimento_Bancario = clsTipo_Movimento_Financeiro.FT.eTp.Sim,
                Mov_de_Credito = clsTipo_Movimento_Financeiro.FT.eTp.Nao,
                Valor_Liquido = clsTipo_Movimento_Financeiro.FT.eSm.Soma
            }, false, "<NÃO DEFINIDO>");
        }

        /// <summary>
        /// An empty ID leaves the field unchanged. After the value is set, an empty display text
        /// means the ID was not found in the lookup, so the value is cleared.
        /// </summary>
        private static void _Posicionar(SearchLookUpEdit objCampo, String sID)
        {
            if (sID.Length == 0) return;

            objCampo.EditValue = sID;

            // Se o ID lembrado não estiver mais na lista (inativado/excluído), evita deixar o campo com o valor órfão.
            if (objCampo.Text.Trim().Length == 0) objCampo.EditValue = null;
        }

        /// <summary>
        /// Returns an empty string when nothing is selected or the key is "-1", and the trimmed key
        /// otherwise.
        /// </summary>
        private static String _Movimento_ID(ComboBoxEdit objCombo)
        {
            Dicionario objDicionario = objCombo.CALTARIX_Pegar_Item();

            return objDicionario == null || objDicionario.Chave == "-1" ? String.Empty : objDicionario.Chave.Trim();
        }

        /// <summary>
        /// DoValidate commits the typed total so CALTARIX_ToDecimal reads it, with 0 when the field
        /// is empty. CloseEditor posts any open cell edit before the rateio, so it is not posted
        /// over the new values afterwards.
        /// </summary>
        private void Ratear()
        {
            buttonEdit_Total_Juros.DoValidate();

            gridView_Titulos.CloseEditor();

            myAcoes.Ratear_Juros_Recompra(buttonEdit_Total_Juros.CALTARIX_ToDecimal(0.0M));

            // The items changed outside the grid, so the rows and the footer sums are reloaded.
            gridView_Titulos.RefreshData();
            gridView_Titulos.UpdateTotalSummary();
        }

        // Cadastro rápido do movimento de estorno; após confirmar, recarrega a lista e posiciona o novo item.
        private void Novo_Movimento_Estorno()
        {
            using (Cadastros.Financeiro.Manutencao_Tipo_Movimento_Financeiro.frmTipo_Movimento_Financeiro objForm = new Cadastros.Financeiro.Manutencao_Tipo_Movimento_Financeiro.frmTipo_Movimento_Financeiro())
            {
                try
                {
                    Trabalho.Iniciar(true);

                    // The registration form is prepared with the suggested reversal name. If that
                    // fails, the error is processed and no dialog is shown.
                    objForm.Carregar_Modelo_Estorno_Banco(cntNome_Estorno_Sugerido);
                }
                catch (Exception ex)
                {
                    Trabalho.Descansar();

                    Erros.Processar_Erro(ex, null);

                    return;
                }
                finally
                {
                    Trabalho.Descansar();
                }

                // On cancel nothing is reloaded and the current selection is kept.
                if (objForm.ShowDialog(this) != DialogResult.OK) return;

                ConexaoSqlClient objConexao = null;

                try
                {
                    // This connection only reloads the list. myAcoes.Conexao is left untouched.
                    objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

                    Carregar_Movimentos_Estorno(objConexao);
                    // Selects the movement just created by its ID.
                    comboBoxEdit_Movimento_Estorno.CALTARIX_Posicionar_Item(objForm.ID.Trim());
                }
                catch (Exception ex)
                {
                    Erros.Processar_Erro(ex, null);
                }
                finally
                {
                    if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open) objConexao.Fechar();
                }
            }
        }

        /// <summary>
        /// Copies each field into myAcoes, using sentinels for empty values: DateTime.MinValue for
        /// no date, Int32.MinValue for no account, and empty strings for the remaining IDs.
        /// Checking the required fields is left to Validar_Recompra.
        /// </summary>
        private void Ler_Tela()
        {
            // Confirma a edição em andamento na coluna de juros antes de ler os valores.
            gridView_Titulos.CloseEditor();

            // Posts the focused row to the bound list, so the totals and the write see the last
            // interest edit.
            gridView_Titulos.UpdateCurrentRow();

            myAcoes.Data_Recompra = dateEdit_Data.EditValue == null ? DateTime.MinValue : dateEdit_Data.DateTime.Date;
            myAcoes.Conta_Bancaria_ID = caltarixFiltro_Conta_Bancaria.Conta_Bancaria == null ? Int32.MinValue : caltarixFiltro_Conta_Bancaria.Conta_Bancaria.ID;
            myAcoes.Historico_Bancario_ID = caltarixFiltro_Historico_Bancario.Historico_Bancario == null ? String.Empty : caltarixFiltro_Historico_Bancario.Historico_Bancario.ID.Trim();
            myAcoes.Movimento_Estorno_ID = _Movimento_ID(comboBoxEdit_Movimento_Estorno);
            myAcoes.Plano_Contas_Juros_ID = caltarixFiltro_Plano_Juros.Conta_Fluxo_Caixa == null ? String.Empty : caltarixFiltro_Plano_Juros.Conta_Fluxo_Caixa.ID.Trim();
            myAcoes.Centro_Custo_ID = imageComboBoxEdit_Centro_Custo.EditValue == null ? String.Empty : imageComboBoxEdit_Centro_Custo.EditValue.ToString().Trim();
            myAcoes.Compensado = checkEdit_Compensado.Checked;
        }

        /// <summary>
        /// Steps run in this order: read the screen, open a connection, validate, confirm, write.
        /// If the user declines, the return inside try still reaches finally, which closes the
        /// connection, and bGravou stays false.
        /// </summary>
        private void Recomprar()
        {
            Ler_Tela();

            ConexaoSqlClient objConexao = null;
            Exception objErro = null;
            Boolean bGravou = false;

            try
            {
                Trabalho.Iniciar(true);

                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

                myAcoes.Conexao = objConexao;

                objErro = myAcoes.Validar_Recompra();

                if (objErro == null)
                {
                    // Stops the busy indicator so the confirmation dialog is not hidden behind it.
                    // It is started again before the write.
                    Trabalho.Descansar();

                    String sConfirmacao = String.Format("{0} título(s) do processo de desconto nº {1} vão ser recomprados em ", myAcoes.Itens_Recompra.Count, myAcoes.Processo.Numero) +
                                          String.Format("{0:dd/MM/yyyy}: saída de {1:N2} (estorno das liquidações) e de ", myAcoes.Data_Recompra, myAcoes.Total_Face_Recompra) +
                                          String.Format("{0:N2} de juros da recompra. Os títulos voltam a ficar em aberto.", myAcoes.Total_Juros_Recompra);

                    CALTARIXFormularios objFRM = new CALTARIXFormularios();

                    if (!objFRM.CALTARIX_Exibir_Confirmacao_Critica("Recompra de títulos descontados", sConfirmacao)) return;

                    Trabalho.Iniciar(true);

                    objErro = myAcoes.Recomprar(this.Name);

                    bGravou = objErro == null;
                }
            }
            catch (Exception ex)
            {
                objErro = ex;
            }
            finally
            {
                Trabalho.Descansar();

                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open) objConexao.Fechar();

                myAcoes.Conexao = null;
            }

            if (objErro != null)
            {
                // Validation and write errors are shown as a flyout and the form stays open, so
                // the user can adjust the fields and try again.
                Erros.Processar_Erro_Flyout(objErro, this);

                return;
            }

            // Reached when the user declined the confirmation: no error is shown and nothing is
            // remembered.
            if (!bGravou) return;

            // Memoriza as escolhas (último histórico/estorno/plano/CC) — falha no registro não invalida
            // a recompra já gravada.
            try
            {
                // Stores the IDs exactly as Ler_Tela read them, including empty strings, so a
                // later Carregar may find nothing to select.
                Registro.Setar(cntChave_Historico, myAcoes.Historico_Bancario_ID);
                Registro.Setar(cntChave_Estorno, myAcoes.Movimento_Estorno_ID);
                Registro.Setar(cntChave_Plano, myAcoes.Plano_Contas_Juros_ID);
                Registro.Setar(cntChave_Centro_Custo, myAcoes.Centro_Custo_ID);
            }
            catch
            {
            }

            this.CALTARIX_Exibir_Toast("Recompra gravada.", 2);

            // OK is what makes Abrir return true to its caller.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
