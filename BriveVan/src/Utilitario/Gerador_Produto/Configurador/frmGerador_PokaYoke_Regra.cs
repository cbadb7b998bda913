/*
 * Lets the user create or edit one rule for a product generator. A rule picks one attribute, says
 * whether the checked values are the only ones allowed or are forbidden, and lists the answers to
 * earlier attributes that make it apply. Carregar runs once the form is shown: it fills the
 * attribute list and, for an existing rule, restores its attribute, action and notes. Each
 * attribute change calls Carregar_Atributo, which loads either a checkbox grid of values or an
 * editable grid of numeric ranges, plus the condition options for the embedded conditions control.
 * Every edit rebuilds a readable sentence in the bottom label, and Gravar validates, saves and
 * audits inside one transaction.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Microsoft.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using CALTARIX.Exceptions;
using BriveVan.Objetos.Gerador;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using CALTARIX.Extensions;
using BriveVan.Componentes.Extensoes;


namespace BriveVan.Utilitario.Gerador_Produto.Configurador
{
    public partial class frmGerador_PokaYoke_Regra : DevExpress.XtraEditors.XtraForm
    {
        #region Propriedades;

        /// <summary>
        /// Stays int.MinValue for a new rule until Gravar commits; afterwards it holds the saved
        /// rule's id, so a caller can read it once the dialog returns OK.
        /// </summary>
        public int ID { get { return myGrpkr_id; } }

        /// <summary>
        /// Exibir_Erro compares SqlException.Number with this value to pick which error display to
        /// use.
        /// </summary>
        private const int ERRO_COMPILACAO = 52280;

        /// <summary>
        /// int.MinValue marks "not set" for the three ids below; myGratr_id stays there until
        /// Carregar_Atributo finds the chosen attribute in myAtributos.
        /// </summary>
        private int myGerad_id = int.MinValue;
        private int myGrpkr_id = int.MinValue;
        private int myGratr_id = int.MinValue;
        /// <summary>
        /// Attribute rows returned by the load procedure; Pegar_Atributo looks up name, value type
        /// and decimal precision here.
        /// </summary>
        private DataTable myAtributos;
        /// <summary>
        /// The rule sentence as it stood after loading an existing rule, kept so the audit entry
        /// can record both the old and the new wording.
        /// </summary>
        private string myRegra_Anterior = string.Empty;

        #endregion;

        #region Construtores;

        /// <summary>
        /// Leaving grpkr_id at int.MinValue opens the form for a new rule; any other value edits
        /// that rule.
        /// </summary>
        public frmGerador_PokaYoke_Regra(int gerad_id, int grpkr_id = int.MinValue)
        {
            myGerad_id = gerad_id;
            myGrpkr_id = grpkr_id;

            // The designer controls must exist before Inicializar_Componentes configures them and
            // before the handlers below are attached.
            InitializeComponent();

            Inicializar_Componentes();

            // Loading is deferred to Shown, so database work starts only once the form is on
            // screen.
            Shown += (s, e) => { Carregar(); };

            comboBoxEdit_Atributo.SelectedIndexChanged += (s, e) =>
            {
                // SelectedItem is null right after the item list is cleared; without this check
                // the key conversion would run on an empty selection.
                if (comboBoxEdit_Atributo.SelectedItem != null)
                    Carregar_Atributo(Convert.ToInt32(comboBoxEdit_Atributo.CALTARIX_Pegar_Item().Chave));
            };

            // Each of these handlers refreshes the summary sentence, so it follows every change to
            // the action, the checked values, the ranges and the conditions.
            radioGroup_Acao.SelectedIndexChanged += (s, e) => { Atualizar_Resumo(); };

            gridView_Valores.SelectionChanged += (s, e) => { Atualizar_Resumo(); };

            gridView_Faixas.CellValueChanged += (s, e) => { Atualizar_Resumo(); };

            gridView_Faixas.RowCountChanged += (s, e) => { Atualizar_Resumo(); };

            uscGerador_Regra_Condicoes.Condicoes_Alteradas += (s, e) => { Atualizar_Resumo(); };

            // With the range grid, Delete clears only the focused cell instead of removing the
            // row, which turns that end of the range into "no limit".
            gridView_Faixas.KeyDown += (s, e) =>
            {
                // Delete is left alone while a cell editor is open, so it still deletes text
                // inside the editor, and on the new-item row, whose handle is negative.
                if (e.KeyCode != Keys.Delete || gridView_Faixas.ActiveEditor != null ||
                    gridView_Faixas.FocusedRowHandle < 0)
                    return;

                if (gridView_Faixas.FocusedColumn == null)
                    return;

                // DBNull is the value Ler_Alvos reads as an open end; the cell change raises
                // CellValueChanged, which refreshes the summary.
                gridView_Faixas.SetRowCellValue(gridView_Faixas.FocusedRowHandle, gridView_Faixas.FocusedColumn, DBNull.Value);
                // Marking the key as handled keeps the grid from processing Delete any further.
                e.Handled = true;
            };
        }

        private void Inicializar_Componentes()
        {
            // Passes Gravar as the action for the save configuration of the form's button bar.
            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(ExtXtraForm.eTP_Conf.Salvar, Gravar, false);

            Text = myGrpkr_id == int.MinValue ? "Nova Regra de Poka-Yoke" :
                string.Format("Regra de Poka-Yoke nº {0}", myGrpkr_id);

            // Lets each condition be inverted, which Montar_Frase later renders as "não for".
            uscGerador_Regra_Condicoes.Permitir_Exceto = true;
            uscGerador_Regra_Condicoes.Orientacao = "Marque as respostas que fazem a regra valer. " +
                "Marque mais de um valor no mesmo atributo para aceitar qualquer um deles. " +
                "Atributos diferentes precisam ser atendidos ao mesmo tempo. " +
                "Só aparecem os atributos perguntados antes. " +
                "Com \"Não for\" marcado ao lado, o atributo vale quando a resposta é qualquer outra " +
                "(ex.: Taliscas não for N/A).";

            gridView_Valores.CALTARIX_Ajustar_UI(new ExtGridView.GridView_Atributos
            {
                Editavel = DevExpress.Utils.DefaultBoolean.False,
                Quebrar_Linha_Header = DevExpress.Utils.DefaultBoolean.True,
                Quebrar_Linha_Row = false,
                Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Horizontais = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Linhas_Verticais = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Rodape = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Checkbox_Selecao = true,
                Exibir_Foco_Na_Selecao = true,
                Exibir_Painel_Busca = true
            });

            // DevExpress binds the selection checkboxes to the "marcada" column, so checking a row
            // writes true there; Ler_Alvos and Textos_Alvos read the checked values from that
            // column.
            gridView_Valores.OptionsSelection.CheckBoxSelectorField = "marcada";

            gridView_Faixas.CALTARIX_Ajustar_UI(new ExtGridView.GridView_Atributos
            {
                Editavel = DevExpress.Utils.DefaultBoolean.True,
                Quebrar_Linha_Header = DevExpress.Utils.DefaultBoolean.True,
                Quebrar_Linha_Row = false,
                Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Horizontais = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Linhas_Verticais = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Rodape = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Checkbox_Selecao = false,
                Exibir_Foco_Na_Selecao = true,
                Exibir_Painel_Busca = false
            });

            // Only the two range ends are listed as editable in the range grid.
            gridView_Faixas.CALTARIX_Definir_Campos_Editaveis(new string[] { "valor_minimo", "valor_maximo" });
        }


        #endregion;

        #region Funcoes;

        /// <summary>
        /// Runs once from Shown. The attribute list must be in myAtributos before Carregar_Atributo
        /// or Pegar_Atributo can find anything, so it is filled first.
        /// </summary>
        private void Carregar()
        {
            CALTARIX.ConexaoSqlClient theConexaoSqlClient = null;
            // Filled only when an existing rule is loaded; once the connection is closed, it
            // drives selecting the attribute and loading its values.
            int theAtributo = int.MinValue;

            try
            {
                Util.Trabalho.Iniciar(true);

                theConexaoSqlClient = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

                CALTARIX.Stored_Procedure sp = new CALTARIX.Stored_Procedure("sp_frmGerador_PokaYoke_Regra_Carregar_Atributos");
                sp.Adicionar_Parametro("@gerad_id", SqlDbType.Int, myGerad_id, false);
                theConexaoSqlClient.Carregar_Stored_Procedure(sp);

                // A copy is kept in the field, so the attribute rows stay available after the
                // procedure's result set is gone.
                myAtributos = sp.Retorno_DataSet.Tables[0].Copy();

                // BeginUpdate/EndUpdate batch the item changes, so the combo refreshes once
                // instead of once per attribute.
                comboBoxEdit_Atributo.Properties.BeginUpdate();
                comboBoxEdit_Atributo.Properties.Items.Clear();

                // The key stored is gratr_id, which the SelectedIndexChanged handler converts back
                // with Convert.ToInt32; the display text comes from the "atributo" column, while
                // labels elsewhere use gratr_nome.
                foreach (DataRow rowAtributo in myAtributos.Rows)
                    comboBoxEdit_Atributo.CALTARIX_Adicionar_Item(Convert.ToString(rowAtributo["gratr_id"]), Convert.ToString(rowAtributo["atributo"]));

                comboBoxEdit_Atributo.Properties.EndUpdate();

                if (myGrpkr_id != int.MinValue)
                {
                    clsGerador_Produto_PokaYoke_Regra theRegra = new clsGerador_Produto_PokaYoke_Regra(Util.Sessao.Sessao_Atual, theConexaoSqlClient);
                    theRegra.ID = myGrpkr_id;
                    theRegra.Carregar();

                    theAtributo = theRegra.Atributo_ID;
                    // The enum is cast to int to match the 1 and 2 carried by the radio items.
                    radioGroup_Acao.EditValue = (int)theRegra.Acao;
                    textEdit_Observacoes.Text = theRegra.Observacoes;

                    // Trocar o atributo de uma regra já criada reembaralharia valores e condições
                    comboBoxEdit_Atributo.Properties.ReadOnly = true;
                }
            }
            catch (Exception ex)
            {
                // On failure the method returns before the attribute is selected, so
                // myRegra_Anterior stays empty and no values are loaded.
                Util.Trabalho.Descansar();
                Util.Erros.Processar_Erro(ex);
                return;
            }
            finally
            {
                // The connection is closed only if it ended up open, which covers both success and
                // failure.
                if (theConexaoSqlClient != null && theConexaoSqlClient.Estado_Conexao == ConnectionState.Open)
                    theConexaoSqlClient.Fechar();

                Util.Trabalho.Descansar();
            }

            if (theAtributo != int.MinValue)
            {
                // Selecting the item can raise SelectedIndexChanged, and that handler calls
                // Carregar_Atributo itself.
                comboBoxEdit_Atributo.CALTARIX_Posicionar_Item(Convert.ToString(theAtributo));

                // When the handler has already loaded this attribute, myGratr_id equals it and a
                // second round of queries is skipped.
                if (myGratr_id != theAtributo)
                    Carregar_Atributo(theAtributo);

                // Taken only after values, ranges and conditions are loaded, so it describes the
                // rule as stored; for a new rule it stays empty.
                myRegra_Anterior = Montar_Frase();
            }

            // Runs for new rules too, so the label shows the placeholder sentence from the start.
            Atualizar_Resumo();
        }

        /// <summary>
        /// Loads everything that depends on the chosen attribute: either the value grid or the
        /// range grid, plus the condition options for the conditions control, then switches the
        /// visible grid and the guidance text.
        /// </summary>
        private void Carregar_Atributo(int iGratr_id)
        {
            DataRow rowAtributo = Pegar_Atributo(iGratr_id);

            // An id missing from myAtributos is ignored, and the previous attribute stays loaded.
            if (rowAtributo == null)
                return;

            // Must be set before Atributo_Numerico, which reads the field rather than taking a
            // parameter.
            myGratr_id = iGratr_id;

            bool Numerico = Atributo_Numerico();
            string NomeAtributo = Convert.ToString(rowAtributo["gratr_nome"]);

            CALTARIX.ConexaoSqlClient theConexaoSqlClient = null;

            try
            {
                Util.Trabalho.Iniciar(true);

                theConexaoSqlClient = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

                // A new rule has no id yet, so DBNull is sent; with an id, the procedures receive
                // the rule being edited.
                object theParam_Grpkr = myGrpkr_id == int.MinValue ? DBNull.Value : (object)myGrpkr_id;

                CALTARIX.Stored_Procedure sp;

                // Numeric attributes are edited as min/max ranges, other attributes as a list of
                // checkable values.
                if (Numerico)
                {
                    sp = new CALTARIX.Stored_Procedure("sp_frmGerador_PokaYoke_Regra_Carregar_Faixas");
                    // Only the rule id is passed here, unlike the value query, which also receives
                    // the attribute.
                    sp.Adicionar_Parametro("@grpkr_id", SqlDbType.Int, theParam_Grpkr, false);
                    theConexaoSqlClient.Carregar_Stored_Procedure(sp);

                    gridControl_Faixas.DataSource = sp.Retorno_DataSet.Tables[0].Copy();
                    // The other grid's source is cleared, so Ler_Alvos and Textos_Alvos find only
                    // one kind of target and never mix values with ranges.
                    gridControl_Valores.DataSource = null;
                }
                else
                {
                    sp = new CALTARIX.Stored_Procedure("sp_frmGerador_PokaYoke_Regra_Carregar_Valores");
                    sp.Adicionar_Parametro("@gratr_id", SqlDbType.Int, iGratr_id, false);
                    sp.Adicionar_Parametro("@grpkr_id", SqlDbType.Int, theParam_Grpkr, false);
                    theConexaoSqlClient.Carregar_Stored_Procedure(sp);

                    gridControl_Valores.DataSource = sp.Retorno_DataSet.Tables[0].Copy();
                    gridControl_Faixas.DataSource = null;
                }

                // Condition data is loaded in two tables, option answers and numeric answers, and
                // both go to the conditions control in one call.
                sp = new CALTARIX.Stored_Procedure("sp_frmGerador_PokaYoke_Regra_Carregar_Condicoes_Opcoes");
                sp.Adicionar_Parametro("@gerad_id", SqlDbType.Int, myGerad_id, false);
                sp.Adicionar_Parametro("@gratr_id", SqlDbType.Int, iGratr_id, false);
                sp.Adicionar_Parametro("@grpkr_id", SqlDbType.Int, theParam_Grpkr, false);
                theConexaoSqlClient.Carregar_Stored_Procedure(sp);

                DataTable theCondOpcoes = sp.Retorno_DataSet.Tables[0].Copy();

                sp = new CALTARIX.Stored_Procedure("sp_frmGerador_PokaYoke_Regra_Carregar_Condicoes_Numericos");
                sp.Adicionar_Parametro("@gerad_id", SqlDbType.Int, myGerad_id, false);
                sp.Adicionar_Parametro("@gratr_id", SqlDbType.Int, iGratr_id, false);
                sp.Adicionar_Parametro("@grpkr_id", SqlDbType.Int, theParam_Grpkr, false);
                theConexaoSqlClient.Carregar_Stored_Procedure(sp);

                DataTable theCondNumericas = sp.Retorno_DataSet.Tables[0].Copy();

                // The conditions control receives both tables in a single call.
                uscGerador_Regra_Condicoes.Carregar(theCondOpcoes, theCondNumericas);
            }
            catch (Exception ex)
            {
                // The error is reported but the method continues, so the grid switch and labels
                // below still follow the chosen attribute.
                Util.Trabalho.Descansar();
                Util.Erros.Processar_Erro(ex);
            }
            finally
            {
                if (theConexaoSqlClient != null && theConexaoSqlClient.Estado_Conexao == ConnectionState.Open)
                    theConexaoSqlClient.Fechar();

                Util.Trabalho.Descansar();
            }

            // Both grids fill the same area of the group, so exactly one is shown.
            gridControl_Valores.Visible = !Numerico;
            gridControl_Faixas.Visible = Numerico;

            groupControl_Valores.Text = "Valores de " + NomeAtributo;

            // For example, for a numeric attribute, a row with minimum 10 and an empty maximum
            // means "10 or more", and 10 in both ends means exactly 10.
            labelControl_Valores_Orientacao.Text = Numerico ?
                "Informe os valores de " + NomeAtributo + ", um por linha, na linha vazia do fim da grade. " +
                "Para um valor exato, repita o número no mínimo e no máximo. " +
                "Para uma faixa, deixe vazia a ponta sem limite. " +
                "Linha com as duas pontas vazias é ignorada."
                :
                "Marque os valores de " + NomeAtributo + " que a regra só permite ou não permite.";

            // The sentence is rebuilt because both the target and the conditions have changed.
            Atualizar_Resumo();
        }

        /// <summary>
        /// Returns the first attribute row with this id, or null when the list isn't loaded yet or
        /// has no such id.
        /// </summary>
        private DataRow Pegar_Atributo(int iGratr_id)
        {
            if (myAtributos == null)
                return null;

            // The id is an int, so the filter text is a plain number comparison such as "gratr_id
            // = 15".
            DataRow[] rows = myAtributos.Select(string.Format("gratr_id = {0}", iGratr_id));

            if (rows.Length == 0)
                return null;

            return rows[0];
        }

        /// <summary>
        /// False when no attribute is chosen, so an unset form behaves as a value attribute.
        /// </summary>
        private bool Atributo_Numerico()
        {
            DataRow rowAtributo = Pegar_Atributo(myGratr_id);

            return rowAtributo != null && Convert.ToInt32(rowAtributo["gratr_tipo_valor"]) == (int)clsGerador_Produto_Atributo.eTipoValor.Numerico;
        }

        private clsGerador_Produto_PokaYoke_Regra.eAcao Ler_Acao()
        {
            // Nothing is selected until the user picks an option or an existing rule is loaded;
            // that state maps to Desconhecida, which Gravar rejects.
            if (radioGroup_Acao.EditValue == null || radioGroup_Acao.EditValue == DBNull.Value)
                return clsGerador_Produto_PokaYoke_Regra.eAcao.Desconhecida;

            // The radio items carry 1 and 2, and the value is cast straight to eAcao.
            return (clsGerador_Produto_PokaYoke_Regra.eAcao)Convert.ToInt32(radioGroup_Acao.EditValue);
        }

        /// <summary>Valores/faixas marcados, em formato de gravação.</summary>
        private List<clsGerador_Produto_PokaYoke_Regra_Alvo> Ler_Alvos()
        {
            List<clsGerador_Produto_PokaYoke_Regra_Alvo> theAlvos = new List<clsGerador_Produto_PokaYoke_Regra_Alvo>();

            DataTable dtValores = gridControl_Valores.DataSource as DataTable;

            if (dtValores != null)
            {
                foreach (DataRow row in dtValores.Rows)
                {
                    // An unchecked row can hold DBNull or false, and both are skipped.
                    if (row["marcada"] == DBNull.Value || !Convert.ToBoolean(row["marcada"]))
                        continue;

                    theAlvos.Add(new clsGerador_Produto_PokaYoke_Regra_Alvo
                    {
                        Valor_ID = Convert.ToInt32(row["gratv_id"])
                    });
                }
            }

            DataTable dtFaixas = gridControl_Faixas.DataSource as DataTable;

            if (dtFaixas != null)
            {
                // Range rows can be empty or deleted, so both cases are filtered before building
                // targets.
                foreach (DataRow row in dtFaixas.Rows)
                {
                    // A deleted row's fields can't be read normally, so it is skipped before any
                    // column is touched.
                    if (row.RowState == DataRowState.Deleted)
                        continue;
                    // A row with both ends empty means nothing, matching the guidance text that
                    // says such a line is ignored.
                    if (row["valor_minimo"] == DBNull.Value && row["valor_maximo"] == DBNull.Value)
                        continue;

                    // An empty end becomes decimal.MinValue, which the rest of the form reads as
                    // "no limit"; for example, min 5 with max empty gives (5, MinValue).
                    theAlvos.Add(new clsGerador_Produto_PokaYoke_Regra_Alvo
                    {
                        Valor_Minimo = row["valor_minimo"] == DBNull.Value ? decimal.MinValue : Convert.ToDecimal(row["valor_minimo"]),
                        Valor_Maximo = row["valor_maximo"] == DBNull.Value ? decimal.MinValue : Convert.ToDecimal(row["valor_maximo"])
                    });
                }
            }

            return theAlvos;
        }

        /// <summary>Textos dos valores/faixas marcados, já formatados.</summary>
        private List<string> Textos_Alvos()
        {
            List<string> theTextos = new List<string>();

            DataTable dtValores = gridControl_Valores.DataSource as DataTable;

            if (dtValores != null)
            {
                foreach (DataRow row in dtValores.Rows)
                {
                    // Same "marcada" filter as Ler_Alvos, so the sentence lists exactly the values
                    // that would be saved.
                    if (row["marcada"] == DBNull.Value || !Convert.ToBoolean(row["marcada"]))
                        continue;

                    // texto_frase is the wording used inside the sentence, which is not
                    // necessarily the descricao shown in the grid.
                    theTextos.Add(Convert.ToString(row["texto_frase"]).Trim());
                }
            }

            DataRow rowAtributo = Pegar_Atributo(myGratr_id);
            // Precision falls back to 0 when no attribute is chosen.
            int Precisao = rowAtributo == null ? 0 : Convert.ToInt32(rowAtributo["gratr_precisao_decimais"]);

            // Only targets whose Valor_ID is int.MinValue are treated as ranges here; the checked
            // values were added above. Sorting by minimum puts open-bottom ranges first, because
            // MinValue sorts lowest.
            foreach (clsGerador_Produto_PokaYoke_Regra_Alvo alvo in Ler_Alvos().Where(x => x.Valor_ID == int.MinValue).OrderBy(x => x.Valor_Minimo))
            {
                // The decimal.MinValue markers are turned back into nulls, so the conditions
                // control formats open ends.
                theTextos.Add(uscGerador_Regra_Condicoes.Texto_Faixa(
                    alvo.Valor_Minimo == decimal.MinValue ? null : (decimal?)alvo.Valor_Minimo,
                    alvo.Valor_Maximo == decimal.MinValue ? null : (decimal?)alvo.Valor_Maximo,
                    Precisao));
            }

            return theTextos;
        }

        /// <summary>Frase da regra, em português de leitura: "Se X for A e Y for B, então Z só pode ser C ou D."</summary>
        private string Montar_Frase()
        {
            // Each condition part becomes one clause; the clauses are joined with ", e " further
            // down.
            List<string> theCondicoes = new List<string>();

            foreach (uscGerador_Regra_Condicoes.clsParte parte in uscGerador_Regra_Condicoes.Partes())
            {
                // An inverted part with values reads "Cor não for Azul nem Verde".
                if (parte.Valores.Count > 0 && parte.Exceto)
                    theCondicoes.Add(parte.Atributo + " não for " + string.Join(" nem ", parte.Valores));
                else
                {
                    // A part without values is a numeric range and is phrased by Texto_Faixa. For
                    // example, Valores ["Azul","Verde"] gives "Cor for Azul ou Verde".
                    string segundaParte = parte.Valores.Count > 0 ? string.Join(" ou ", parte.Valores) :
                        uscGerador_Regra_Condicoes.Texto_Faixa(parte.Minimo, parte.Maximo, parte.Precisao);
                    theCondicoes.Add(parte.Atributo + " for " + segundaParte);
                }
            }

            DataRow rowAtributo = Pegar_Atributo(myGratr_id);
            // Placeholders stand in for missing choices, so the sentence can be shown before the
            // rule is complete.
            string NomeAtributo = rowAtributo == null ? "(escolha o atributo)" : Convert.ToString(rowAtributo["gratr_nome"]);

            clsGerador_Produto_PokaYoke_Regra.eAcao Acao = Ler_Acao();
            string Verbo;

            if (Acao == clsGerador_Produto_PokaYoke_Regra.eAcao.So_Permite)
                Verbo = " só pode ser ";
            else if (Acao == clsGerador_Produto_PokaYoke_Regra.eAcao.Nao_Permite)
                Verbo = " não pode ser ";
            else
                Verbo = " (escolha o que a regra faz) ";

            List<string> theTextos = Textos_Alvos();

            string Alvos;

            // With three targets A, B, C, Nao_Permite gives "A, B nem C" and So_Permite gives "A,
            // B ou C".
            if (theTextos.Count == 0)
                Alvos = "(nenhum valor marcado)";
            else if (theTextos.Count == 1)
                Alvos = theTextos[0];
            else
                Alvos = string.Join(", ", theTextos.Take(theTextos.Count - 1)) +
                    (Acao == clsGerador_Produto_PokaYoke_Regra.eAcao.Nao_Permite ? " nem " : " ou ") + theTextos.Last();

            // Without conditions, a reminder replaces the "Se ..., então" prefix.
            string Prefixo = theCondicoes.Count == 0 ?
                "(Falta marcar em \"Quando\" as respostas que fazem a regra valer) " :
                "Se " + string.Join(", e ", theCondicoes) + ", então ";

            // For example: "Se Cor for Azul, então Tampa só pode ser Inox ou Aço."
            return Prefixo + NomeAtributo + Verbo + Alvos + ".";
        }

        private void Atualizar_Resumo()
        {
            labelControl_Resumo.Text = Montar_Frase();
        }

        /// <summary>
        /// Faixas do atributo numérico: decimais dentro da precisão e mínimo <= máximo.
        /// </summary>
        private string Validar_Faixas_Alvo()
        {
            // Value attributes have nothing to check here, so they return an empty message.
            DataRow rowAtributo = Pegar_Atributo(myGratr_id);

            if (rowAtributo == null || !Atributo_Numerico())
                return string.Empty;

            int Precisao = Convert.ToInt32(rowAtributo["gratr_precisao_decimais"]);
            string NomeAtributo = Convert.ToString(rowAtributo["gratr_nome"]);

            // Returns the first problem found; an empty string means every range passed.
            foreach (clsGerador_Produto_PokaYoke_Regra_Alvo alvo in Ler_Alvos())
            {
                foreach (decimal Ponta in new[] { alvo.Valor_Minimo, alvo.Valor_Maximo })
                {
                    // An open end has no digits to check.
                    if (Ponta == decimal.MinValue)
                        continue;

                    // With precision 2, 1.234 rounds to 1.23, which differs, so the value is
                    // rejected; 1.23 passes.
                    if (decimal.Round(Ponta, Precisao) != Ponta)
                        return string.Format("O atributo {0} aceita {1} casa(s) decimal(is). Ajuste os valores.", NomeAtributo, Precisao);
                }

                // The order check needs both ends; min 5 with max 3 fails, while min 5 with an
                // open max passes.
                if (alvo.Valor_Minimo != decimal.MinValue &&
                    alvo.Valor_Maximo != decimal.MinValue &&
                    alvo.Valor_Minimo > alvo.Valor_Maximo)
                    return "Numa faixa de " + NomeAtributo + " o valor mínimo está maior que o máximo.";
            }

            return string.Empty;
        }

        /// <summary>
        /// Runs from the save button. The checks go from cheapest to most detailed, and nothing
        /// touches the database until all of them pass.
        /// </summary>
        private void Gravar()
        {
            // Confirmar as edições em aberto antes de coletar o que foi digitado
            gridView_Faixas.CloseEditor();
            gridView_Faixas.UpdateCurrentRow();
            // Pending edits inside the conditions control are committed as well, before its
            // contents are read and validated.
            uscGerador_Regra_Condicoes.Encerrar_Edicao();

            // Without an attribute there is nothing for the rule to control, so this is checked
            // before anything else.
            if (myGratr_id == int.MinValue)
            {
                Util.Mensagem.Exibir_Aviso("Escolha o atributo que a regra controla.", this);
                return;
            }

            if (Ler_Acao() == clsGerador_Produto_PokaYoke_Regra.eAcao.Desconhecida)
            {
                Util.Mensagem.Exibir_Aviso("Escolha o que a regra faz: só permitir ou não permitir os valores marcados.", this);
                return;
            }

            // Target ranges are validated first; the condition ranges are checked only when the
            // targets passed, so at most one message is shown.
            string Mensagem = Validar_Faixas_Alvo();

            if (Mensagem.IsNullOrWhiteSpace())
                Mensagem = uscGerador_Regra_Condicoes.Validar_Faixas();

            if (!Mensagem.IsNullOrWhiteSpace())
            {
                Util.Mensagem.Exibir_Aviso(Mensagem, this);
                return;
            }

            // Built before saving, so the audit entry holds the exact sentence that was on screen
            // when the user confirmed.
            string Regra_Nova = Montar_Frase();
            // Captured now because myGrpkr_id changes after the commit, and both the event type
            // and the audit text depend on it.
            bool Criando = myGrpkr_id == int.MinValue;

            CALTARIX.ConexaoSqlClient theConexaoSqlClient = null;
            // Tells the catch block whether a rollback is needed; it goes back to false once the
            // commit succeeds.
            bool TransacaoIniciada = false;

            try
            {
                Util.Trabalho.Iniciar(true);

                theConexaoSqlClient = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

                clsGerador_Produto_PokaYoke_Regra theRegra = new clsGerador_Produto_PokaYoke_Regra(Util.Sessao.Sessao_Atual, theConexaoSqlClient);
                // For a new rule this is int.MinValue; the saved id is read back from theRegra.ID
                // afterwards.
                theRegra.ID = myGrpkr_id;
                theRegra.Gerador_Produto = new clsGerador_Produto(Util.Sessao.Sessao_Atual) { ID = myGerad_id };
                theRegra.Atributo = new clsGerador_Produto_Atributo(Util.Sessao.Sessao_Atual) { ID = myGratr_id };
                theRegra.Acao = Ler_Acao();
                theRegra.Observacoes = textEdit_Observacoes.Text.Trim();
                theRegra.Alvos = Ler_Alvos();
                // The control's condition rows are copied field by field into the rule's own
                // condition type.
                theRegra.Condicoes = uscGerador_Regra_Condicoes.Ler().Select(x => new clsGerador_Produto_PokaYoke_Regra_Condicao
                {
                    Atributo_ID = x.Atributo_ID,
                    Valor_ID = x.Valor_ID,
                    Valor_Minimo = x.Valor_Minimo,
                    Valor_Maximo = x.Valor_Maximo,
                    Exceto = x.Exceto
                }).ToList();

                // The rule, its targets, its conditions and the audit entry share this one
                // transaction.
                theConexaoSqlClient.Transacao_Begin();
                TransacaoIniciada = true;

                theRegra.Salvar();
                theRegra.Gravar_Alvos_E_Condicoes();

                // A auditoria registra o que mudou, não só que algo mudou
                Util.Seguranca.Registrar_Evento(theConexaoSqlClient,
                    Criando ? BriveVan.Objetos.Eventos.eEventos.Gerador_PokaYoke_Regra_Criada :
                        BriveVan.Objetos.Eventos.eEventos.Gerador_PokaYoke_Regra_Alterada,
                    this.GetType().FullName + ".Gravar()",
                    comboBoxEdit_Atributo.Text, Convert.ToString(theRegra.ID),
                    Criando ? "Criação de regra de Poka-Yoke: " + Regra_Nova :
                        "Alteração de regra de Poka-Yoke: de [" + myRegra_Anterior + "] para [" + Regra_Nova + "]",
                    null,
                    new[]
                    {
                        new KeyValuePair<string, string>("gerad_id", Convert.ToString(myGerad_id)),
                        new KeyValuePair<string, string>("grpkr_id", Convert.ToString(theRegra.ID)),
                        new KeyValuePair<string, string>("gratr_id", Convert.ToString(myGratr_id)),
                        new KeyValuePair<string, string>("regra_anterior", Criando ? "(nova)" : myRegra_Anterior),
                        new KeyValuePair<string, string>("regra_nova", Regra_Nova)
                    });

                // Cleared right after commit, so a later failure doesn't try to roll back
                // committed work.
                theConexaoSqlClient.Transacao_Commit(false);
                TransacaoIniciada = false;

                // Updating the field makes the ID property return the saved id to whoever opened
                // the form.
                myGrpkr_id = theRegra.ID;
            }
            catch (Exception ex)
            {
                if (theConexaoSqlClient != null && theConexaoSqlClient.Estado_Conexao == ConnectionState.Open && TransacaoIniciada)
                {
                    // Rolls back repeatedly until the connection's transaction counter reaches
                    // zero, which also covers nested transactions left open by the calls inside
                    // the try.
                    while (theConexaoSqlClient.Contador_Transacoes > 0)
                        theConexaoSqlClient.Transacao_Rollback();
                }

                Util.Trabalho.Descansar();

                Exibir_Erro(ex);

                // Returning here leaves the form open with the user's input, so the save can be
                // retried.
                return;
            }
            finally
            {
                if (theConexaoSqlClient != null && theConexaoSqlClient.Estado_Conexao == ConnectionState.Open)
                    theConexaoSqlClient.Fechar();

                Util.Trabalho.Descansar();
            }

            // DialogResult is set to OK only on this success path, so the caller can tell a saved
            // rule from a cancelled form.
            DialogResult = DialogResult.OK;
            Close();
        }

        private void Exibir_Erro(Exception ex)
        {
            // Only a SqlException carrying the ERRO_COMPILACAO number gets the informational
            // flyout with the server's message text; every other error goes to the general
            // handler.
            SqlException sqlEx = ex as SqlException;

            if (sqlEx != null && sqlEx.Number == ERRO_COMPILACAO)
            {
                Util.Erros.Processar_Erro_Flyout(new MensagemInformativa_Exception(sqlEx.Message), this);
                return;
            }

            Util.Erros.Processar_Erro(ex);
        }

        #endregion;

        #region Destrutor;

        protected override void Dispose(bool disposing)
        {
            // Releases the designer's component container, if there is one, before the base form
            // is disposed.
            if (disposing && (components != null))
                components.Dispose();

            base.Dispose(disposing);
        }

        #endregion;
    }
}
