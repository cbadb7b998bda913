/*
 * Dialog that creates or edits one routing rule of a product generator: the user picks a target
 * route and marks list options and numeric ranges, and the rule is saved with its conditions.
 * Carregar runs on Shown and fills the route combo and two DataTables (list options and numeric
 * ranges), overlaying any prefilled conditions before binding them to the grids. Those bound
 * tables are the shared state that Ler_Condicoes, Montar_Frase and Validar_Faixas read. Gravar
 * validates, saves inside a transaction and compares generator ties before and after. If a new tie
 * appears, the save is rolled back and Tratar_Empate may open a nested instance of this form for a
 * tie-break rule, then call Gravar again.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using CALTARIX;
using BriveVan.Componentes.Extensoes;
using BriveVan.Objetos;
using BriveVan.Objetos.Gerador;
using BriveVan.Objetos.Eventos;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using System.Linq;
using CALTARIX.Extensions;
using Microsoft.Data.SqlClient;
using CALTARIX.Exceptions;

namespace BriveVan.Utilitario.Gerador_Produto.Configurador {

    public class frmGerador_Rota_Regra : XtraForm {

        /// <summary>
        /// Stays int.MinValue for a new rule until Gravar commits, then holds the created id, so a
        /// caller reading it after DialogResult.OK gets the saved rule.
        /// </summary>
        public int ID { get { return myGrrot_id; } }

        private int myGerad_id = int.MinValue; // Gerador de produto da regra.
        private int myGrrot_id = int.MinValue; // Regra editada. int.MinValue = uma regra nova.
        /// <summary>
        /// Filled only when editing, at the end of Carregar after the grids are bound, so
        /// Montar_Frase already sees the stored conditions; a new rule's audit writes "(nova)"
        /// instead.
        /// </summary>
        private string myRegra_Anterior = string.Empty; // Frase da regra antes de editar; vai na auditoria.
        /// <summary>
        /// Fixed culture so the phrase uses the same separators on any machine, keeping audit text
        /// comparable: 1234.5 with format N2 gives "1.234,50".
        /// </summary>
        private static readonly System.Globalization.CultureInfo myCultura = new System.Globalization.CultureInfo("pt-BR");

        // Condições que a tela já traz marcadas ao abrir (regra de desempate).
        private List<clsGerador_Produto_Rota_Regra_Condicao> myPreenchimento;

        /// <summary>
        /// The fields are set before InitializeComponent and Inicializar_Componentes because the
        /// title depends on them. Loading waits for Shown, so it runs once the window is on screen
        /// rather than during construction.
        /// </summary>
        public frmGerador_Rota_Regra(int gerad_id, int grrot_id = int.MinValue, List<clsGerador_Produto_Rota_Regra_Condicao> listPreenchimento = null) {
            myGerad_id = gerad_id;
            myGrrot_id = grrot_id;
            myPreenchimento = listPreenchimento;

            InitializeComponent();
            Inicializar_Componentes();

            this.Shown += (s, e) => { Carregar(); };

            // The options grid's checkbox selector is bound to the marcada column, so
            // SelectionChanged is the event that follows marking; each handler rebuilds the whole
            // summary sentence from the grids.
            gridView_Opcoes.SelectionChanged += (s, e) => Atualizar_Resumo();
            gridView_Numericos.CellValueChanged += (s, e) => Atualizar_Resumo();
            comboBoxEdit_Rota.SelectedIndexChanged += (s, e) => Atualizar_Resumo();

            // Filtro abrindo os grupos, para quem digitar achar o que quer sem ter que expandir na mão.
            gridView_Opcoes.ColumnFilterChanged += (s, e) => {
                // Only a non-blank search expands the groups; clearing the search leaves them as
                // they are.
                if (!gridView_Opcoes.FindFilterText.IsNullOrWhiteSpace())
                    gridView_Opcoes.ExpandAllGroups();
            };

            // Tecla Delete na célula do atributo numérico apaga o valor - aí a outra ponta continua valendo.
            gridView_Numericos.KeyDown += (s, e) => {
                // Delete is ignored while an editor is open, where it removes typed characters
                // instead, and on negative row handles, which are not data rows.
                if (e.KeyCode != Keys.Delete || gridView_Numericos.ActiveEditor != null || gridView_Numericos.FocusedRowHandle < 0)
                    return;

                if (gridView_Numericos.FocusedColumn == null)
                    return;

                // Only the two range columns are cleared; the attribute column is read-only.
                if (gridView_Numericos.FocusedColumn.FieldName != "valor_minimo" &&
                    gridView_Numericos.FocusedColumn.FieldName != "valor_maximo")
                    return;

                // DBNull rather than zero, so that end becomes open; if both ends end up empty,
                // Ler_Condicoes and Montar_Frase skip the row entirely.
                gridView_Numericos.SetRowCellValue(gridView_Numericos.FocusedRowHandle, gridView_Numericos.FocusedColumn, DBNull.Value);
                e.Handled = true;
            };
        }

        private void Inicializar_Componentes() {
            // Gravar is passed as the handler for the Salvar setting, so saving from the form runs
            // the whole validate-and-save path below.
            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(ExtXtraForm.eTP_Conf.Salvar, Gravar, false);

            // Three titles: a plain new rule, a new rule with prefilled conditions (the tie-break
            // dialog opened by Tratar_Empate), or an existing rule by id.
            if (myGrrot_id == int.MinValue)
                this.Text = myPreenchimento == null ? "Nova Regra de Rota" : "Nova Regra de Rota (desempate)";
            else
                this.Text = $"Regra de Rota nº {myGrrot_id}";

            labelControl_Instrucoes.Text = "Marque os valores que fazem esta regra valer. Atributo sem nada marcado não importa para a regra. " +
                                           "Entre atributos vale E, e dentro do mesmo atributo vale OU. Nos atributos numéricos, informe a faixa: " +
                                           "mínimo e máximo valem inclusive, e uma das pontas pode ficar vazia " +
                                           "(selecione a célula e tecle Delete para apagar).";

            // The options grid is read-only: the user only ticks checkboxes and searches, and
            // never edits the cells.
            gridView_Opcoes.CALTARIX_Ajustar_UI(new ExtGridView.GridView_Atributos() {
                Editavel = DefaultBoolean.False,
                Quebrar_Linha_Header = DefaultBoolean.True,
                Quebrar_Linha_Row = false,
                Exibir_Auto_Filtro = DefaultBoolean.False,
                Exibir_Indicador_Registro = DefaultBoolean.False,
                Exibir_Linhas_Horizontais = DefaultBoolean.True,
                Exibir_Linhas_Verticais = DefaultBoolean.False,
                Exibir_Linhas_Zebradas = DefaultBoolean.True,
                Exibir_Rodape = DefaultBoolean.False,
                Exibir_Painel_Agrupamento = DefaultBoolean.False,
                Exibir_Checkbox_Selecao = true,
                Exibir_Foco_Na_Selecao = true,
                Exibir_Painel_Busca = true
            });

            // A opção marcada é o que vale uma condição. Seleção de linha não é marcação.
            gridView_Opcoes.OptionsSelection.CheckBoxSelectorField = "marcada";

            // Agrupado por atributo: todas as opções de um atributo ficam juntas.
            gridColumn_Opcao_Atributo.GroupIndex = 0;

            gridView_Numericos.CALTARIX_Ajustar_UI(new ExtGridView.GridView_Atributos() {
                Editavel = DefaultBoolean.True,
                Quebrar_Linha_Header = DefaultBoolean.True,
                Quebrar_Linha_Row = false,
                Exibir_Auto_Filtro = DefaultBoolean.False,
                Exibir_Indicador_Registro = DefaultBoolean.False,
                Exibir_Linhas_Horizontais = DefaultBoolean.True,
                Exibir_Linhas_Verticais = DefaultBoolean.False,
                Exibir_Linhas_Zebradas = DefaultBoolean.True,
                Exibir_Rodape = DefaultBoolean.False,
                Exibir_Painel_Agrupamento = DefaultBoolean.False,
                Exibir_Checkbox_Selecao = false,
                Exibir_Foco_Na_Selecao = true,
                Exibir_Painel_Busca = false
            });

            gridView_Numericos.CALTARIX_Definir_Campos_Editaveis("valor_minimo", "valor_maximo");
        }

        /// <summary>
        /// A single connection serves all three procedures and the rule load. On an error the
        /// message is shown, and the form stays open with whatever had been bound.
        /// </summary>
        private void Carregar() {
            ConexaoSqlClient objConexao = null;

            try {
                Util.Trabalho.Iniciar(true);

                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

                // ---- Combo com as rotas de fabricação da empresa ----

                Stored_Procedure objSP = new Stored_Procedure("sp_frmGerador_Rota_Regra_Carregar_Matrizes");
                objConexao.Carregar_Stored_Procedure(objSP);

                comboBoxEdit_Rota.Properties.BeginUpdate();
                comboBoxEdit_Rota.Properties.Items.Clear();

                foreach (DataRow drItem in objSP.Retorno_DataSet.Tables[0].Rows) {
                    // The item key is rotaf_id as text. Gravar turns Chave back into an int, and
                    // editing positions the combo by Rota_Matriz_ID.ToString(), so both must keep
                    // the same format.
                    comboBoxEdit_Rota.CALTARIX_Adicionar_Item(
                        drItem["rotaf_id"].ToString(),
                        drItem["rotaf_nome"].ToString().Trim()
                    );
                }

                comboBoxEdit_Rota.Properties.EndUpdate();

                // Editando: posiciona a rota e traz as observações da regra.
                if (myGrrot_id != int.MinValue) {
                    // Only the route and observations come from the rule object; the marked
                    // conditions come from the two procedures below.
                    clsGerador_Produto_Rota_Regra objRegra = new clsGerador_Produto_Rota_Regra(Util.Sessao.Sessao_Atual, objConexao);

                    objRegra.ID = myGrrot_id;
                    objRegra.Carregar();

                    comboBoxEdit_Rota.CALTARIX_Posicionar_Item(objRegra.Rota_Matriz_ID.ToString());
                    textEdit_Observacoes.Text = objRegra.Observacoes;
                }

                // ---- Opções de lista, marcando as já marcadas nesta regra (e no preenchimento pedido) ----

                objSP = new Stored_Procedure("sp_frmGerador_Rota_Regra_Carregar_Opcoes");
                objSP.Adicionar_Parametro("@gerad_id", SqlDbType.Int, myGerad_id);
                // A new rule is sent as DBNull, so the procedure receives no rule id.
                objSP.Adicionar_Parametro("@grrot_id", SqlDbType.Int, (myGrrot_id == int.MinValue ? (object)DBNull.Value : myGrrot_id));
                objConexao.Carregar_Stored_Procedure(objSP);

                // Copy gives a standalone table, so the bound data does not depend on objSP's
                // DataSet, which is replaced by the next procedure.
                DataTable dtOpcoes = objSP.Retorno_DataSet.Tables[0].Copy();

                // ---- Atributos numéricos, com os limites já cadastrados desta regra ----

                objSP = new Stored_Procedure("sp_frmGerador_Rota_Regra_Carregar_Numericos");
                objSP.Adicionar_Parametro("@gerad_id", SqlDbType.Int, myGerad_id);
                objSP.Adicionar_Parametro("@grrot_id", SqlDbType.Int, (myGrrot_id == int.MinValue ? (object)DBNull.Value : myGrrot_id));
                objConexao.Carregar_Stored_Procedure(objSP);

                DataTable dtNumericos = objSP.Retorno_DataSet.Tables[0].Copy();

                // The prefill goes on top of what the procedures returned and before binding, so
                // the grids open already showing it.
                Aplicar_Preenchimento(dtOpcoes, dtNumericos);

                gridControl_Opcoes.DataSource = dtOpcoes;
                gridControl_Numericos.DataSource = dtNumericos;

                // Groups start collapsed; the filter handler in the constructor expands them once
                // the user searches.
                gridView_Opcoes.CollapseAllGroups();

                // A auditoria guarda a frase anterior e a nova.
                if (myGrrot_id != int.MinValue)
                    myRegra_Anterior = $"rota [{comboBoxEdit_Rota.Text}], {Montar_Frase()}";
            }
            catch (Exception ex) {
                Util.Trabalho.Descansar();
                Util.Erros.Processar_Erro(ex, null);
            }
            finally {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                    objConexao.Fechar();

                Util.Trabalho.Descansar();
            }

            // Runs after finally even when loading failed, so the label always shows a sentence,
            // the default-route text if the grids were never bound.
            Atualizar_Resumo();
        }

        // Aplica o preenchimento sobre as grades da tela: cada opção de lista encontrada
        // nele sai marcada; cada atributo numérico do preenchimento sai com a sua faixa.
        private void Aplicar_Preenchimento(DataTable dtOpcoes, DataTable dtNumericos) {
            // null means no prefill, which is the normal case outside the tie-break dialog.
            if (myPreenchimento == null)
                return;

            foreach (clsGerador_Produto_Rota_Regra_Condicao objC in myPreenchimento) {
                // A Valor_ID other than int.MinValue marks a list option; otherwise the condition
                // is a numeric range, found by attribute id.
                if (objC.Valor_ID != int.MinValue) {
                    // Every option row with that value id is marked.
                    foreach (DataRow dr in dtOpcoes.Select($"gratv_id = {objC.Valor_ID}"))
                        dr["marcada"] = true;
                }
                else {
                    foreach (DataRow dr in dtNumericos.Select($"gratr_id = {objC.Atributo_ID}")) {
                        // decimal.MinValue is the open-end marker: Valor_Minimo 10 with
                        // Valor_Maximo decimal.MinValue gives min 10 and an empty max, read as "a
                        // partir de 10".
                        dr["valor_minimo"] = objC.Valor_Minimo == decimal.MinValue
                                             ? (object)DBNull.Value : objC.Valor_Minimo;
                        dr["valor_maximo"] = objC.Valor_Maximo == decimal.MinValue
                                             ? (object)DBNull.Value : objC.Valor_Maximo;
                    }
                }
            }
        }

        // Lê da tela as condições marcadas: opção de lista marcada + atributo numérico com alguma
        // ponta digitada. Atributo sem nada marcado não vira condição.
        private List<clsGerador_Produto_Rota_Regra_Condicao> Ler_Condicoes() {
            // Produces one condition per marked option and one per numeric row with at least one
            // end, using the same decimal.MinValue marker for an empty end that
            // Aplicar_Preenchimento reads back.
            List<clsGerador_Produto_Rota_Regra_Condicao> list = new List<clsGerador_Produto_Rota_Regra_Condicao>();

            if (gridControl_Opcoes.DataSource is DataTable dtOpcoes) {
                foreach (DataRow dr in dtOpcoes.Rows) {
                    // The DBNull test comes first because Convert.ToBoolean throws on DBNull. Two
                    // marked options of one attribute give two conditions, which the rule treats
                    // as OR.
                    if (dr["marcada"] != DBNull.Value && Convert.ToBoolean(dr["marcada"]))
                        list.Add(new clsGerador_Produto_Rota_Regra_Condicao() {
                            Atributo_ID = Convert.ToInt32(dr["gratr_id"]),
                            Valor_ID = Convert.ToInt32(dr["gratv_id"])
                        });
                }
            }

            if (gridControl_Numericos.DataSource is DataTable dtNumericos) {
                foreach (DataRow dr in dtNumericos.Rows) {
                    // A row with both ends empty is no condition; one empty end still counts and
                    // is stored as decimal.MinValue.
                    if (dr["valor_minimo"] == DBNull.Value && dr["valor_maximo"] == DBNull.Value)
                        continue;

                    list.Add(new clsGerador_Produto_Rota_Regra_Condicao() {
                        Atributo_ID = Convert.ToInt32(dr["gratr_id"]),
                        Valor_Minimo = dr["valor_minimo"] == DBNull.Value ? decimal.MinValue
                                       : Convert.ToDecimal(dr["valor_minimo"]),
                        Valor_Maximo = dr["valor_maximo"] == DBNull.Value ? decimal.MinValue
                                       : Convert.ToDecimal(dr["valor_maximo"])
                    });
                }
            }

            // An empty list is valid: a rule with no conditions is the generator's default route,
            // as Montar_Frase words it.
            return list;
        }

        // Frase da regra para o resumo e a auditoria.
        // Atributo numérico aparece só se tiver faixa. Atributo = descrição, pra auditoria ser legível.
        private string Montar_Frase() {
            // Ordenado pelo texto do atributo, pra frase estável entre uma edição e outra (auditoria comparável).
            var dicFrase = new SortedDictionary<string, string>(StringComparer.Ordinal);

            // Keys are the raw attribute text with its numeric prefix, compared ordinally, so "10.
            // Largura" sorts before "2. Cor"; only the displayed text has the prefix removed by
            // Nome_Atributo.
            if (gridControl_Opcoes.DataSource is DataTable dtOpcoes) {
                foreach (DataRow dr in dtOpcoes.Rows) {
                    if (dr["marcada"] != DBNull.Value && Convert.ToBoolean(dr["marcada"])) {
                        string atributo = Convert.ToString(dr["atributo"]);
                        string opcao = Convert.ToString(dr["gratv_descricao"]).Trim();

                        // Várias opções do mesmo atributo marcadas: OU dentro do mesmo atributo.
                        if (dicFrase.ContainsKey(atributo))
                            dicFrase[atributo] = dicFrase[atributo] + " ou " + opcao;
                        else
                            dicFrase[atributo] = Nome_Atributo(atributo) + " = " + opcao;
                    }
                }
            }

            if (gridControl_Numericos.DataSource is DataTable dtNumericos) {
                foreach (DataRow dr in dtNumericos.Rows) {
                    if (dr["valor_minimo"] == DBNull.Value && dr["valor_maximo"] == DBNull.Value)
                        continue;

                    string atributo = Convert.ToString(dr["atributo"]);
                    // Decimal places come from the attribute: with precision 2, min 1500 and max
                    // 2000 give "de 1.500,00 até 2.000,00".
                    string formato = "N" + Convert.ToInt32(dr["gratr_precisao_decimais"]).ToString();
                    string faixa;

                    // Three shapes: both ends give "de X até Y", only the minimum gives "a partir
                    // de X", and only the maximum gives "até Y".
                    if (dr["valor_minimo"] != DBNull.Value && dr["valor_maximo"] != DBNull.Value)
                        faixa = $"de {Convert.ToDecimal(dr["valor_minimo"]).ToString(formato, myCultura)} até {Convert.ToDecimal(dr["valor_maximo"]).ToString(formato, myCultura)}";
                    else if (dr["valor_minimo"] != DBNull.Value)
                        faixa = $"a partir de {Convert.ToDecimal(dr["valor_minimo"]).ToString(formato, myCultura)}";
                    else
                        faixa = $"até {Convert.ToDecimal(dr["valor_maximo"]).ToString(formato, myCultura)}";

                    dicFrase[atributo] = Nome_Atributo(atributo) + " " + faixa;
                }
            }

            if (dicFrase.Count == 0)
                return "rota padrão do gerador (vale quando nenhuma outra regra serve)";

            // Example result: "Cor = Azul ou Verde e Largura de 1,00 até 2,00".
            return string.Join(" e ", dicFrase.Values);
        }

        // Tira do nome do atributo o prefixo numérico ("1. ").
        private static string Nome_Atributo(string sAtributo) {
            // Only the first ". " is cut: "1. Cor" gives "Cor", "3. Tam. M" gives "Tam. M", and a
            // name without it comes back unchanged.
            int iPonto = sAtributo.IndexOf(". ");
            return iPonto < 0 ? sAtributo : sAtributo.Substring(iPonto + 2);
        }

        private void Atualizar_Resumo() {
            // The placeholder shows while no route is chosen, so the sentence still reads while
            // the form is being filled in.
            string rota = comboBoxEdit_Rota.Text.IsNullOrWhiteSpace() ? "(escolha a rota matriz)" : comboBoxEdit_Rota.Text;

            labelControl_Resumo.Text = $"Leva para a rota {rota} os produtos com: {Montar_Frase()}.";
        }

        // Confere as faixas numéricas: casas decimais do atributo e mínimo não maior que o máximo.
        // Devolve string vazia se tudo bate, ou a pendência a exibir.
        private string Validar_Faixas() {
            // With no bound table there is nothing to check. Otherwise rows are checked in order
            // and the first problem found is returned, with decimals checked before min against
            // max.
            if (!(gridControl_Numericos.DataSource is DataTable dtNumericos))
                return string.Empty;

            foreach (DataRow dr in dtNumericos.Rows) {
                int iDecimais = Convert.ToInt32(dr["gratr_precisao_decimais"]);
                string atributo = Nome_Atributo(Convert.ToString(dr["atributo"]));

                foreach (string campo in new[] { "valor_minimo", "valor_maximo" }) {
                    if (dr[campo] != DBNull.Value) {
                        decimal valor = Convert.ToDecimal(dr[campo]);

                        // A value with more places than the attribute allows changes when rounded:
                        // precision 1 and 2.37 round to 2.4, so the check fails; 3.0 with
                        // precision 0 passes.
                        if (Math.Round(valor, iDecimais) != valor)
                            return $"O atributo {atributo} aceita {iDecimais} casa(s) decimal(is). Ajuste a faixa dele.";
                    }
                }

                // Equal ends are accepted, so min = max = 5 matches only the value 5.
                if (dr["valor_minimo"] != DBNull.Value && dr["valor_maximo"] != DBNull.Value &&
                    Convert.ToDecimal(dr["valor_minimo"]) > Convert.ToDecimal(dr["valor_maximo"]))
                    return $"Na faixa do atributo {atributo} o valor mínimo está maior que o máximo.";
            }

            return string.Empty;
        }

        private void Gravar() {
            // Confirma a edição pendente na grade numérica antes de ler.
            gridView_Numericos.CloseEditor();
            // Pushes a value still being typed into the DataTable; without this, Ler_Condicoes and
            // Validar_Faixas would miss the last edited cell.
            gridView_Numericos.UpdateCurrentRow();

            // The combo does not allow free text, so SelectedItem is null only when no route was
            // chosen.
            if (comboBoxEdit_Rota.SelectedItem == null) {
                Util.Mensagem.Exibir_Aviso("Escolha a rota matriz para onde esta regra leva os produtos.", this);
                return;
            }

            string avisoFaixas = Validar_Faixas();

            if (!avisoFaixas.IsNullOrWhiteSpace()) {
                Util.Mensagem.Exibir_Aviso(avisoFaixas, this);
                return;
            }

            // Chave is the rotaf_id text stored in Carregar.
            int iRota_Matriz_ID = Convert.ToInt32(comboBoxEdit_Rota.CALTARIX_Pegar_Item().Chave);
            // Built from the screen before any database work, for both the audit text and its
            // regra_nova field.
            string sRegraNova = $"rota [{comboBoxEdit_Rota.Text}], {Montar_Frase()}";
            bool bNova = (myGrrot_id == int.MinValue);

            // Empate: os empates do gerador são verificados antes e depois de gravar a regra.
            // Se a gravação criou empate novo, ela é desfeita e o empate é tratado.
            clsGerador_Rota_Regra_Empate objEmpate = null;
            int iRegra_Desfeita = int.MinValue;

            ConexaoSqlClient objConexao = null;
            bool bTransacaoAberta = false;

            try {
                Util.Trabalho.Iniciar(true);

                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

                // Ties before the save are read on the same connection, outside the transaction
                // that begins below.
                List<clsGerador_Rota_Regra_Empate> listAntes = clsGerador_Rota_Regra_Empate.Verificar(objConexao, myGerad_id);

                clsGerador_Produto_Rota_Regra objRegra = new clsGerador_Produto_Rota_Regra(Util.Sessao.Sessao_Atual, objConexao);

                objRegra.ID = myGrrot_id;
                // Only the ids of the generator and target route are set; that is what this save
                // passes along.
                objRegra.Gerador_Produto = new clsGerador_Produto(Util.Sessao.Sessao_Atual) { ID = myGerad_id };
                objRegra.Rota_Matriz = new clsRota_Fabricacao(Util.Sessao.Sessao_Atual) { ID = Convert.ToString(iRota_Matriz_ID) };
                objRegra.Observacoes = textEdit_Observacoes.Text.Trim();
                objRegra.Condicoes = Ler_Condicoes();

                // Regra + condições gravam juntas.
                objConexao.Transacao_Begin();
                // Tells the catch block that there is a transaction to undo.
                bTransacaoAberta = true;

                objRegra.Salvar();
                // Both run inside the same transaction, so a rollback removes the rule and its
                // conditions together.
                objRegra.Gravar_Condicoes();

                // Read inside the open transaction, so the result includes the uncommitted rule.
                List<clsGerador_Rota_Regra_Empate> listDepois = clsGerador_Rota_Regra_Empate.Verificar(objConexao, myGerad_id);

                // Only ties missing from listAntes count, so ties that existed before do not block
                // this save.
                List<clsGerador_Rota_Regra_Empate> listNovos = clsGerador_Rota_Regra_Empate.Novos(listAntes, listDepois);

                // Only one tie is handled per attempt; any other new tie appears when Gravar runs
                // again after the tie-break.
                if (listNovos.Count > 0) {
                    // Prefere o empate que envolve a própria regra em edição.
                    objEmpate = listNovos.FirstOrDefault(x => x.Regra_A == objRegra.ID || x.Regra_B == objRegra.ID) ?? listNovos[0];

                    // For a new rule this id belongs to a row the rollback discards; myGrrot_id
                    // keeps int.MinValue, so the next attempt saves it as new again.
                    iRegra_Desfeita = objRegra.ID; // Lido antes do rollback; vai para a mensagem do empate.

                    // Desfaz o que acabou de gravar; o usuário decide se cria o desempate.
                    objConexao.Transacao_Rollback();
                    bTransacaoAberta = false;
                }
                else {
                    // The audit event is written in the same transaction, so it commits only
                    // together with the rule and its conditions.
                    Util.Seguranca.Registrar_Evento(objConexao,
                        bNova ? eEventos.Gerador_Rota_Regra_Criada : eEventos.Gerador_Rota_Regra_Alterada,
                        GetType().FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "()",
                        comboBoxEdit_Rota.Text, Convert.ToString(objRegra.ID),
                        (bNova ? "Criação de regra de rota do gerador: " + sRegraNova + "."
                            : "Alteração de regra de rota do gerador: de [" + myRegra_Anterior + "] para [" + sRegraNova + "]."),
                        null,
                        new KeyValuePair<string, string>("gerad_id", Convert.ToString(myGerad_id)),
                        new KeyValuePair<string, string>("grrot_id", Convert.ToString(objRegra.ID)),
                        new KeyValuePair<string, string>("rotaf_id", Convert.ToString(iRota_Matriz_ID)),
                        new KeyValuePair<string, string>("regra_anterior", (bNova ? "(nova)" : myRegra_Anterior)),
                        new KeyValuePair<string, string>("regra_nova", sRegraNova));

                    objConexao.Transacao_Commit(false);
                    // Cleared before the id update so that a later exception does not try to roll
                    // back a committed transaction.
                    bTransacaoAberta = false;

                    myGrrot_id = objRegra.ID; // Passa a editar o registro recém-criado nas próximas gravações.
                }
            }
            catch (Exception ex) {
                // Desfaz as transações pendentes antes de exibir o erro.
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open && bTransacaoAberta) {
                    // Rolls back until the connection's counter reaches zero, covering any nested
                    // transactions. This happens only when a transaction was begun here, so errors
                    // in the first Verificar skip it.
                    while (objConexao.Contador_Transacoes > 0)
                        objConexao.Transacao_Rollback();
                }

                Util.Trabalho.Descansar();
                Exibir_Erro(ex);
                // The return still runs finally, which closes the connection; the form stays open
                // with the user's input.
                return;
            }
            finally {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                    objConexao.Fechar();

                Util.Trabalho.Descansar();
            }

            // Handled after the connection is closed and the busy indicator is off, because
            // Tratar_Empate shows dialogs and may re-enter Gravar, which opens its own connection.
            if (objEmpate != null) {
                Tratar_Empate(objEmpate, iRegra_Desfeita);
                return;
            }

            // Reached only after a commit with no new tie; the caller can then read ID.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        // Exibe o empate encontrado. Quando as 2 regras não marcam os mesmos atributos,
        // oferece criar uma regra de desempate com as condições das duas.
        private void Tratar_Empate(clsGerador_Rota_Regra_Empate objEmpate, int iRegra_Desfeita) {
            // The message cites the rule id that was rolled back.
            string mensagem = objEmpate.Montar_Mensagem(iRegra_Desfeita);

            // Mesmos atributos: não há desempate a oferecer, só o aviso.
            if (objEmpate.Mesmos_Atributos) {
                // The rule stays unsaved and the form stays open, so the user can change the
                // conditions and try again.
                Util.Mensagem.Exibir_Aviso_Longo("A regra não foi gravada.\r\n\r\n" + mensagem);
                return;
            }

            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao_Longa("A regra não foi gravada.\r\n\r\n" + mensagem +
                "\r\n\r\nDeseja criar agora a regra de desempate? Ela já vem com os atributos das duas, e você só escolhe a rota.")
                != DialogResult.Yes)
                return;

            // A fresh instance for a new rule, prefilled with the conditions of both tied rules;
            // its own Gravar runs the same tie check, so this can nest again.
            frmGerador_Rota_Regra frmDesempate = new frmGerador_Rota_Regra(myGerad_id, int.MinValue, objEmpate.Condicoes_Desempate());

            // If the tie-break dialog is cancelled, this rule stays unsaved and the form stays
            // open.
            if (frmDesempate.ShowDialog() != DialogResult.OK)
                return;

            // Com a regra de desempate gravada, grava esta regra de novo.
            Gravar();
        }

        private void Exibir_Erro(Exception ex) {
            // Erro 52270 do banco: a mensagem já vem pronta para o usuário.
            if (ex is SqlException objSqlException && objSqlException.Number == 52270) {
                // Shown as an informational flyout over this form, carrying only the database
                // message text.
                Util.Erros.Processar_Erro_Flyout(new MensagemInformativa_Exception(objSqlException.Message), this);
                return;
            }

            // Any other error goes to the general handler.
            Util.Erros.Processar_Erro(ex, null);
        }

        protected override void Dispose(bool disposing) {
            // components is never assigned in InitializeComponent, so this dispose runs only if
            // something else sets it.
            if (disposing && components != null)
                components.Dispose();

            base.Dispose(disposing);
        }

        /// <summary>
        /// The fill tab control is added before the bottom summary and the top panel, so it is
        /// docked last and takes the space they leave. The observations accept up to 1000
        /// characters, and the route combo's text editor is disabled.
        /// </summary>
        private void InitializeComponent() {
            this.panelControl_Topo = new DevExpress.XtraEditors.PanelControl();
            this.labelControl_Instrucoes = new DevExpress.XtraEditors.LabelControl();
            this.textEdit_Observacoes = new DevExpress.XtraEditors.TextEdit();
            this.labelControl_Observacoes = new DevExpress.XtraEditors.LabelControl();
            this.comboBoxEdit_Rota = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl_Rota = new DevExpress.XtraEditors.LabelControl();
            this.xtraTabControl_Condicoes = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPage_Lista = new DevExpress.XtraTab.XtraTabPage();
            this.gridControl_Opcoes = new DevExpress.XtraGrid.GridControl();
            this.gridView_Opcoes = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn_Opcao_Atributo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Opcao_Valor = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Opcao_TAG = new DevExpress.XtraGrid.Columns.GridColumn();
            this.xtraTabPage_Numericos = new DevExpress.XtraTab.XtraTabPage();
            this.gridControl_Numericos = new DevExpress.XtraGrid.GridControl();
            this.gridView_Numericos = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn_Numerico_Atributo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Numerico_Minimo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Numerico_Maximo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.labelControl_Resumo = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Topo)).BeginInit();
            this.panelControl_Topo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Observacoes.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Rota.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl_Condicoes)).BeginInit();
            this.xtraTabControl_Condicoes.SuspendLayout();
            this.xtraTabPage_Lista.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Opcoes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Opcoes)).BeginInit();
            this.xtraTabPage_Numericos.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Numericos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Numericos)).BeginInit();
            this.SuspendLayout();
            //
            // panelControl_Topo
            //
            this.panelControl_Topo.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl_Topo.Controls.Add(this.labelControl_Instrucoes);
            this.panelControl_Topo.Controls.Add(this.textEdit_Observacoes);
            this.panelControl_Topo.Controls.Add(this.labelControl_Observacoes);
            this.panelControl_Topo.Controls.Add(this.comboBoxEdit_Rota);
            this.panelControl_Topo.Controls.Add(this.labelControl_Rota);
            this.panelControl_Topo.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl_Topo.Location = new System.Drawing.Point(0, 0);
            this.panelControl_Topo.Name = "panelControl_Topo";
            this.panelControl_Topo.Size = new System.Drawing.Size(900, 104);
            this.panelControl_Topo.TabIndex = 0;
            //
            // labelControl_Instrucoes
            //
            this.labelControl_Instrucoes.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.labelControl_Instrucoes.Appearance.Options.UseTextOptions = true;
            this.labelControl_Instrucoes.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.labelControl_Instrucoes.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl_Instrucoes.Location = new System.Drawing.Point(12, 66);
            this.labelControl_Instrucoes.Name = "labelControl_Instrucoes";
            this.labelControl_Instrucoes.Size = new System.Drawing.Size(876, 34);
            this.labelControl_Instrucoes.TabIndex = 4;
            //
            // textEdit_Observacoes
            //
            this.textEdit_Observacoes.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.textEdit_Observacoes.Location = new System.Drawing.Point(100, 38);
            this.textEdit_Observacoes.Name = "textEdit_Observacoes";
            this.textEdit_Observacoes.Properties.MaxLength = 1000;
            this.textEdit_Observacoes.Size = new System.Drawing.Size(788, 20);
            this.textEdit_Observacoes.TabIndex = 3;
            //
            // labelControl_Observacoes
            //
            this.labelControl_Observacoes.Location = new System.Drawing.Point(12, 41);
            this.labelControl_Observacoes.Name = "labelControl_Observacoes";
            this.labelControl_Observacoes.Size = new System.Drawing.Size(63, 13);
            this.labelControl_Observacoes.TabIndex = 2;
            this.labelControl_Observacoes.Text = "Observações";
            //
            // comboBoxEdit_Rota
            //
            this.comboBoxEdit_Rota.Location = new System.Drawing.Point(100, 12);
            this.comboBoxEdit_Rota.Name = "comboBoxEdit_Rota";
            this.comboBoxEdit_Rota.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_Rota.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEdit_Rota.Size = new System.Drawing.Size(460, 20);
            this.comboBoxEdit_Rota.TabIndex = 1;
            //
            // labelControl_Rota
            //
            this.labelControl_Rota.Location = new System.Drawing.Point(12, 15);
            this.labelControl_Rota.Name = "labelControl_Rota";
            this.labelControl_Rota.Size = new System.Drawing.Size(59, 13);
            this.labelControl_Rota.TabIndex = 0;
            this.labelControl_Rota.Text = "Rota matriz";
            //
            // xtraTabControl_Condicoes
            //
            this.xtraTabControl_Condicoes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraTabControl_Condicoes.Location = new System.Drawing.Point(0, 104);
            this.xtraTabControl_Condicoes.Name = "xtraTabControl_Condicoes";
            this.xtraTabControl_Condicoes.SelectedTabPage = this.xtraTabPage_Lista;
            this.xtraTabControl_Condicoes.Size = new System.Drawing.Size(900, 408);
            this.xtraTabControl_Condicoes.TabIndex = 1;
            this.xtraTabControl_Condicoes.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
                this.xtraTabPage_Lista,
                this.xtraTabPage_Numericos});
            //
            // xtraTabPage_Lista
            //
            this.xtraTabPage_Lista.Controls.Add(this.gridControl_Opcoes);
            this.xtraTabPage_Lista.Name = "xtraTabPage_Lista";
            this.xtraTabPage_Lista.Size = new System.Drawing.Size(898, 383);
            this.xtraTabPage_Lista.Text = "Atributos de Lista";
            //
            // gridControl_Opcoes
            //
            this.gridControl_Opcoes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl_Opcoes.Location = new System.Drawing.Point(0, 0);
            this.gridControl_Opcoes.MainView = this.gridView_Opcoes;
            this.gridControl_Opcoes.Name = "gridControl_Opcoes";
            this.gridControl_Opcoes.Size = new System.Drawing.Size(898, 383);
            this.gridControl_Opcoes.TabIndex = 0;
            this.gridControl_Opcoes.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
                this.gridView_Opcoes});
            //
            // gridView_Opcoes
            //
            this.gridView_Opcoes.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
                this.gridColumn_Opcao_Atributo,
                this.gridColumn_Opcao_Valor,
                this.gridColumn_Opcao_TAG});
            this.gridView_Opcoes.GridControl = this.gridControl_Opcoes;
            this.gridView_Opcoes.Name = "gridView_Opcoes";
            this.gridView_Opcoes.OptionsView.ColumnAutoWidth = false;
            //
            // gridColumn_Opcao_Atributo
            //
            this.gridColumn_Opcao_Atributo.Caption = "Atributo";
            this.gridColumn_Opcao_Atributo.FieldName = "atributo";
            this.gridColumn_Opcao_Atributo.Name = "gridColumn_Opcao_Atributo";
            this.gridColumn_Opcao_Atributo.OptionsColumn.AllowEdit = false;
            this.gridColumn_Opcao_Atributo.OptionsColumn.ReadOnly = true;
            this.gridColumn_Opcao_Atributo.Visible = true;
            this.gridColumn_Opcao_Atributo.VisibleIndex = 0;
            this.gridColumn_Opcao_Atributo.Width = 200;
            //
            // gridColumn_Opcao_Valor
            //
            this.gridColumn_Opcao_Valor.Caption = "Valor";
            this.gridColumn_Opcao_Valor.FieldName = "gratv_descricao";
            this.gridColumn_Opcao_Valor.Name = "gridColumn_Opcao_Valor";
            this.gridColumn_Opcao_Valor.OptionsColumn.AllowEdit = false;
            this.gridColumn_Opcao_Valor.OptionsColumn.ReadOnly = true;
            this.gridColumn_Opcao_Valor.Visible = true;
            this.gridColumn_Opcao_Valor.VisibleIndex = 1;
            this.gridColumn_Opcao_Valor.Width = 620;
            //
            // gridColumn_Opcao_TAG
            //
            this.gridColumn_Opcao_TAG.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Opcao_TAG.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Opcao_TAG.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Opcao_TAG.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Opcao_TAG.Caption = "TAG";
            this.gridColumn_Opcao_TAG.FieldName = "gratv_tag";
            this.gridColumn_Opcao_TAG.Name = "gridColumn_Opcao_TAG";
            this.gridColumn_Opcao_TAG.OptionsColumn.AllowEdit = false;
            this.gridColumn_Opcao_TAG.OptionsColumn.ReadOnly = true;
            this.gridColumn_Opcao_TAG.ToolTip = "Identificador da opção no atributo. Distingue opções cadastradas com o mesmo texto.";
            this.gridColumn_Opcao_TAG.Visible = true;
            this.gridColumn_Opcao_TAG.VisibleIndex = 2;
            this.gridColumn_Opcao_TAG.Width = 50;
            //
            // xtraTabPage_Numericos
            //
            this.xtraTabPage_Numericos.Controls.Add(this.gridControl_Numericos);
            this.xtraTabPage_Numericos.Name = "xtraTabPage_Numericos";
            this.xtraTabPage_Numericos.Size = new System.Drawing.Size(898, 383);
            this.xtraTabPage_Numericos.Text = "Atributos Numéricos";
            //
            // gridControl_Numericos
            //
            this.gridControl_Numericos.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl_Numericos.Location = new System.Drawing.Point(0, 0);
            this.gridControl_Numericos.MainView = this.gridView_Numericos;
            this.gridControl_Numericos.Name = "gridControl_Numericos";
            this.gridControl_Numericos.Size = new System.Drawing.Size(898, 383);
            this.gridControl_Numericos.TabIndex = 0;
            this.gridControl_Numericos.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
                this.gridView_Numericos});
            //
            // gridView_Numericos
            //
            this.gridView_Numericos.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
                this.gridColumn_Numerico_Atributo,
                this.gridColumn_Numerico_Minimo,
                this.gridColumn_Numerico_Maximo});
            this.gridView_Numericos.GridControl = this.gridControl_Numericos;
            this.gridView_Numericos.Name = "gridView_Numericos";
            this.gridView_Numericos.OptionsView.ColumnAutoWidth = false;
            //
            // gridColumn_Numerico_Atributo
            //
            this.gridColumn_Numerico_Atributo.Caption = "Atributo";
            this.gridColumn_Numerico_Atributo.FieldName = "atributo";
            this.gridColumn_Numerico_Atributo.Name = "gridColumn_Numerico_Atributo";
            this.gridColumn_Numerico_Atributo.OptionsColumn.AllowEdit = false;
            this.gridColumn_Numerico_Atributo.OptionsColumn.ReadOnly = true;
            this.gridColumn_Numerico_Atributo.Visible = true;
            this.gridColumn_Numerico_Atributo.VisibleIndex = 0;
            this.gridColumn_Numerico_Atributo.Width = 260;
            //
            // gridColumn_Numerico_Minimo
            //
            this.gridColumn_Numerico_Minimo.Caption = "Mínimo (a partir de)";
            this.gridColumn_Numerico_Minimo.DisplayFormat.FormatString = "#,##0.##########";
            this.gridColumn_Numerico_Minimo.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Numerico_Minimo.FieldName = "valor_minimo";
            this.gridColumn_Numerico_Minimo.Name = "gridColumn_Numerico_Minimo";
            this.gridColumn_Numerico_Minimo.ToolTip = "Vazio: sem limite inferior. Para apagar, selecione a célula e tecle Delete.";
            this.gridColumn_Numerico_Minimo.Visible = true;
            this.gridColumn_Numerico_Minimo.VisibleIndex = 1;
            this.gridColumn_Numerico_Minimo.Width = 160;
            //
            // gridColumn_Numerico_Maximo
            //
            this.gridColumn_Numerico_Maximo.Caption = "Máximo (até)";
            this.gridColumn_Numerico_Maximo.DisplayFormat.FormatString = "#,##0.##########";
            this.gridColumn_Numerico_Maximo.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Numerico_Maximo.FieldName = "valor_maximo";
            this.gridColumn_Numerico_Maximo.Name = "gridColumn_Numerico_Maximo";
            this.gridColumn_Numerico_Maximo.ToolTip = "Vazio: sem limite superior. Para apagar, selecione a célula e tecle Delete.";
            this.gridColumn_Numerico_Maximo.Visible = true;
            this.gridColumn_Numerico_Maximo.VisibleIndex = 2;
            this.gridColumn_Numerico_Maximo.Width = 160;
            //
            // labelControl_Resumo
            //
            this.labelControl_Resumo.Appearance.Options.UseTextOptions = true;
            this.labelControl_Resumo.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.labelControl_Resumo.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.labelControl_Resumo.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl_Resumo.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.labelControl_Resumo.Location = new System.Drawing.Point(0, 512);
            this.labelControl_Resumo.Name = "labelControl_Resumo";
            this.labelControl_Resumo.Padding = new System.Windows.Forms.Padding(8, 0, 8, 0);
            this.labelControl_Resumo.Size = new System.Drawing.Size(900, 48);
            this.labelControl_Resumo.TabIndex = 2;
            //
            // frmGerador_Rota_Regra
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(900, 560);
            this.Controls.Add(this.xtraTabControl_Condicoes);
            this.Controls.Add(this.labelControl_Resumo);
            this.Controls.Add(this.panelControl_Topo);
            this.Name = "frmGerador_Rota_Regra";
            this.Text = "Regra de Rota";
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Topo)).EndInit();
            this.panelControl_Topo.ResumeLayout(false);
            this.panelControl_Topo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Observacoes.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Rota.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl_Condicoes)).EndInit();
            this.xtraTabControl_Condicoes.ResumeLayout(false);
            this.xtraTabPage_Lista.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Opcoes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Opcoes)).EndInit();
            this.xtraTabPage_Numericos.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Numericos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Numericos)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Dispose checks this container for null before disposing it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.PanelControl panelControl_Topo;
        private DevExpress.XtraEditors.LabelControl labelControl_Instrucoes;
        private DevExpress.XtraEditors.TextEdit textEdit_Observacoes;
        private DevExpress.XtraEditors.LabelControl labelControl_Observacoes;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Rota;
        private DevExpress.XtraEditors.LabelControl labelControl_Rota;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl_Condicoes;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage_Lista;
        /// <summary>
        /// Its DataSource is the options DataTable set in Carregar; the readers test it with "is
        /// DataTable", so before binding they see no conditions.
        /// </summary>
        private DevExpress.XtraGrid.GridControl gridControl_Opcoes;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Opcoes;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Opcao_Atributo;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Opcao_Valor;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Opcao_TAG;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage_Numericos;
        /// <summary>
        /// Holds the numeric DataTable, whose valor_minimo and valor_maximo are the only cells the
        /// user edits; its display format shows up to ten decimals, separate from the N format used
        /// in the phrase.
        /// </summary>
        private DevExpress.XtraGrid.GridControl gridControl_Numericos;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Numericos;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Numerico_Atributo;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Numerico_Minimo;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Numerico_Maximo;
        private DevExpress.XtraEditors.LabelControl labelControl_Resumo;
    }
}
