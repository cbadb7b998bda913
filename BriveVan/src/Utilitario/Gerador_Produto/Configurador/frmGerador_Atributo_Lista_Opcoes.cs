/*
 * Lists the options of one product-generator attribute in an editable DevExpress grid and writes
 * each accepted cell edit straight to the Gerador_Produto_Atributo_Valor table. A stored procedure
 * loads the grid, filtered by the attribute id given to the constructor. Every add, delete,
 * inactivation or failed edit reloads the grid, usually refocusing the option it touched. Edits
 * pass three stages: ShowingEditor refuses cells by flag, permission and generated-record state,
 * ValidatingEditor checks value rules such as the TAG range, and CellValueChanged runs an UPDATE
 * with an audit event in one transaction. An option can be deleted only when nothing depends on it
 * and it holds the highest TAG; otherwise the user is offered inactivation, which keeps the row
 * but sets its inactivation date.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using CALTARIX;
using CALTARIX.Extensions;
using BriveVan.Componentes.CALTARIXErro;
using BriveVan.Componentes.CALTARIXFormularios;
using BriveVan.Componentes.Extensoes;
using BriveVan.Objetos.Eventos;
using BriveVan.Objetos.Gerador;
using BriveVan._Util.Seguranca;
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace BriveVan.Utilitario.Gerador_Produto.Configurador
{
    public class frmGerador_Atributo_Lista_Opcoes : XtraForm
    {

        /// <summary>
        /// Attribute whose options are listed. It is set once by the constructor and used as the
        /// query filter, as the parent of new options and as a key in every audit event.
        /// </summary>
        private int myGratv_gratr_id = int.MinValue;
        /// <summary>
        /// Set while CellValueChanged writes the paired formation-text cell itself. The change
        /// event raised by that write then returns early instead of issuing a second UPDATE and
        /// audit entry.
        /// </summary>
        private bool myAlreraizando_Celula;
        /// <summary>
        /// Cell text captured in ShowingEditor before editing starts.
        /// Registrar_Log_Alteracao_Celula logs it as the previous value, so it only holds for the
        /// edit that followed the latest editor opening.
        /// </summary>
        private string myValor_Anterior_Celula = string.Empty;

        /// <summary>
        /// Campos do grid que acompanham a inclusão no código: o campo [Compõe o Código] ou [Compõe a Descrição] precisa estar marcado para o campo de formação de texto acompanhado poder ser alterado.
        /// </summary>
        private static readonly Dictionary<string, string> myCampos_Compoe = new Dictionary<string, string>()
        {
            { "gratv_compoe_codigo", "gratv_texto_formacao_codigo" },
            { "gratv_compoe_descricao", "gratv_texto_formacao_descricao" },
        };

        /// <summary>
        /// Para cada campo de formação de texto: o texto que aparece na célula quando ele está vazio, já que vazio significa [usa o valor de exibição].
        /// </summary>
        private static readonly Dictionary<string, string> myTexto_Padrao = new Dictionary<string, string>()
        {
            { "gratv_texto_formacao_codigo", "(usa o valor de exibição)" },
            { "gratv_texto_formacao_descricao", "(usa o valor de exibição)" },
        };

        /// <summary>
        /// Campos de formação e de fórmula ficam ocultos em modo básico, já que a enorme maioria dos atributos se encaixa no mecânico [Valor de Exibição] + [Compõe o Código/Descrição] + [Omitir da Descrição Técnica].
        /// </summary>
        private static readonly string[] myCampos_Avancados = new[]
        {
            "gratv_texto_formacao_codigo",
            "gratv_texto_formacao_descricao",
            "gratv_formula_codigo",
            "gratv_formula_descricao",
        };

        /// <summary>
        /// Campos que aceitam ficar vazio no banco (NULL) - os demais são obrigatórios e ficam como String.Empty quando o usuário apaga o conteúdo.
        /// </summary>
        private static readonly string[] myCampos_Texto_Opcionais = new[]
        {
            "gratv_formula_codigo",
            "gratv_formula_descricao",
            "gratv_texto_formacao_codigo",
            "gratv_texto_formacao_descricao",
            "gratv_observacoes",
        };

        /// <summary>
        /// Grid permanece editável. Somente campos presentes aqui podem ser alterados - os demais são somente leitura.
        /// </summary>
        private static readonly string[] myCampos_Editaveis = new[]
        {
            "gratv_formula_codigo",
            "gratv_formula_descricao",
            "gratv_valor_literal",
            "gratv_texto_formacao_codigo",
            "gratv_texto_formacao_descricao",
            "gratv_observacoes",
            "gratv_tag",
            "gratv_ordem",
            "gratv_compoe_codigo",
            "gratv_compoe_descricao",
            "gratv_omitir_descricao_tecnica",
        };

        /// <summary>
        /// The attribute id is stored before InitializeComponent, so every handler wired below
        /// already sees it. The grid itself is not loaded until the form is shown.
        /// </summary>
        public frmGerador_Atributo_Lista_Opcoes(int gratv_gratr_id)
        {
            this.myGratv_gratr_id = gratv_gratr_id;

            InitializeComponent();
            // Must follow InitializeComponent, because it looks up the designer columns by field
            // name and attaches the check editor to them.
            Inicializar_Componentes();

            // Loading on Shown rather than here lets the form appear before the stored procedure
            // runs.
            this.Shown += (s, e) => Atualizar_Grid();

            barButtonItem_Atualizar.ItemClick += (s, e) => Atualizar_Grid();
            barButtonItem_Add.ItemClick += (s, e) => Adicionar();
            barButtonItem_Excluir.ItemClick += (s, e) => Excluir();
            barButtonItem_Inativar.ItemClick += (s, e) => Alternar_Inativacao();
            barCheckItem_Avancados.CheckedChanged += (s, e) => Alternar_Campos_Avancados(barCheckItem_Avancados.Checked);

            // Editing pipeline: ShowingEditor can refuse to open the editor, ValidatingEditor can
            // reject the typed value, and CellValueChanged persists what was accepted.
            gridView_Itens.ShowingEditor += GridView_Itens_ShowingEditor;
            gridView_Itens.ValidatingEditor += GridView_Itens_ValidatingEditor;
            gridView_Itens.CellValueChanged += GridView_Itens_CellValueChanged;
            // Keeps the Excluir and Inativar buttons in step with the focused row, including the
            // swap between the Inativar and Reativar captions.
            gridView_Itens.FocusedRowChanged += (s, e) => Gerenciar_Ribbon();
        }

        private void Inicializar_Componentes()
        {
            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_1_Imagem_16(false);

            BriveVan.Componentes.Extensoes.ExtGridView.GridView_Atributos propriedades = new BriveVan.Componentes.Extensoes.ExtGridView.GridView_Atributos()
            {
                Editavel = DefaultBoolean.True,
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
                Permitir_Filtrar_Coluna = true,
            };
            // Applies the settings in propriedades. Editavel True keeps the view editable, so the
            // per-column list below decides which cells accept input.
            BriveVan.Componentes.Extensoes.ExtGridView.CALTARIX_Ajustar_UI(this.gridView_Itens, propriedades);
            // Restricts input to the columns in myCampos_Editaveis. Other columns, such as the
            // resulting code and description, stay read-only.
            BriveVan.Componentes.Extensoes.ExtGridView.CALTARIX_Definir_Campos_Editaveis(this.gridView_Itens, false, myCampos_Editaveis);
            // Both handlers only change how cells look or read; neither writes to the data source.
            gridView_Itens.RowCellStyle += GridView_Itens_RowCellStyle;
            gridView_Itens.CustomColumnDisplayText += GridView_Itens_CustomColumnDisplayText;
            // Starts with the red image, which matches the Inativar caption Gerenciar_Ribbon shows
            // when no inactive row is focused.
            this.barButtonItem_Inativar.ImageOptions.SvgImage = this.svgImageCollection["vermelho"];

            Criar_Editor_Compoe();
            Alternar_Campos_Avancados(barCheckItem_Avancados.Checked);
            // No data is loaded yet, so Gerenciar_Ribbon finds no focused row and leaves Excluir
            // and Inativar disabled until Atualizar_Grid runs on Shown.
            Gerenciar_Ribbon();
        }

        /// <summary>
        /// Editor de seleção (somente marcar/desmarcar) para as colunas de [Compõe ...] e [Fora da Descrição Técnica].
        /// </summary>
        private void Criar_Editor_Compoe()
        {
            // A single editor instance is shared by the two Compõe columns and the Fora da
            // Descrição Técnica column.
            RepositoryItemCheckEdit editor = new RepositoryItemCheckEdit();
            editor.ValueChecked = true;
            editor.ValueUnchecked = false;
            // A NULL flag from the database is drawn as unchecked instead of the indeterminate
            // state.
            editor.NullStyle = StyleIndeterminate.Unchecked;
            // Each click posts at once. CellValueChanged therefore fires and writes to the
            // database on every toggle, without the user leaving the cell.
            editor.InplaceModeImmediatePostChanges = DefaultBoolean.True;
            this.gridControl_Itens.RepositoryItems.Add(editor);

            // The keys of myCampos_Compoe are the two Compõe flag columns.
            foreach (string campo in myCampos_Compoe.Keys)
            {
                this.gridView_Itens.Columns[campo].ColumnEdit = editor;
            }

            this.gridView_Itens.Columns["gratv_omitir_descricao_tecnica"].ColumnEdit = editor;
        }

        private void Alternar_Campos_Avancados(bool bExibir)
        {
            // BeginUpdate/EndUpdate repaints the view once for all four columns. The finally keeps
            // the view from staying locked if a column lookup throws.
            this.gridView_Itens.BeginUpdate();
            try
            {
                foreach (string campo in myCampos_Avancados)
                {
                    this.gridView_Itens.Columns[campo].Visible = bExibir;
                }
            }
            finally
            {
                this.gridView_Itens.EndUpdate();
            }
        }

        /// <summary>
        /// Excluir e Inativar ficam habilitados apenas com um item selecionado. O botão único alterna entre Inativar e Reativar, conforme o estado do item selecionado.
        /// </summary>
        private void Gerenciar_Ribbon()
        {
            // Handles below zero mean no data row is focused.
            bool bItem_Focado = this.gridView_Itens.FocusedRowHandle >= 0;

            barButtonItem_Excluir.Enabled = bItem_Focado;
            barButtonItem_Inativar.Enabled = bItem_Focado;

            // An inactive row shows Reativar with the green image; anything else shows Inativar
            // with the red one. Alternar_Inativacao reads the same state to decide which way to
            // toggle.
            if (bItem_Focado && Esta_Inativada(this.gridView_Itens.FocusedRowHandle))
            {
                barButtonItem_Inativar.Caption = "Reativar";
                barButtonItem_Inativar.ImageOptions.SvgImage = this.svgImageCollection["verde"];
            }
            else
            {
                barButtonItem_Inativar.Caption = "Inativar";
                barButtonItem_Inativar.ImageOptions.SvgImage = this.svgImageCollection["vermelho"];
            }
        }

        /// <summary>
        /// A row is inactive when gratv_data_inativacao holds any value. Null, DBNull and invalid
        /// handles all count as active.
        /// </summary>
        private bool Esta_Inativada(int iRow_Handle)
        {
            if (iRow_Handle < 0)
            {
                return false;
            }
            object objData_Inativacao = this.gridView_Itens.GetRowCellValue(iRow_Handle, "gratv_data_inativacao");
            return objData_Inativacao != null && objData_Inativacao != DBNull.Value;
        }

        /// <summary>
        /// Exibe o texto padrão (vazio = [usa o valor de exibição]) nas células de formação vazias, sem gravar nada no campo.
        /// </summary>
        private void GridView_Itens_CustomColumnDisplayText(object sender, CustomColumnDisplayTextEventArgs e)
        {
            // Skips calls whose list-source index is int.MinValue.
            if (e.ListSourceRowIndex == int.MinValue) { return; }
            // Only the two formation-text columns have a placeholder.
            if (!myTexto_Padrao.ContainsKey(e.Column.FieldName)) { return; }
            // An empty string is a real value and shows as empty; only NULL is replaced. That is
            // why CellValueChanged writes NULL when a Compõe flag is checked and String.Empty when
            // it is cleared.
            if (e.Value != null && e.Value != DBNull.Value) { return; }

            // Only the display text changes; the cell value stays NULL.
            e.DisplayText = myTexto_Padrao[e.Column.FieldName];
        }

        /// <summary>
        /// Applies two independent styles: dim grey text for NULL formation cells, and a light grey
        /// background on the cells the user can edit in that row.
        /// </summary>
        private void GridView_Itens_RowCellStyle(object sender, RowCellStyleEventArgs e)
        {
            if (myTexto_Padrao.ContainsKey(e.Column.FieldName))
            {
                if (e.CellValue == null || e.CellValue == DBNull.Value)
                {
                    e.Appearance.ForeColor = System.Drawing.Color.DimGray;
                }
            }

            // No background is set when the whole view is read-only or the column is not in
            // myCampos_Editaveis.
            if (!this.gridView_Itens.OptionsBehavior.Editable) { return; }
            if (!myCampos_Editaveis.Contains(e.Column.FieldName)) { return; }
            // A TAG cell of an option already used in generated products is not highlighted, which
            // matches ShowingEditor refusing to edit it.
            if (e.Column.FieldName == "gratv_tag" && Possui_Registro_Gerado(e.RowHandle)) { return; }
            // A formation-text cell whose Compõe flag is false is also left plain, since
            // ShowingEditor cancels its editor. Example: gratv_compoe_descricao false leaves
            // gratv_texto_formacao_descricao unhighlighted.
            if (Nao_Compoe(e.RowHandle, e.Column.FieldName)) { return; }

            e.Appearance.BackColor = System.Drawing.Color.LightGray;
        }

        private void Atualizar_Grid()
        {
            // int.MinValue means reload without moving the focus to a specific option.
            Atualizar_Grid(int.MinValue);
        }

        /// <summary>
        /// Reloads every option of the attribute from
        /// sp_frmGerador_Atributo_Lista_Opcoes_Atualizar_Grid. When given an id, it also focuses
        /// that option's row.
        /// </summary>
        private void Atualizar_Grid(int iID_Item_Selecionado)
        {
            ConexaoSqlClient objConexao = null;

            try
            {
                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

                CALTARIX.Stored_Procedure sp = new CALTARIX.Stored_Procedure("sp_frmGerador_Atributo_Lista_Opcoes_Atualizar_Grid");
                sp.Adicionar_Parametro("@gratr_id", SqlDbType.Int, this.myGratv_gratr_id, false);

                objConexao.Carregar_Stored_Procedure(sp);
                // The first result table replaces the whole data source.
                this.gridControl_Itens.DataSource = sp.Retorno_DataSet.Tables[0];

                if (iID_Item_Selecionado != int.MinValue)
                {
                    // Searches visible row handles 0 to RowCount - 1. If a filter or search hides
                    // the option, no row matches and the focus stays where the reload left it.
                    for (int i = 0; i < this.gridView_Itens.RowCount; i++)
                    {
                        if (Convert.ToInt32(this.gridView_Itens.GetRowCellValue(i, "gratv_id")) == iID_Item_Selecionado)
                        {
                            this.gridView_Itens.FocusedRowHandle = i;
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                caltarixErro objErro = new caltarixErro();
                objErro.CALTARIX_Processar_Erro(ex, this);
            }
            finally
            {
                // The connection is closed only when it actually opened, and the null check covers
                // a failure while creating it.
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                {
                    objConexao.Fechar();
                }
            }

            // Runs after success or failure, so the buttons reflect whatever row is focused after
            // the reload.
            Gerenciar_Ribbon();
        }

        /// <summary>
        /// Creates an option from one prompted display value. The TAG and order come from the
        /// database; the user does not type them.
        /// </summary>
        private void Adicionar()
        {
            string sValor_Literal = string.Empty;

            CALTARIXFormularios objFormularios = new CALTARIXFormularios();
            // Cancelling the prompt returns with nothing written.
            if (!objFormularios.CALTARIX_Exibir_Janela_TextEdit("Nova Opção", "Informe o valor que será exibido ao usuário no momento de escolher esta opção.", true, ref sValor_Literal, false))
            {
                return;
            }

            int iGratv_id = int.MinValue;
            ConexaoSqlClient objConexao = null;
            try
            {
                // Paired with Util.Trabalho.Descansar in the finally, so the two calls stay
                // balanced on every exit path.
                Util.Trabalho.Iniciar(true);
                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

                clsGerador_Produto_Atributo_Valor objGerador_Produto_Atributo_Valor = new clsGerador_Produto_Atributo_Valor(Util.Sessao.Sessao_Atual, objConexao);
                objGerador_Produto_Atributo_Valor.Atributo = new clsGerador_Produto_Atributo(Util.Sessao.Sessao_Atual) { ID = this.myGratv_gratr_id };
                objGerador_Produto_Atributo_Valor.Valor_Literal = sValor_Literal.Trim();
                // The TAG and order come from Pegar_Proxima_TAG and Pegar_Proxima_Ordem for this
                // attribute. The TAG is stored as text.
                objGerador_Produto_Atributo_Valor.TAG = clsGerador_Produto_Atributo_Valor.Pegar_Proxima_TAG(objConexao, this.myGratv_gratr_id).ToString();
                objGerador_Produto_Atributo_Valor.Ordem = clsGerador_Produto_Atributo_Valor.Pegar_Proxima_Ordem(objConexao, this.myGratv_gratr_id);

                objGerador_Produto_Atributo_Valor.Inserir();
                // The id is read back after Inserir and used to focus the new row after the
                // reload.
                iGratv_id = Convert.ToInt32(objGerador_Produto_Atributo_Valor.ID);
            }
            catch (Exception ex)
            {
                Util.Erros.Processar_Erro(ex);
                // On failure the grid is not reloaded.
                return;
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                {
                    objConexao.Fechar();
                }
                Util.Trabalho.Descansar();
            }

            Atualizar_Grid(iGratv_id);
        }

        /// <summary>
        /// Deletes the focused option only after a permission check, a dependency check and a
        /// confirmation. When something blocks the delete, it hands over to Oferecer_Inativacao.
        /// </summary>
        private void Excluir()
        {
            if (this.gridView_Itens.FocusedRowHandle < 0) { return; }

            clsRestricoes objRestricoes = new clsRestricoes();
            objRestricoes.Adicionar(clsRestricoes.eTipo_Informativo.Permissao_Para_Exclusao, "DRTV_GERADOR_EXCLUIR_OPCAO");
            // The type and method name are passed to the restriction check; if the check fails,
            // nothing else happens.
            if (!objRestricoes.Validar(string.Empty, string.Empty, GetType().FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "()")) { return; }

            // The id is read once here and reused for the check, the delete and the audit event.
            int iGratv_id = Convert.ToInt32(this.gridView_Itens.GetFocusedRowCellValue("gratv_id"));

            string sImpedimento = string.Empty;
            ConexaoSqlClient objConexao = null;
            try
            {
                Util.Trabalho.Iniciar(true);
                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

                // This first connection serves only the dependency checks. The finally closes it
                // before any dialog appears.
                sImpedimento = Pegar_Impedimento_Exclusao(objConexao, iGratv_id);
            }
            catch (Exception ex)
            {
                Util.Erros.Processar_Erro(ex);
                return;
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                {
                    objConexao.Fechar();
                }
                Util.Trabalho.Descansar();
            }

            // Any non-blank reason blocks deletion. The reason is passed on so the inactivation
            // prompt can explain it.
            if (!sImpedimento.IsNullOrWhiteSpace())
            {
                Oferecer_Inativacao(iGratv_id, sImpedimento);
                return;
            }

            // Confirmation is asked only after the checks pass, so the user never confirms a
            // delete that would be refused.
            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao_Exclusao(this) != System.Windows.Forms.DialogResult.Yes) { return; }

            // TAG and display value are read before deleting, because the audit event needs them
            // and the row is gone after the reload.
            string sGratv_tag = Convert.ToString(this.gridView_Itens.GetFocusedRowCellValue("gratv_tag")).Trim();
            string sValor_Literal = Convert.ToString(this.gridView_Itens.GetFocusedRowCellValue("gratv_valor_literal")).Trim();
            bool bTransacao_Iniciada = false;
            try
            {
                Util.Trabalho.Iniciar(true);
                // A new connection is opened for the write; the variable is reused because the
                // first connection was already closed.
                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

                clsGerador_Produto_Atributo_Valor objGerador_Produto_Atributo_Valor = new clsGerador_Produto_Atributo_Valor(Util.Sessao.Sessao_Atual, objConexao);
                objGerador_Produto_Atributo_Valor.ID = iGratv_id.ToString();

                // Delete and audit event share one transaction, so a failure in Registrar_Evento
                // rolls back the delete too.
                objConexao.Transacao_Begin();
                bTransacao_Iniciada = true;

                objGerador_Produto_Atributo_Valor.Excluir();
                Util.Seguranca.Registrar_Evento(objConexao, eEventos.Gerador_Opcao_Excluida, this.GetType().FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "()", sValor_Literal, Convert.ToString(iGratv_id), "Exclusão definitiva da opção [" + sValor_Literal + "], TAG " + sGratv_tag + ".", null, new KeyValuePair<string, string>("gratr_id", Convert.ToString(this.myGratv_gratr_id)), new KeyValuePair<string, string>("gratv_id", Convert.ToString(iGratv_id)), new KeyValuePair<string, string>("gratv_tag", sGratv_tag), new KeyValuePair<string, string>("gratv_valor_literal", sValor_Literal));

                objConexao.Transacao_Commit();
                // Cleared after commit so the catch never tries to roll back a committed
                // transaction.
                bTransacao_Iniciada = false;
            }
            catch (Exception ex)
            {
                // Rolls back only if the connection is open and the transaction was started. An
                // error before Transacao_Begin goes straight to the error handler.
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                {
                    if (bTransacao_Iniciada)
                    {
                        objConexao.Transacao_Rollback();
                    }
                }
                Util.Erros.Processar_Erro(ex);
                return;
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                {
                    objConexao.Fechar();
                }
                Util.Trabalho.Descansar();
            }

            Atualizar_Grid();
        }

        /// <summary>
        /// Retorna o motivo pelo qual o item não pode ser excluído definitivamente, ou vazio se a exclusão é possível. Em ordem de gravidade: possui registro gerado, é referenciado por Poka-Yoke, é usado em regras de rota e não é a última TAG.
        /// </summary>
        private string Pegar_Impedimento_Exclusao(ConexaoSqlClient objConexao, int iGratv_id)
        {
            // Checks run in the order given in the summary and the first hit wins. An option used
            // in products and also referenced by Poka-Yoke reports only the generated-product
            // reason.
            if (clsGerador_Produto_Atributo_Valor.Existe_Registro_Gerado(objConexao, iGratv_id))
            {
                return "Esta opção já foi utilizada em produtos gerados, e a TAG dela faz parte do identificador desses produtos.";
            }
            if (clsGerador_Produto_Atributo_Valor.Existe_PokaYoke(objConexao, iGratv_id))
            {
                return "Esta opção é referenciada por regras de Poka-Yoke configuradas no gerador.";
            }
            if (clsGerador_Produto_Rota_Regra.Existe_Regra_Por_Valor(objConexao, iGratv_id))
            {
                return "Esta opção é usada em regras de rota configuradas no gerador.";
            }

            // The TAG is read from the focused row, so the option being deleted must be focused
            // when this runs. Text that does not parse leaves 0.
            int iGratv_tag = 0;
            int.TryParse(Convert.ToString(this.gridView_Itens.GetFocusedRowCellValue("gratv_tag")).Trim(), out iGratv_tag);
            // Only the option with the highest TAG can be deleted. Example: with TAGs 0 to 4,
            // deleting TAG 2 is refused, while deleting TAG 4 leaves 0 to 3 with no gap.
            if (iGratv_tag != clsGerador_Produto_Atributo_Valor.Pegar_Maior_TAG(objConexao, this.myGratv_gratr_id))
            {
                return "Esta opção não possui a última TAG do atributo, e excluí-la deixaria um buraco na sequência de TAGs.";
            }

            return string.Empty;
        }

        /// <summary>
        /// Turns a blocked delete into an offer to inactivate. An option that is already inactive
        /// only gets a notice.
        /// </summary>
        private void Oferecer_Inativacao(int iGratv_id, string sImpedimento)
        {
            if (Esta_Inativada(this.gridView_Itens.FocusedRowHandle))
            {
                Util.Mensagem.Exibir_Aviso(sImpedimento + "\r\n\r\nPor isso ela não pode ser excluída. A opção já está inativada e não aparece nas novas gerações.", this);
                return;
            }
            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao(sImpedimento + "\r\n\r\nPor isso ela não pode ser excluída. Deseja inativá-la, para que deixe de aparecer nas próximas gerações sem afetar o que já foi gerado?", this) != System.Windows.Forms.DialogResult.Yes) { return; }

            // Always inactivates here; reactivation only happens through the ribbon toggle.
            Gravar_Inativacao(iGratv_id, true);
        }

        /// <summary>
        /// Toggles the focused option: an inactive one is offered reactivation and an active one
        /// inactivation, and the question text matches the direction.
        /// </summary>
        private void Alternar_Inativacao()
        {
            if (this.gridView_Itens.FocusedRowHandle < 0) { return; }

            int iGratv_id = Convert.ToInt32(this.gridView_Itens.GetFocusedRowCellValue("gratv_id"));
            bool bInativada = Esta_Inativada(this.gridView_Itens.FocusedRowHandle);

            string sValor_Literal = Convert.ToString(this.gridView_Itens.GetFocusedRowCellValue("gratv_valor_literal")).Trim();

            string sPergunta;
            if (bInativada)
            {
                sPergunta = "Deseja reativar a opção \"" + sValor_Literal + "\", voltando a exibi-la nas próximas gerações?";
            }
            else
            {
                sPergunta = "Deseja inativar a opção \"" + sValor_Literal + "\"? Ela deixa de aparecer nas próximas gerações, e os produtos já gerados com ela continuam válidos.";
            }

            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao(sPergunta, this) != System.Windows.Forms.DialogResult.Yes) { return; }

            // Passing the negation inactivates an active option and reactivates an inactive one.
            Gravar_Inativacao(iGratv_id, !bInativada);
        }

        /// <summary>
        /// Writes the inactivation state and its audit event in one transaction, then reloads the
        /// grid with the option focused. The display value comes from the focused row, so both
        /// callers must still have the option focused.
        /// </summary>
        private void Gravar_Inativacao(int iGratv_id, bool bInativar)
        {
            string sValor_Literal = Convert.ToString(this.gridView_Itens.GetFocusedRowCellValue("gratv_valor_literal")).Trim();

            ConexaoSqlClient objConexao = null;
            bool bTransacao_Iniciada = false;
            try
            {
                Util.Trabalho.Iniciar(true);
                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

                clsGerador_Produto_Atributo_Valor objGerador_Produto_Atributo_Valor = new clsGerador_Produto_Atributo_Valor(Util.Sessao.Sessao_Atual, objConexao);
                objGerador_Produto_Atributo_Valor.ID = iGratv_id.ToString();

                objConexao.Transacao_Begin();
                bTransacao_Iniciada = true;

                objGerador_Produto_Atributo_Valor.Alterar_Inativacao(bInativar);
                // The event type and text follow bInativar, so the audit trail tells an
                // inactivation from a reactivation.
                Util.Seguranca.Registrar_Evento(objConexao, bInativar ? eEventos.Gerador_Opcao_Inativada : eEventos.Gerador_Opcao_Reativada, this.GetType().FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "()", sValor_Literal, Convert.ToString(iGratv_id), (bInativar ? "Inativação da opção [" : "Reativação da opção [") + sValor_Literal + (bInativar ? "]: deixa de aparecer nas próximas gerações." : "]: volta a aparecer nas próximas gerações."), null, new KeyValuePair<string, string>("gratr_id", Convert.ToString(this.myGratv_gratr_id)), new KeyValuePair<string, string>("gratv_id", Convert.ToString(iGratv_id)), new KeyValuePair<string, string>("gratv_valor_literal", sValor_Literal));

                objConexao.Transacao_Commit();
                bTransacao_Iniciada = false;
            }
            catch (Exception ex)
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                {
                    if (bTransacao_Iniciada)
                    {
                        objConexao.Transacao_Rollback();
                    }
                }
                Util.Erros.Processar_Erro(ex);
                return;
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                {
                    objConexao.Fechar();
                }
                Util.Trabalho.Descansar();
            }

            // Reached only on success; after a failure the grid keeps its old values.
            Atualizar_Grid(iGratv_id);
        }

        /// <summary>
        /// Reads the gratv_possui_registro column loaded with the grid. Null, DBNull and invalid
        /// handles count as no generated record.
        /// </summary>
        private bool Possui_Registro_Gerado(int iRow_Handle)
        {
            if (iRow_Handle < 0) { return false; }

            object objPossui_Registro = this.gridView_Itens.GetRowCellValue(iRow_Handle, "gratv_possui_registro");
            if (objPossui_Registro == null || objPossui_Registro == DBNull.Value) { return false; }

            return Convert.ToBoolean(objPossui_Registro);
        }

        /// <summary>
        /// Verifica se o campo de formação de texto pertence a uma célula bloqueada por causa do flag [Compõe ...] desmarcado na mesma linha.
        /// </summary>
        private bool Nao_Compoe(int iRow_Handle, string sCampo_Texto)
        {
            // Returns false for invalid handles and for any column that is not a formation text,
            // so only those two columns can be blocked.
            if (iRow_Handle < 0) { return false; }

            foreach (KeyValuePair<string, string> par in myCampos_Compoe)
            {
                if (par.Value != sCampo_Texto) { continue; }

                object objCompoe = this.gridView_Itens.GetRowCellValue(iRow_Handle, par.Key);
                // Only an explicit false flag blocks the text; a NULL flag leaves it editable.
                return objCompoe != null && objCompoe != DBNull.Value && !Convert.ToBoolean(objCompoe);
            }

            return false;
        }

        /// <summary>
        /// Runs before each editor opens and cancels it for cells the user may not change. The
        /// current value is saved first, even if the editor ends up cancelled.
        /// </summary>
        private void GridView_Itens_ShowingEditor(object sender, System.ComponentModel.CancelEventArgs e)
        {
            string sColuna = this.gridView_Itens.FocusedColumn.FieldName;
            // Stored before any check so the audit log has the value from before the edit. Because
            // the check editor posts at once, for flag columns this is the value before the click.
            this.myValor_Anterior_Celula = Convert.ToString(this.gridView_Itens.GetRowCellValue(this.gridView_Itens.FocusedRowHandle, this.gridView_Itens.FocusedColumn));

            // A formation-text cell whose Compõe flag is false is locked with no message.
            if (Nao_Compoe(this.gridView_Itens.FocusedRowHandle, sColuna))
            {
                e.Cancel = true;
                return;
            }

            // The advanced, Compõe and Fora da Descrição Técnica columns need the
            // DRTV_GERADOR_ALTERAR_FORMACAO_OPCAO permission. Display value, order and
            // observations skip this check, and the TAG has its own check below.
            if (myCampos_Avancados.Contains(sColuna) || myCampos_Compoe.ContainsKey(sColuna) || sColuna == "gratv_omitir_descricao_tecnica")
            {
                clsRestricoes objRestricoes = new clsRestricoes();
                objRestricoes.Adicionar(clsRestricoes.eTipo_Informativo.Permissao_Para_Edicao, "DRTV_GERADOR_ALTERAR_FORMACAO_OPCAO");
                if (!objRestricoes.Validar(string.Empty, string.Empty, GetType().FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "()"))
                {
                    e.Cancel = true;
                    return;
                }
            }

            // Every column except TAG is allowed from here on.
            if (sColuna != "gratv_tag") { return; }

            // Checks the generated-record flag from the loaded grid; Validar_TAG checks the
            // database again when the value is posted.
            if (Possui_Registro_Gerado(this.gridView_Itens.FocusedRowHandle))
            {
                e.Cancel = true;
                Util.Mensagem.Exibir_Aviso("Esta opção já foi utilizada em produtos gerados e a TAG dela faz parte do identificador desses produtos. Alterá-la desvincularia os produtos já existentes, por isso a edição está bloqueada.", this);
                return;
            }

            // TAG changes also need their own permission, DRTV_GERADOR_ALTERAR_TAG.
            clsRestricoes objRestricoes_TAG = new clsRestricoes();
            objRestricoes_TAG.Adicionar(clsRestricoes.eTipo_Informativo.Permissao_Para_Edicao, "DRTV_GERADOR_ALTERAR_TAG");
            if (!objRestricoes_TAG.Validar(string.Empty, string.Empty, GetType().FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "()"))
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Rejects values per column before they reach the data source. A rejected value keeps the
        /// editor open with ErrorText, so the value is not posted.
        /// </summary>
        private void GridView_Itens_ValidatingEditor(object sender, BaseContainerValidateEditorEventArgs e)
        {
            string sColuna = this.gridView_Itens.FocusedColumn.FieldName;

            if (sColuna == "gratv_valor_literal")
            {
                // Blank or whitespace-only display values are refused.
                if (Convert.ToString(e.Value).IsNullOrWhiteSpace())
                {
                    e.ErrorText = "O valor de exibição é de preenchimento obrigatório.";
                    e.Valid = false;
                    return;
                }
            }
            else if (sColuna == "gratv_ordem")
            {
                int iValor;
                // After trimming, the order must parse as an integer of zero or more. Example: " 3
                // " passes, while "-1" and "2.5" fail.
                if (!int.TryParse(Convert.ToString(e.Value).Trim(), out iValor) || iValor < 0)
                {
                    e.ErrorText = "A ordenação deve ser um número inteiro igual ou maior que zero.";
                    e.Valid = false;
                    return;
                }
            }
            else if (sColuna == "gratv_tag")
            {
                // The TAG needs database checks, which Validar_TAG performs.
                Validar_TAG(e);
            }
        }

        /// <summary>
        /// TAG deve ser inteiro dentro da faixa de TAGs existentes do próprio atributo, sem buracos na sequência, e é bloqueada de alterar se o item já foi usado em um registro gerado (a TAG faz parte do identificador do produto gerado).
        /// </summary>
        private void Validar_TAG(BaseContainerValidateEditorEventArgs e)
        {
            // Non-integer text is rejected before any connection is opened.
            int iTAG;
            if (!int.TryParse(Convert.ToString(e.Value).Trim(), out iTAG))
            {
                e.ErrorText = "A TAG deve ser um número inteiro.";
                e.Valid = false;
                return;
            }

            int iGratv_id = Convert.ToInt32(this.gridView_Itens.GetFocusedRowCellValue("gratv_id"));

            ConexaoSqlClient objConexao = null;
            try
            {
                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

                // Checked against the database because the grid flag may be stale, for example
                // when products were generated after the grid was loaded.
                if (clsGerador_Produto_Atributo_Valor.Existe_Registro_Gerado(objConexao, iGratv_id))
                {
                    e.ErrorText = "Esta opção já foi utilizada em produtos gerados e a TAG dela faz parte do identificador desses produtos, não podendo mais ser alterada.";
                    e.Valid = false;
                    return;
                }

                // The valid range runs from 0 to the attribute's option count minus 1. Example: 5
                // options allow TAGs 0 to 4, so 5 is refused and the message names 4 as the limit.
                int iValores = clsGerador_Produto_Atributo_Valor.Contar_Valores(objConexao, this.myGratv_gratr_id);
                if (iTAG < 0 || iTAG > iValores - 1)
                {
                    e.ErrorText = "A TAG deve ser um número entre 0 e " + (iValores - 1) + ", mantendo a sequência de 1 em 1 dentro do atributo.";
                    e.Valid = false;
                    return;
                }

                // A TAG already held by another option of the same attribute is refused, even when
                // it is inside the range.
                if (clsGerador_Produto_Atributo_Valor.Existe_TAG(objConexao, this.myGratv_gratr_id, iTAG, iGratv_id))
                {
                    e.ErrorText = "Esta TAG já está em uso por outra opção deste atributo, não podendo se repetir.";
                    e.Valid = false;
                }
            }
            catch (Exception ex)
            {
                // A database failure rejects the value and shows the exception message as the cell
                // error, without calling the general error handler.
                e.ErrorText = ex.Message;
                e.Valid = false;
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                {
                    objConexao.Fechar();
                }
            }
        }

        /// <summary>
        /// Persists one accepted cell change as an UPDATE of Gerador_Produto_Atributo_Valor keyed
        /// by gratv_id, plus an audit event, in a single transaction.
        /// </summary>
        private void GridView_Itens_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            // Skips the change event raised by the paired-cell write below.
            if (this.myAlreraizando_Celula) { return; }

            int iGratv_id = Convert.ToInt32(this.gridView_Itens.GetRowCellValue(e.RowHandle, "gratv_id"));

            ConexaoSqlClient objConexao = null;
            bool bTransacao_Iniciada = false;
            try
            {
                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

                CALTARIX.SQLEdit objSQLEdit = new CALTARIX.SQLEdit();
                // The WHERE clause is built from the integer id read from the row.
                objSQLEdit.Edit("Gerador_Produto_Atributo_Valor", "WHERE gratv_id = " + iGratv_id, CALTARIX.SQLEdit.eType.Edit);

                // For a Compõe flag, the UPDATE sets the paired formation-text column, and the
                // grid cell is updated to match.
                if (myCampos_Compoe.ContainsKey(e.Column.FieldName))
                {
                    string sCampo_Texto = myCampos_Compoe[e.Column.FieldName];
                    // NULL and DBNull count as unchecked.
                    bool bCompoe = e.Value != null && e.Value != DBNull.Value && Convert.ToBoolean(e.Value);

                    if (bCompoe)
                    {
                        // Checked: the text becomes NULL, which the display handler shows as the
                        // "(usa o valor de exibição)" placeholder.
                        objSQLEdit.Fd(sCampo_Texto, "NULL", CALTARIX.SQLEdit.eSQLEdit_DataType.NULL, 0, false);
                    }
                    else
                    {
                        // Unchecked: the text becomes an empty string, which the display handler
                        // leaves blank.
                        objSQLEdit.Fd(sCampo_Texto, string.Empty, CALTARIX.SQLEdit.eSQLEdit_DataType.String, 0, false);
                    }

                    // The guard is raised around SetRowCellValue because that call raises
                    // CellValueChanged again for the text column; without it, a second UPDATE and
                    // audit event would run.
                    this.myAlreraizando_Celula = true;
                    try
                    {
                        this.gridView_Itens.SetRowCellValue(e.RowHandle, sCampo_Texto, bCompoe ? (object)DBNull.Value : string.Empty);
                    }
                    finally
                    {
                        this.myAlreraizando_Celula = false;
                    }
                }
                else if (e.Column.FieldName == "gratv_omitir_descricao_tecnica")
                {
                    bool bOmitir = e.Value != null && e.Value != DBNull.Value && Convert.ToBoolean(e.Value);
                    // Stored as 1 or 0; NULL counts as false.
                    objSQLEdit.Fd(e.Column.FieldName, bOmitir ? 1 : 0, CALTARIX.SQLEdit.eSQLEdit_DataType.Integer, 0, false);
                }
                else if (e.Column.FieldName == "gratv_ordem")
                {
                    // ValidatingEditor has already required a non-negative integer for this
                    // column.
                    objSQLEdit.Fd(e.Column.FieldName, Convert.ToInt32(e.Value), CALTARIX.SQLEdit.eSQLEdit_DataType.Integer, 0, false);
                }
                else
                {
                    // All other columns are trimmed text: TAG, display value, observations,
                    // formulas and formation texts.
                    string sValor = Convert.ToString(e.Value).Trim();
                    // Blank optional fields become NULL. The display value and TAG never get here
                    // blank, because ValidatingEditor rejects those values first.
                    if (sValor.IsNullOrWhiteSpace() && myCampos_Texto_Opcionais.Contains(e.Column.FieldName))
                    {
                        objSQLEdit.Fd(e.Column.FieldName, "NULL", CALTARIX.SQLEdit.eSQLEdit_DataType.NULL, 0, false);
                    }
                    else
                    {
                        objSQLEdit.Fd(e.Column.FieldName, sValor, CALTARIX.SQLEdit.eSQLEdit_DataType.String, 0, false);
                    }
                }

                // Every UPDATE also records the current session id and the server time in the
                // change columns.
                objSQLEdit.Fd("gratv_alteracao_sessa_id", Util.Sessao.Sessao_Atual.ID, CALTARIX.SQLEdit.eSQLEdit_DataType.Integer, 0, false);
                objSQLEdit.Fd("gratv_alteracao_data", "GETDATE()", CALTARIX.SQLEdit.eSQLEdit_DataType.NULL, 0, false);
                objSQLEdit.CreateSQL();

                objConexao.Transacao_Begin();
                bTransacao_Iniciada = true;

                // The UPDATE and the audit event share the transaction, so a failed log entry also
                // undoes the change.
                objConexao.Executar_Sql(objSQLEdit.SQL);

                Registrar_Log_Alteracao_Celula(objConexao, e.RowHandle, iGratv_id, e.Column.FieldName, Convert.ToString(e.Value));

                objConexao.Transacao_Commit();
                bTransacao_Iniciada = false;
            }
            catch (Exception ex)
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                {
                    if (bTransacao_Iniciada)
                    {
                        objConexao.Transacao_Rollback();
                    }
                }

                // After the error is shown, the grid is reloaded with the option focused, so the
                // cell shows what the database holds again.
                caltarixErro objErro = new caltarixErro();
                objErro.CALTARIX_Processar_Erro(ex, this);
                Atualizar_Grid(iGratv_id);
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                {
                    objConexao.Fechar();
                }
            }
        }

        /// <summary>
        /// Writes the audit event for a cell edit, with the previous value saved by ShowingEditor
        /// and the new value as posted. A TAG change gets its own event type.
        /// </summary>
        private void Registrar_Log_Alteracao_Celula(ConexaoSqlClient objConexao, int iRow_Handle, int iGratv_id, string sCampo, string sValor_Novo)
        {
            // The display value is read from the row after the edit, so a change to
            // gratv_valor_literal logs the new value as the option name.
            string sValor_Literal = Convert.ToString(this.gridView_Itens.GetRowCellValue(iRow_Handle, "gratv_valor_literal")).Trim();

            Util.Seguranca.Registrar_Evento(objConexao, sCampo == "gratv_tag" ? eEventos.Gerador_Opcao_TAG_Alterada : eEventos.Gerador_Opcao_Alterada, this.GetType().FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "()", sValor_Literal, Convert.ToString(iGratv_id), "Alteração do campo [" + sCampo + "] da opção [" + sValor_Literal + "].", null, new KeyValuePair<string, string>("gratr_id", Convert.ToString(this.myGratv_gratr_id)), new KeyValuePair<string, string>("gratv_id", Convert.ToString(iGratv_id)), new KeyValuePair<string, string>("campo", sCampo), new KeyValuePair<string, string>("valor_anterior", this.myValor_Anterior_Celula), new KeyValuePair<string, string>("valor_novo", sValor_Novo));
        }

        #region " Designer "

        /// <summary>
        /// Container for designer components such as svgImageCollection; Dispose releases it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraBars.Ribbon.RibbonControl ribbonControl1;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage1;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup1;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup2;
        /// <summary>
        /// Columns match the stored procedure's result columns by FieldName, and the handlers above
        /// use those names as string keys.
        /// </summary>
        private DevExpress.XtraGrid.GridControl gridControl_Itens;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Itens;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn6;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn7;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn8;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn9;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn10;
        /// <summary>
        /// Bound to gratv_id and left hidden; every handler reads the option id from this column.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn11;
        /// <summary>
        /// Bound to gratv_possui_registro and left hidden; Possui_Registro_Gerado reads it.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn12;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn13;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn14;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn15;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Omitir_Desc_Tecnica;
        /// <summary>
        /// This column and the next are read-only and show gratv_codigo_resultante and
        /// gratv_descricao_resultante. They change only when the grid is reloaded.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn16;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn17;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Atualizar;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Add;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Excluir;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Inativar;
        /// <summary>
        /// Its Checked state drives Alternar_Campos_Avancados, which shows or hides the four
        /// advanced columns.
        /// </summary>
        private DevExpress.XtraBars.BarCheckItem barCheckItem_Avancados;
        /// <summary>
        /// Holds the "vermelho" and "verde" images that Gerenciar_Ribbon swaps on the Inativar
        /// button.
        /// </summary>
        private DevExpress.Utils.SvgImageCollection svgImageCollection;

        /// <summary>
        /// Releases components when disposing, then lets the base form release its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the ribbon, grid, columns and images. The four advanced columns get no Visible
        /// setting here, so Alternar_Campos_Avancados decides whether they show.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmGerador_Atributo_Lista_Opcoes));
            this.ribbonControl1 = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.barButtonItem_Atualizar = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Add = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Excluir = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Inativar = new DevExpress.XtraBars.BarButtonItem();
            this.barCheckItem_Avancados = new DevExpress.XtraBars.BarCheckItem();
            this.ribbonPage1 = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup1 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup2 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.gridControl_Itens = new DevExpress.XtraGrid.GridControl();
            this.gridView_Itens = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn6 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn7 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn8 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn9 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn10 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn11 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn12 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn13 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn14 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn15 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Omitir_Desc_Tecnica = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn16 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn17 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.svgImageCollection = new DevExpress.Utils.SvgImageCollection(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Itens)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Itens)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.svgImageCollection)).BeginInit();
            this.SuspendLayout();
            // 
            // ribbonControl1
            // 
            this.ribbonControl1.AllowMinimizeRibbon = false;
            this.ribbonControl1.DrawGroupCaptions = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl1.DrawGroupsBorderMode = DevExpress.Utils.DefaultBoolean.True;
            this.ribbonControl1.ExpandCollapseItem.Id = 0;
            this.ribbonControl1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbonControl1.ExpandCollapseItem,
            this.barButtonItem_Atualizar,
            this.barButtonItem_Add,
            this.barButtonItem_Excluir,
            this.barButtonItem_Inativar,
            this.barCheckItem_Avancados});
            this.ribbonControl1.Location = new System.Drawing.Point(0, 0);
            this.ribbonControl1.MaxItemId = 23;
            this.ribbonControl1.Name = "ribbonControl1";
            this.ribbonControl1.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPage1});
            this.ribbonControl1.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonControlStyle.Office2019;
            this.ribbonControl1.ShowApplicationButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl1.ShowDisplayOptionsMenuButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl1.ShowExpandCollapseButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl1.ShowMoreCommandsButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl1.ShowPageHeadersInFormCaption = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl1.ShowPageHeadersMode = DevExpress.XtraBars.Ribbon.ShowPageHeadersMode.Show;
            this.ribbonControl1.ShowQatLocationSelector = false;
            this.ribbonControl1.ShowToolbarCustomizeItem = false;
            this.ribbonControl1.Size = new System.Drawing.Size(966, 57);
            this.ribbonControl1.Toolbar.ShowCustomizeItem = false;
            this.ribbonControl1.ToolbarLocation = DevExpress.XtraBars.Ribbon.RibbonQuickAccessToolbarLocation.Hidden;
            // 
            // barButtonItem_Atualizar
            // 
            this.barButtonItem_Atualizar.Caption = "Atualizar Grid";
            this.barButtonItem_Atualizar.Id = 18;
            this.barButtonItem_Atualizar.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Atualizar.ImageOptions.SvgImage")));
            this.barButtonItem_Atualizar.Name = "barButtonItem_Atualizar";
            // 
            // barButtonItem_Add
            // 
            this.barButtonItem_Add.Caption = "Adicionar";
            this.barButtonItem_Add.Id = 19;
            this.barButtonItem_Add.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Add.ImageOptions.SvgImage")));
            this.barButtonItem_Add.Name = "barButtonItem_Add";
            // 
            // barButtonItem_Excluir
            // 
            this.barButtonItem_Excluir.Caption = "Excluir";
            this.barButtonItem_Excluir.Id = 20;
            this.barButtonItem_Excluir.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Excluir.ImageOptions.SvgImage")));
            this.barButtonItem_Excluir.Name = "barButtonItem_Excluir";
            // 
            // barButtonItem_Inativar
            // 
            this.barButtonItem_Inativar.Caption = "Inativar";
            this.barButtonItem_Inativar.Id = 21;
            this.barButtonItem_Inativar.Name = "barButtonItem_Inativar";
            // 
            // barCheckItem_Avancados
            // 
            this.barCheckItem_Avancados.Caption = "Campos Avançados";
            this.barCheckItem_Avancados.Id = 22;
            this.barCheckItem_Avancados.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barCheckItem_Avancados.ImageOptions.SvgImage")));
            this.barCheckItem_Avancados.Name = "barCheckItem_Avancados";
            // 
            // ribbonPage1
            // 
            this.ribbonPage1.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup1,
            this.ribbonPageGroup2});
            this.ribbonPage1.Name = "ribbonPage1";
            this.ribbonPage1.Text = "Principal";
            // 
            // ribbonPageGroup1
            // 
            this.ribbonPageGroup1.ItemLinks.Add(this.barButtonItem_Atualizar);
            this.ribbonPageGroup1.Name = "ribbonPageGroup1";
            this.ribbonPageGroup1.Text = "ribbonPageGroup1";
            // 
            // ribbonPageGroup2
            // 
            this.ribbonPageGroup2.ItemLinks.Add(this.barButtonItem_Add);
            this.ribbonPageGroup2.ItemLinks.Add(this.barButtonItem_Excluir);
            this.ribbonPageGroup2.ItemLinks.Add(this.barButtonItem_Inativar);
            this.ribbonPageGroup2.ItemLinks.Add(this.barCheckItem_Avancados);
            this.ribbonPageGroup2.Name = "ribbonPageGroup2";
            this.ribbonPageGroup2.Text = "ribbonPageGroup2";
            // 
            // gridControl_Itens
            // 
            this.gridControl_Itens.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl_Itens.Location = new System.Drawing.Point(0, 57);
            this.gridControl_Itens.MainView = this.gridView_Itens;
            this.gridControl_Itens.MenuManager = this.ribbonControl1;
            this.gridControl_Itens.Name = "gridControl_Itens";
            this.gridControl_Itens.Size = new System.Drawing.Size(966, 425);
            this.gridControl_Itens.TabIndex = 1;
            this.gridControl_Itens.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Itens});
            // 
            // gridView_Itens
            // 
            this.gridView_Itens.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn3,
            this.gridColumn1,
            this.gridColumn2,
            this.gridColumn4,
            this.gridColumn5,
            this.gridColumn6,
            this.gridColumn7,
            this.gridColumn8,
            this.gridColumn9,
            this.gridColumn10,
            this.gridColumn11,
            this.gridColumn12,
            this.gridColumn13,
            this.gridColumn14,
            this.gridColumn15,
            this.gridColumn_Omitir_Desc_Tecnica,
            this.gridColumn16,
            this.gridColumn17});
            this.gridView_Itens.GridControl = this.gridControl_Itens;
            this.gridView_Itens.Name = "gridView_Itens";
            this.gridView_Itens.OptionsView.ColumnAutoWidth = false;
            // 
            // gridColumn3
            // 
            this.gridColumn3.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn3.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn3.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn3.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn3.Caption = "TAG";
            this.gridColumn3.FieldName = "gratv_tag";
            this.gridColumn3.Fixed = DevExpress.XtraGrid.Columns.FixedStyle.Left;
            this.gridColumn3.Name = "gridColumn3";
            this.gridColumn3.Visible = true;
            this.gridColumn3.VisibleIndex = 0;
            // 
            // gridColumn1
            // 
            this.gridColumn1.Caption = "Valor de Exibição";
            this.gridColumn1.FieldName = "gratv_valor_literal";
            this.gridColumn1.Fixed = DevExpress.XtraGrid.Columns.FixedStyle.Left;
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 1;
            this.gridColumn1.Width = 180;
            // 
            // gridColumn2
            // 
            this.gridColumn2.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn2.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn2.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn2.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn2.Caption = "Ordenação";
            this.gridColumn2.DisplayFormat.FormatString = "{0:N0}";
            this.gridColumn2.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn2.FieldName = "gratv_ordem";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 2;
            // 
            // gridColumn4
            // 
            this.gridColumn4.Caption = "Código Personalizado";
            this.gridColumn4.FieldName = "gratv_texto_formacao_codigo";
            this.gridColumn4.Name = "gridColumn4";
            this.gridColumn4.Width = 120;
            // 
            // gridColumn5
            // 
            this.gridColumn5.Caption = "Descrição Personalizada";
            this.gridColumn5.FieldName = "gratv_texto_formacao_descricao";
            this.gridColumn5.Name = "gridColumn5";
            this.gridColumn5.Width = 120;
            // 
            // gridColumn6
            // 
            this.gridColumn6.Caption = "Fórmula de Código (substitui padrão)";
            this.gridColumn6.FieldName = "gratv_formula_codigo";
            this.gridColumn6.Name = "gridColumn6";
            this.gridColumn6.Width = 120;
            // 
            // gridColumn7
            // 
            this.gridColumn7.Caption = "Fórmula de Descrição (substitui padrão)";
            this.gridColumn7.FieldName = "gratv_formula_descricao";
            this.gridColumn7.Name = "gridColumn7";
            this.gridColumn7.Width = 120;
            // 
            // gridColumn8
            // 
            this.gridColumn8.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn8.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn8.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn8.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn8.Caption = "Inativado Em";
            this.gridColumn8.DisplayFormat.FormatString = "dd/MM/yyyy HH:mm";
            this.gridColumn8.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn8.FieldName = "gratv_data_inativacao";
            this.gridColumn8.Name = "gridColumn8";
            this.gridColumn8.Visible = true;
            this.gridColumn8.VisibleIndex = 8;
            this.gridColumn8.Width = 100;
            // 
            // gridColumn9
            // 
            this.gridColumn9.Caption = "Usuario";
            this.gridColumn9.FieldName = "cuse_desc";
            this.gridColumn9.Name = "gridColumn9";
            this.gridColumn9.Visible = true;
            this.gridColumn9.VisibleIndex = 9;
            this.gridColumn9.Width = 130;
            // 
            // gridColumn10
            // 
            this.gridColumn10.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn10.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn10.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn10.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn10.Caption = "Última Alteração";
            this.gridColumn10.DisplayFormat.FormatString = "dd/MM/yyyy HH:mm";
            this.gridColumn10.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn10.FieldName = "gratv_alteracao_data";
            this.gridColumn10.Name = "gridColumn10";
            this.gridColumn10.Visible = true;
            this.gridColumn10.VisibleIndex = 10;
            this.gridColumn10.Width = 100;
            // 
            // gridColumn11
            // 
            this.gridColumn11.Caption = "Observações";
            this.gridColumn11.FieldName = "gratv_observacoes";
            this.gridColumn11.Name = "gridColumn11";
            this.gridColumn11.Visible = true;
            this.gridColumn11.VisibleIndex = 11;
            this.gridColumn11.Width = 250;
            // 
            // gridColumn12
            // 
            this.gridColumn12.Caption = "gratv_id";
            this.gridColumn12.FieldName = "gratv_id";
            this.gridColumn12.Name = "gridColumn12";
            // 
            // gridColumn13
            // 
            this.gridColumn13.Caption = "gratv_possui_registro";
            this.gridColumn13.FieldName = "gratv_possui_registro";
            this.gridColumn13.Name = "gridColumn13";
            // 
            // gridColumn14
            // 
            this.gridColumn14.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn14.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn14.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn14.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn14.Caption = "Compõe o Código";
            this.gridColumn14.FieldName = "gratv_compoe_codigo";
            this.gridColumn14.Name = "gridColumn14";
            this.gridColumn14.ToolTip = "Desmarcado, esta opção não acrescenta nada ao código gerado.";
            this.gridColumn14.Visible = true;
            this.gridColumn14.VisibleIndex = 3;
            this.gridColumn14.Width = 80;
            // 
            // gridColumn15
            // 
            this.gridColumn15.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn15.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn15.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn15.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn15.Caption = "Compõe a Descrição";
            this.gridColumn15.FieldName = "gratv_compoe_descricao";
            this.gridColumn15.Name = "gridColumn15";
            this.gridColumn15.ToolTip = "Desmarcado, esta opção não acrescenta nada à descrição gerada.";
            this.gridColumn15.Visible = true;
            this.gridColumn15.VisibleIndex = 5;
            this.gridColumn15.Width = 80;
            // 
            // gridColumn_Omitir_Desc_Tecnica
            // 
            this.gridColumn_Omitir_Desc_Tecnica.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Omitir_Desc_Tecnica.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Omitir_Desc_Tecnica.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Omitir_Desc_Tecnica.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Omitir_Desc_Tecnica.Caption = "Fora da Descrição Técnica";
            this.gridColumn_Omitir_Desc_Tecnica.FieldName = "gratv_omitir_descricao_tecnica";
            this.gridColumn_Omitir_Desc_Tecnica.Name = "gridColumn_Omitir_Desc_Tecnica";
            this.gridColumn_Omitir_Desc_Tecnica.ToolTip = "Marcada, quando esta opção é escolhida o atributo não aparece na descrição técnica" +
    " do produto gerado (ex.: N/A, SEM, NÃO).";
            this.gridColumn_Omitir_Desc_Tecnica.Visible = true;
            this.gridColumn_Omitir_Desc_Tecnica.VisibleIndex = 6;
            this.gridColumn_Omitir_Desc_Tecnica.Width = 80;
            // 
            // gridColumn16
            // 
            this.gridColumn16.Caption = "Entra no Código como";
            this.gridColumn16.FieldName = "gratv_codigo_resultante";
            this.gridColumn16.Name = "gridColumn16";
            this.gridColumn16.OptionsColumn.AllowEdit = false;
            this.gridColumn16.OptionsColumn.ReadOnly = true;
            this.gridColumn16.ToolTip = "Pedaço que esta opção acrescenta ao código do produto gerado.";
            this.gridColumn16.Visible = true;
            this.gridColumn16.VisibleIndex = 4;
            this.gridColumn16.Width = 150;
            // 
            // gridColumn17
            // 
            this.gridColumn17.Caption = "Entra na Descrição como";
            this.gridColumn17.FieldName = "gratv_descricao_resultante";
            this.gridColumn17.Name = "gridColumn17";
            this.gridColumn17.OptionsColumn.AllowEdit = false;
            this.gridColumn17.OptionsColumn.ReadOnly = true;
            this.gridColumn17.ToolTip = "Pedaço que esta opção acrescenta à descrição do produto gerado.";
            this.gridColumn17.Visible = true;
            this.gridColumn17.VisibleIndex = 7;
            this.gridColumn17.Width = 200;
            // 
            // svgImageCollection
            // 
            this.svgImageCollection.Add("vermelho", resources.GetObject("svgImageCollection.vermelho"));
            this.svgImageCollection.Add("verde", resources.GetObject("svgImageCollection.verde"));
            // 
            // frmGerador_Atributo_Lista_Opcoes
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(966, 482);
            this.Controls.Add(this.gridControl_Itens);
            this.Controls.Add(this.ribbonControl1);
            this.Name = "frmGerador_Atributo_Lista_Opcoes";
            this.Text = "Configuração de Valor - Lista de Opções";
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Itens)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Itens)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.svgImageCollection)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
