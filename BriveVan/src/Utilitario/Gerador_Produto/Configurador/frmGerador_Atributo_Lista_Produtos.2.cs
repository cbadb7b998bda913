/*
 * Lists the option rows of one product-generator attribute in an editable DevExpress grid and
 * saves changes to them in the database; the attribute id comes from the constructor. A stored
 * procedure loads the rows. Ribbon buttons add options with or without a product, delete an
 * option, or switch its inactivation; each opens its own connection and reloads the grid by id
 * afterwards. A cell edit passes through three grid events in turn: ShowingEditor checks rules and
 * permissions and keeps the old value, ValidatingEditor checks the new value, and CellValueChanged
 * writes an UPDATE and an audit event in one transaction.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CALTARIX;
using CALTARIX.Extensions;
using BriveVan._Util.Seguranca;
using BriveVan.Componentes.CALTARIXErro;
using BriveVan.Componentes.CALTARIXFormularios;
using BriveVan.Componentes.Extensoes;
using BriveVan.Objetos;
using BriveVan.Objetos.Eventos;
using BriveVan.Objetos.Gerador;
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace BriveVan.Utilitario.Gerador_Produto.Configurador
{
    /// <summary>
    /// Tela de configuração de valores de atributos do tipo "Lista de Produtos".
    /// Designer visual: frmGerador_Atributo_Lista_Produtos.Designer.cs.
    /// </summary>
    public partial class frmGerador_Atributo_Lista_Produtos : DevExpress.XtraEditors.XtraForm
    {
        //====================[ Campos ]================================
        private int myGratv_gratr_id = int.MinValue;
        /// <summary>
        /// Set only while CellValueChanged writes the paired text cell through SetRowCellValue. The
        /// nested CellValueChanged raised by that write then returns at once, so it issues no
        /// second UPDATE and no second audit entry for the same click.
        /// </summary>
        private bool myAlreraizando_Celula = false;
        /// <summary>
        /// Filled in ShowingEditor with the cell's text before any editing check runs, and written
        /// by Registrar_Log_Alteracao_Celula as valor_anterior. It holds the value of the last
        /// editor opened and stays empty until the first one opens.
        /// </summary>
        private string myValor_Anterior_Celula = string.Empty;

        /// <summary>
        /// Handed to CALTARIX_Definir_Campos_Editaveis at startup. RowCellStyle also gives the gray
        /// editable background only to columns named in this list, so a column added here changes
        /// both behaviours.
        /// </summary>
        private static readonly string[] myCampos_Editaveis = new string[] {
            "gratv_formula_codigo",
            "gratv_formula_descricao",
            "gratv_valor_literal",
            "gratv_texto_formacao_codigo",
            "gratv_texto_formacao_descricao",
            "gratv_observacoes",
            "gratv_tag",
            "gratv_ordem",
            "gratv_compoe_codigo",
            "gratv_compoe_descricao"
        };

        /// <summary>
        /// Checkboxes "Compõe" e o campo de texto associado que cada um controla. Ao marcar o
        /// checkbox, o campo de texto da mesma linha é gravado como NULL; ao desmarcar, é gravado
        /// como texto vazio.
        /// </summary>
        private static readonly Dictionary<string, string> myCampos_Compoe = new Dictionary<string, string> {
            { "gratv_compoe_codigo", "gratv_texto_formacao_codigo" },
            { "gratv_compoe_descricao", "gratv_texto_formacao_descricao" }
        };

        /// <summary>Exibição mostrada nos campos de texto personalizado quando estão vazios - o padrão se aplica no lugar deles.</summary>
        private static readonly Dictionary<string, string> myTexto_Padrao = new Dictionary<string, string> {
            { "gratv_texto_formacao_codigo", "(usa o código do produto)" },
            { "gratv_texto_formacao_descricao", "(usa a descrição do produto)" }
        };

        /// <summary>Colunas exibidas na grid somente quando "Campos Avançados" está marcado.</summary>
        private static readonly string[] myCampos_Avancados = new string[] {
            "gratv_texto_formacao_codigo",
            "gratv_texto_formacao_descricao",
            "gratv_formula_codigo",
            "gratv_formula_descricao"
        };

        /// <summary>Campos de texto que aceitam NULL no banco: string vazia é gravada como NULL no lugar de string vazia</summary>
        private static readonly string[] myCampos_Texto_Opcionais = new string[] {
            "gratv_formula_codigo",
            "gratv_formula_descricao",
            "gratv_texto_formacao_codigo",
            "gratv_texto_formacao_descricao",
            "gratv_observacoes",
            "gratv_valor_literal"
        };
        //====================[ Inicialização ]=========================
        public frmGerador_Atributo_Lista_Produtos(int gratv_gratr_id)
        {
            // Every load, insert, TAG or order lookup, TAG range check and audit entry on this
            // form is scoped by this attribute id, which becomes @gratr_id for the stored
            // procedure.
            this.myGratv_gratr_id = gratv_gratr_id;

            // The designer must create the grid columns, ribbon items and image collection first,
            // because Inicializar_Componentes looks them up by name and by key.
            InitializeComponent();
            Inicializar_Componentes();

            // The first load waits until the form is displayed, not construction time; later loads
            // come from the buttons and from each write.
            this.Shown += (s, e) => Atualizar_Grid();

            // Each ribbon action runs synchronously on the UI thread, and each one that writes
            // data reloads the grid itself when it succeeds.
            barButtonItem_Atualizar.ItemClick += (s, e) => Atualizar_Grid();
            barButtonItem_Add_Produto.ItemClick += (s, e) => Adicionar_Produtos();
            barButtonItem_Add_Sem_Produto.ItemClick += (s, e) => Adicionar_Sem_Produto();
            barButtonItem_Excluir.ItemClick += (s, e) => Excluir();
            barButtonItem_Inativar.ItemClick += (s, e) => Alternar_Inativacao();

            // The handler reads Checked after the change, so the advanced columns always follow
            // the current state of the check item.
            barCheckItem_Avancados.CheckedChanged += (s, e) => Alternar_Campos_Avancados(barCheckItem_Avancados.Checked);

            // For each edit these three handlers run in this order: open the editor (rules and
            // permissions), validate the typed value, then persist it.
            gridView_Itens.ShowingEditor += GridView_Itens_ShowingEditor;
            gridView_Itens.ValidatingEditor += GridView_Itens_ValidatingEditor;
            gridView_Itens.CellValueChanged += GridView_Itens_CellValueChanged;
            // Excluir and Inativar depend on the focused row, so their enabled state and the
            // Inativar caption are recalculated whenever focus moves.
            gridView_Itens.FocusedRowChanged += (s, e) => Gerenciar_Ribbon();
        }

        private void Inicializar_Componentes()
        {
            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_1_Imagem_16(false);

            var visual = new ExtGridView.GridView_Atributos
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
                Permitir_Filtrar_Coluna = true
            };
            gridView_Itens.CALTARIX_Ajustar_UI(visual);
            // The same array later drives RowCellStyle, so the columns made editable here match
            // the ones drawn with the editable background.
            gridView_Itens.CALTARIX_Definir_Campos_Editaveis(false, myCampos_Editaveis);

            // RowCellStyle and CustomColumnDisplayText only change appearance and displayed text;
            // the bound values stay as loaded from the database.
            gridView_Itens.RowCellStyle += GridView_Itens_RowCellStyle;
            gridView_Itens.CustomColumnDisplayText += GridView_Itens_CustomColumnDisplayText;

            // The icon starts as the red one to match the designer caption Inativar;
            // Gerenciar_Ribbon swaps it when the focused row is already inactive.
            barButtonItem_Inativar.ImageOptions.SvgImage = svgImageCollection["vermelho"];

            // The editor is set up while no data is bound. FocusedRowHandle is then negative, so
            // Gerenciar_Ribbon starts with Excluir and Inativar disabled.
            Criar_Editor_Compoe();
            Alternar_Campos_Avancados(barCheckItem_Avancados.Checked);
            Gerenciar_Ribbon();
        }

        /// <summary>
        /// Editor check das colunas "Compõe": o valor é enviado à grid assim que o checkbox é
        /// clicado, disparando o CellValueChanged.
        /// </summary>
        private void Criar_Editor_Compoe()
        {
            // InplaceModeImmediatePostChanges posts the click straight to the grid, so
            // CellValueChanged runs without leaving the cell. Boolean ValueChecked and
            // ValueUnchecked make e.Value a bool, and a DBNull value is drawn as unchecked, not
            // indeterminate.
            var editor_check = new RepositoryItemCheckEdit {
                ValueChecked = true,
                ValueUnchecked = false,
                NullStyle = StyleIndeterminate.Unchecked,
                InplaceModeImmediatePostChanges = DefaultBoolean.True
            };
            // A single editor instance is registered with the grid control and shared by both
            // Compõe columns.
            gridControl_Itens.RepositoryItems.Add(editor_check);

            foreach (string sCampo in myCampos_Compoe.Keys)
                gridView_Itens.Columns[sCampo].ColumnEdit = editor_check;
        }

        private void Alternar_Campos_Avancados(bool bExibir)
        {
            // BeginUpdate and EndUpdate batch the four visibility changes into one layout pass.
            // Because EndUpdate sits in finally, a failed column lookup does not leave the view
            // locked.
            gridView_Itens.BeginUpdate();
            try {
                foreach (string sCampo in myCampos_Avancados)
                    gridView_Itens.Columns[sCampo].Visible = bExibir;
            }
            finally {
                gridView_Itens.EndUpdate();
            }
        }

        private void Gerenciar_Ribbon()
        {
            // A negative handle means no focused data row, for example an empty grid, the
            // auto-filter row or a group row. For such handles Excluir and Inativar are disabled
            // and the caption goes back to Inativar.
            bool bHa_Linha = gridView_Itens.FocusedRowHandle >= 0;
            barButtonItem_Excluir.Enabled = bHa_Linha;
            barButtonItem_Inativar.Enabled = bHa_Linha;

            // Caption and icon follow gratv_data_inativacao. A row with a date offers Reativar
            // with the green icon; any other row offers Inativar with the red one.
            if (bHa_Linha && Esta_Inativada(gridView_Itens.FocusedRowHandle)) {
                barButtonItem_Inativar.Caption = "Reativar";
                barButtonItem_Inativar.ImageOptions.SvgImage = svgImageCollection["verde"];
            }
            else {
                barButtonItem_Inativar.Caption = "Inativar";
                barButtonItem_Inativar.ImageOptions.SvgImage = svgImageCollection["vermelho"];
            }
        }

        //====================[ Exibição customizada ]=================
        /// <summary>
        /// Exibe o texto padrão nos campos de texto personalizado quando estão vazios.
        /// O valor da célula continua sendo o vazio que está no banco.
        /// </summary>
        private void GridView_Itens_CustomColumnDisplayText(object sender, CustomColumnDisplayTextEventArgs e)
        {
            // Skips calls that are not tied to a data row; these carry int.MinValue as the list
            // source index.
            if (e.ListSourceRowIndex == int.MinValue) return;
            if (!myTexto_Padrao.ContainsKey(e.Column.FieldName)) return;
            // Only NULL gets the default text; an empty string stays blank. So checking Compõe
            // (NULL written) shows "(usa o código do produto)", while unchecking it (empty text
            // written) shows an empty cell.
            if (e.Value != null && e.Value != DBNull.Value) return;

            e.DisplayText = myTexto_Padrao[e.Column.FieldName];
        }

        /// <summary>
        /// Campos de texto personalizado vazios aparecem com a fonte em cinza (mostram o padrão).
        /// Com a grid editável, as células que podem ser editadas na linha recebem fundo cinza
        /// claro; TAG de opção já usada em produto gerado, valor de exibição de opção com produto
        /// e texto de campo marcado como "não compõe" ficam sem o destaque.
        /// </summary>
        private void GridView_Itens_RowCellStyle(object sender, RowCellStyleEventArgs e)
        {
            // The gray font applies whether or not the grid is editable, because it marks that the
            // product's own code or description is used in place of the empty custom text.
            if (myTexto_Padrao.ContainsKey(e.Column.FieldName) && (e.CellValue == null || e.CellValue == DBNull.Value))
                e.Appearance.ForeColor = Color.DimGray;

            // The rest only chooses the editable background, so a read-only grid or a column
            // outside myCampos_Editaveis keeps its normal look.
            if (!gridView_Itens.OptionsBehavior.Editable) return;
            if (!myCampos_Editaveis.Contains(e.Column.FieldName)) return;

            // These three exclusions are the same cases in which ShowingEditor cancels the editor.
            // A cell is highlighted only if the user could open it, permissions aside.
            if (e.Column.FieldName == "gratv_tag" && Possui_Registro_Gerado(e.RowHandle)) return;
            if (e.Column.FieldName == "gratv_valor_literal" && Possui_Produto(e.RowHandle)) return;
            if (Nao_Compoe(e.RowHandle, e.Column.FieldName)) return;

            // Example: for a row with a product, gratv_valor_literal stays white while gratv_ordem
            // and gratv_observacoes turn light gray.
            e.Appearance.BackColor = Color.LightGray;
        }

        //====================[ Atualizar Grid / Ribbon ]==============
        private void Atualizar_Grid()
        {
            // int.MinValue means there is no row to focus after reloading, so the grid keeps the
            // focus it gets from the new binding.
            Atualizar_Grid(int.MinValue);
        }

        private void Atualizar_Grid(int iID_Item_Selecionado)
        {
            ConexaoSqlClient objConexao = null;

            try {
                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

                Stored_Procedure objStored_Procedure = new Stored_Procedure("sp_frmGerador_Atributo_Lista_Produtos_Atualizar_Grid");
                // The stored procedure returns every option of the attribute, with product columns
                // and flags such as gratv_possui_registro; only the first table of the result is
                // bound.
                objStored_Procedure.Adicionar_Parametro("@gratr_id", SqlDbType.Int, myGratv_gratr_id, false);
                objConexao.Carregar_Stored_Procedure(objStored_Procedure);

                // Rebinding replaces all rows, so the focused row is looked up again by gratv_id.
                // The loop walks visible row handles 0 to RowCount-1, so a row hidden by the
                // filter or search panel is not refocused.
                gridControl_Itens.DataSource = objStored_Procedure.Retorno_DataSet.Tables[0];

                if (iID_Item_Selecionado != int.MinValue) {
                    for (int i = 0; i < gridView_Itens.RowCount; i++) {
                        if (Convert.ToInt32(gridView_Itens.GetRowCellValue(i, "gratv_id")) == iID_Item_Selecionado) {
                            gridView_Itens.FocusedRowHandle = i;
                            break;
                        }
                    }
                }
            }
            catch (Exception ex) {
                // A load error is shown to the user and the grid keeps its previous data. The
                // connection is closed in finally only if it is still open.
                caltarixErro objErro = new caltarixErro();
                objErro.CALTARIX_Processar_Erro(ex, this);
            }
            finally {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                    objConexao.Fechar();
            }

            // Runs after both success and failure, so the buttons match whatever row ends up
            // focused.
            Gerenciar_Ribbon();
        }

        //====================[ Inclusão ]=============================
        private void Adicionar_Produtos()
        {
            List<clsProduto> lstProdutos;
            var objForm = new CALTARIXFormularios();
            // Returns when the search dialog is cancelled or nothing is chosen; nothing is written
            // and the grid is not reloaded.
            if (!objForm.CALTARIX_Exibir_Buscar_Produto(out lstProdutos))
                return;
            if (lstProdutos == null || lstProdutos.Count == 0)
                return;

            // Holds the id of the last product inserted, which the reload focuses. If every
            // product was skipped it stays int.MinValue and the focus is left alone.
            int iID_Novo = int.MinValue;
            int iIncluidos = 0;
            int iIgnorados = 0;

            ConexaoSqlClient objConexao = null;
            try {
                // Paired with Util.Trabalho.Descansar in finally, so the pair is closed on
                // success, failure and early return alike.
                Util.Trabalho.Iniciar(true);
                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

                foreach (clsProduto objProduto in lstProdutos) {
                    // Compares trimmed product keys against every row loaded in the grid,
                    // including filtered ones. Example: 5 products chosen, 2 already listed: 3
                    // inserted and 2 skipped.
                    if (Existe_Produto_No_Grid(objProduto.Pkey)) {
                        iIgnorados++;
                        continue;
                    }

                    // Each product is inserted separately, with no transaction around the loop. An
                    // exception stops the loop and returns before the reload, and the rows
                    // inserted before it remain.
                    var objValor = new clsGerador_Produto_Atributo_Valor(Util.Sessao.Sessao_Atual, objConexao);
                    objValor.Atributo = new clsGerador_Produto_Atributo(null) { ID = myGratv_gratr_id };
                    objValor.Produto = objProduto;
                    // The next TAG and order are read from the database before each insert, so
                    // each new row gets the values that follow the one inserted before it.
                    objValor.TAG = clsGerador_Produto_Atributo_Valor.Pegar_Proxima_TAG(objConexao, myGratv_gratr_id).ToString();
                    objValor.Ordem = clsGerador_Produto_Atributo_Valor.Pegar_Proxima_Ordem(objConexao, myGratv_gratr_id);
                    objValor.Inserir();

                    iID_Novo = Convert.ToInt32(objValor.ID);
                    iIncluidos++;
                }
            }
            catch (Exception ex) {
                // Returning here skips the reload and the summary message; the grid shows new rows
                // only after the next reload.
                Util.Erros.Processar_Erro(ex, null);
                return;
            }
            finally {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                    objConexao.Fechar();

                Util.Trabalho.Descansar();
            }

            Atualizar_Grid(iID_Novo);

            // The summary appears only when something was skipped; a plain success is shown by the
            // reload and the new focus alone.
            if (iIgnorados > 0)
                Util.Mensagem.Exibir_Informacao(string.Format("{0} opção(ões) incluída(s). {1} produto(s) já estava(m) neste atributo e foi(ram) ignorado(s).", iIncluidos, iIgnorados), this);
        }

        private void Adicionar_Sem_Produto()
        {
            string sTexto = string.Empty;

            var objForm = new CALTARIXFormularios();
            // sTexto is passed by ref and holds the typed text when the dialog returns true; a
            // cancel ends the method without writing.
            if (!objForm.CALTARIX_Exibir_Janela_TextEdit("Nova Opção sem Produto", "Informe o texto que será exibido ao usuário nesta opção. Use para alternativas como N/A ou SEM GRAMPO, que não correspondem a nenhum produto.", true, ref sTexto, false))
                return;

            int iID_Novo = int.MinValue;

            ConexaoSqlClient objConexao = null;
            try {
                Util.Trabalho.Iniciar(true);
                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

                var objValor = new clsGerador_Produto_Atributo_Valor(Util.Sessao.Sessao_Atual, objConexao);
                objValor.Atributo = new clsGerador_Produto_Atributo(null) { ID = myGratv_gratr_id };
                // The text is trimmed and becomes the option's display value, since the row has no
                // product whose description could be used.
                objValor.Valor_Literal = sTexto.Trim();
                objValor.TAG = clsGerador_Produto_Atributo_Valor.Pegar_Proxima_TAG(objConexao, myGratv_gratr_id).ToString();
                objValor.Ordem = clsGerador_Produto_Atributo_Valor.Pegar_Proxima_Ordem(objConexao, myGratv_gratr_id);
                // The custom description text is set to an empty string, not left NULL. In the
                // grid it therefore shows blank instead of the default "(usa a descrição do
                // produto)".
                objValor.Possui_Texto_Formacao_Descricao = true;
                objValor.Texto_Formacao_Descricao = string.Empty;
                objValor.Inserir();

                iID_Novo = Convert.ToInt32(objValor.ID);
            }
            catch (Exception ex) {
                Util.Erros.Processar_Erro(ex, null);
                return;
            }
            finally {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                    objConexao.Fechar();

                Util.Trabalho.Descansar();
            }

            Atualizar_Grid(iID_Novo);
        }

        //====================[ Exclusão ]=============================
        /// <summary>
        /// Hard delete do registro. Sendo possível excluir definitivamente, ou apenas inativar em
        /// caso de restrição.
        /// </summary>
        private void Excluir()
        {
            // Without a focused data row there is nothing to delete; the button is also disabled
            // in that state by Gerenciar_Ribbon.
            if (gridView_Itens.FocusedRowHandle < 0) return;

            var objRestricao = new clsRestricoes();
            // The delete permission is checked before any database access; a refusal ends the
            // method with no further prompt.
            objRestricao.Adicionar(clsRestricoes.eTipo_Informativo.Permissao_Para_Exclusao, "DRTV_GERADOR_EXCLUIR_OPCAO");
            if (!objRestricao.Validar(string.Empty, string.Empty, GetType().FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "()", "", null)) return;

            // The id is read while the row is still focused. Pegar_Impedimento_Exclusao and
            // Oferecer_Inativacao also read the focused row, so the focus must not move before
            // they run.
            int iGratv_id = Convert.ToInt32(gridView_Itens.GetFocusedRowCellValue("gratv_id"));

            string sImpedimento = string.Empty;

            ConexaoSqlClient objConexao = null;
            try {
                Util.Trabalho.Iniciar(true);
                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                // The first connection only checks for blockers and is closed in finally, so no
                // connection stays open while the user answers the dialogs.
                sImpedimento = Pegar_Impedimento_Exclusao(objConexao, iGratv_id);
            }
            catch (Exception ex) {
                Util.Erros.Processar_Erro(ex, null);
                return;
            }
            finally {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                    objConexao.Fechar();

                Util.Trabalho.Descansar();
            }

            // Any blocker turns the delete into an offer to inactivate; the delete confirmation is
            // never shown in that case.
            if (!sImpedimento.IsNullOrWhiteSpace()) {
                Oferecer_Inativacao(iGratv_id, sImpedimento);
                return;
            }

            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao_Exclusao(this) != DialogResult.Yes)
                return;

            // TAG, description and product key are read from the grid before the row is deleted,
            // because the audit event needs them.
            string sTAG = Convert.ToString(gridView_Itens.GetFocusedRowCellValue("gratv_tag")).Trim();
            string sDescricao = Pegar_Descricao_Da_Linha(gridView_Itens.FocusedRowHandle);
            string sProd_Fkey = Convert.ToString(gridView_Itens.GetFocusedRowCellValue("gratv_prod_fkey")).Trim();

            // Rollback runs only when this flag is set, so a failure before Transacao_Begin, such
            // as opening the connection, skips it.
            bool bTransacao_Aberta = false;
            try {
                Util.Trabalho.Iniciar(true);
                // A new connection is assigned to the same variable; the one used for the checks
                // was already closed in the earlier finally.
                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

                var objValor = new clsGerador_Produto_Atributo_Valor(Util.Sessao.Sessao_Atual, objConexao);
                objValor.ID = iGratv_id.ToString();

                // The delete and its audit event share one transaction, so a failure while
                // recording the event rolls back the delete too.
                objConexao.Transacao_Begin();
                bTransacao_Aberta = true;

                objValor.Excluir();
                Util.Seguranca.Registrar_Evento(objConexao, eEventos.Gerador_Opcao_Excluida,
                    GetType().FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "()",
                    sDescricao, Convert.ToString(iGratv_id),
                    "Exclusão definitiva da opção [" + sDescricao + "], TAG " + sTAG + ".",
                    null,
                    new KeyValuePair<string, string>("gratr_id", Convert.ToString(myGratv_gratr_id)),
                    new KeyValuePair<string, string>("gratv_id", Convert.ToString(iGratv_id)),
                    new KeyValuePair<string, string>("gratv_tag", sTAG),
                    new KeyValuePair<string, string>("gratv_prod_fkey", sProd_Fkey),
                    new KeyValuePair<string, string>("descricao", sDescricao));

                objConexao.Transacao_Commit(false);
                bTransacao_Aberta = false;
            }
            catch (Exception ex) {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open && bTransacao_Aberta)
                    objConexao.Transacao_Rollback();
                Util.Erros.Processar_Erro(ex, null);
                return;
            }
            finally {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                    objConexao.Fechar();

                Util.Trabalho.Descansar();
            }

            // The deleted row is gone, so the reload asks for no particular focus.
            Atualizar_Grid();
        }

        /// <summary>
        /// Verifica, em ordem, o que impede a exclusão definitiva. Retorna o texto do primeiro
        /// impedimento encontrado, ou string vazia se a linha não apresentar problema.
        /// </summary>
        private string Pegar_Impedimento_Exclusao(ConexaoSqlClient objConexao, int iGratv_id)
        {
            // Checks run in order and the first hit is returned: produced items, then Poka-Yoke
            // rules, then TAG position. Example: TAGs 0 to 4 with TAG 2 focused, 2 is not 4, so
            // the gap message is returned; with TAG 4 focused, an empty string.
            if (clsGerador_Produto_Atributo_Valor.Existe_Registro_Gerado(objConexao, iGratv_id))
                return "Esta opção já foi utilizada em produtos gerados, e a TAG dela faz parte do identificador desses produtos.";

            if (clsGerador_Produto_Atributo_Valor.Existe_PokaYoke(objConexao, iGratv_id))
                return "Esta opção é referenciada por regras de Poka-Yoke configuradas no gerador.";

            int iTAG;
            // Reads the TAG from the focused row, not by iGratv_id, so the caller must keep that
            // row focused. The TryParse result is not checked: a non-numeric TAG counts as 0 and
            // passes only when the highest TAG is 0.
            int.TryParse(Convert.ToString(gridView_Itens.GetFocusedRowCellValue("gratv_tag")).Trim(), out iTAG);

            if (iTAG != clsGerador_Produto_Atributo_Valor.Pegar_Maior_TAG(objConexao, myGratv_gratr_id))
                return "Esta opção não possui a última TAG do atributo, e excluí-la deixaria um buraco na sequência de TAGs.";

            return string.Empty;
        }

        /// <summary>
        /// Oferece ao usuário a inativação como alternativa, já que a exclusão definitiva não é
        /// possível. Se o registro já estiver inativado, apenas informa o impedimento.
        /// </summary>
        private void Oferecer_Inativacao(int iGratv_id, string sImpedimento)
        {
            // An option that is already inactive gets only a warning, since inactivating it again
            // would change nothing.
            if (Esta_Inativada(gridView_Itens.FocusedRowHandle)) {
                Util.Mensagem.Exibir_Aviso(sImpedimento + "\r\n\r\nPor isso ela não pode ser excluída. A opção já está inativada e não aparece nas novas gerações.", this);
                return;
            }

            string sPergunta = sImpedimento + "\r\n\r\nPor isso ela não pode ser excluída. Deseja inativá-la, para que deixe de aparecer nas próximas gerações sem afetar o que já foi gerado?";
            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao(sPergunta, this) != DialogResult.Yes)
                return;

            // true means inactivate. Gravar_Inativacao reads the description from the focused row,
            // which is still the row that was checked.
            Gravar_Inativacao(iGratv_id, true);
        }

        //====================[ Inativação ]===========================
        /// <summary>
        /// Alterna a inativação do registro selecionado: inativa se estiver ativo, reativa se já
        /// estiver inativo.
        /// </summary>
        private void Alternar_Inativacao()
        {
            if (gridView_Itens.FocusedRowHandle < 0) return;

            int iGratv_id = Convert.ToInt32(gridView_Itens.GetFocusedRowCellValue("gratv_id"));
            // The current state is read before the prompt, so the question and the written value
            // always refer to the same state.
            bool bJa_Inativada = Esta_Inativada(gridView_Itens.FocusedRowHandle);
            string sDescricao = Pegar_Descricao_Da_Linha(gridView_Itens.FocusedRowHandle);

            string sPergunta;
            if (bJa_Inativada)
                sPergunta = "Deseja reativar a opção \"" + sDescricao + "\", voltando a exibi-la nas próximas gerações?";
            else
                sPergunta = "Deseja inativar a opção \"" + sDescricao + "\"? Ela deixa de aparecer nas próximas gerações, e os produtos já gerados com ela continuam válidos.";

            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao(sPergunta, this) != DialogResult.Yes)
                return;

            // Writes the opposite of the current state: an inactive option is reactivated and an
            // active one inactivated.
            Gravar_Inativacao(iGratv_id, !bJa_Inativada);
        }

        private void Gravar_Inativacao(int iGratv_id, bool bInativar)
        {
            // The description comes from the focused row. Both callers reach this point without
            // moving the focus away from the row for iGratv_id.
            string sDescricao = Pegar_Descricao_Da_Linha(gridView_Itens.FocusedRowHandle);

            ConexaoSqlClient objConexao = null;
            bool bTransacao_Aberta = false;
            try {
                Util.Trabalho.Iniciar(true);
                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

                var objValor = new clsGerador_Produto_Atributo_Valor(Util.Sessao.Sessao_Atual, objConexao);
                objValor.ID = iGratv_id.ToString();

                // The state change and its Inativada or Reativada audit event commit together or
                // roll back together.
                objConexao.Transacao_Begin();
                bTransacao_Aberta = true;

                objValor.Alterar_Inativacao(bInativar);
                Util.Seguranca.Registrar_Evento(objConexao, bInativar ? eEventos.Gerador_Opcao_Inativada : eEventos.Gerador_Opcao_Reativada,
                    GetType().FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "()",
                    sDescricao, Convert.ToString(iGratv_id),
                    bInativar ? "Inativação da opção [" + sDescricao + "]: deixa de aparecer nas próximas gerações." : "Reativação da opção [" + sDescricao + "]: volta a aparecer nas próximas gerações.",
                    null,
                    new KeyValuePair<string, string>("gratr_id", Convert.ToString(myGratv_gratr_id)),
                    new KeyValuePair<string, string>("gratv_id", Convert.ToString(iGratv_id)),
                    new KeyValuePair<string, string>("descricao", sDescricao));

                objConexao.Transacao_Commit(false);
                bTransacao_Aberta = false;
            }
            catch (Exception ex) {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open && bTransacao_Aberta)
                    objConexao.Transacao_Rollback();
                Util.Erros.Processar_Erro(ex, null);
                return;
            }
            finally {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                    objConexao.Fechar();

                Util.Trabalho.Descansar();
            }

            // Reloads with focus on the same option, so Gerenciar_Ribbon immediately switches the
            // caption and icon to the new state.
            Atualizar_Grid(iGratv_id);
        }

        //====================[ Regras da grid ]=======================
        private bool Possui_Registro_Gerado(int iRow_Handle)
        {
            // Each row helper below returns false for a negative handle, so callers can pass
            // FocusedRowHandle without checking it first.
            if (iRow_Handle < 0) return false;

            object objValor = gridView_Itens.GetRowCellValue(iRow_Handle, "gratv_possui_registro");
            if (objValor == null || objValor == DBNull.Value) return false;
            // NULL and DBNull count as false; any other value goes through Convert.ToBoolean,
            // which also accepts numeric 0 and 1.
            return Convert.ToBoolean(objValor);
        }

        private bool Possui_Produto(int iRow_Handle)
        {
            if (iRow_Handle < 0) return false;

            object objValor = gridView_Itens.GetRowCellValue(iRow_Handle, "gratv_prod_fkey");
            // A product key that is blank or whitespace counts as no product, the same as NULL.
            return objValor != null && objValor != DBNull.Value && !Convert.ToString(objValor).IsNullOrWhiteSpace();
        }

        private bool Esta_Inativada(int iRow_Handle)
        {
            if (iRow_Handle < 0) return false;

            object objValor = gridView_Itens.GetRowCellValue(iRow_Handle, "gratv_data_inativacao");
            // Any value in the inactivation date, whatever it is, marks the option as inactive.
            return objValor != null && objValor != DBNull.Value;
        }

        private bool Nao_Compoe(int iRow_Handle, string sCampo_Texto)
        {
            if (iRow_Handle < 0) return false;

            // Finds the checkbox that controls the given text column. Example:
            // gratv_texto_formacao_codigo maps to gratv_compoe_codigo, and the result is true only
            // when that checkbox is explicitly false. A NULL checkbox, or a column with no
            // checkbox, gives false.
            foreach (KeyValuePair<string, string> par in myCampos_Compoe) {
                if (par.Value != sCampo_Texto) continue;

                object objValor = gridView_Itens.GetRowCellValue(iRow_Handle, par.Key);
                return objValor != null && objValor != DBNull.Value && !Convert.ToBoolean(objValor);
            }
            return false;
        }

        /// <summary>Descrição exibida na grid: descrição do produto, ou o valor de exibição da opção sem produto.</summary>
        private string Pegar_Descricao_Da_Linha(int iRow_Handle)
        {
            // Convert.ToString turns DBNull into an empty string. A product row yields prod_desc;
            // an option without a product falls back to its display value, such as N/A.
            string sDescricao = Convert.ToString(gridView_Itens.GetRowCellValue(iRow_Handle, "prod_desc")).Trim();
            if (sDescricao.IsNullOrWhiteSpace())
                sDescricao = Convert.ToString(gridView_Itens.GetRowCellValue(iRow_Handle, "gratv_valor_literal")).Trim();
            return sDescricao;
        }

        private bool Existe_Produto_No_Grid(string sProd_Pkey)
        {
            // Uses list source indexes, so rows hidden by the auto-filter or search panel are also
            // checked for duplicates.
            for (int i = 0; i < gridView_Itens.DataController.ListSourceRowCount; i++) {
                if (Convert.ToString(gridView_Itens.GetListSourceRowCellValue(i, "gratv_prod_fkey")).Trim() == sProd_Pkey.Trim())
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Bloqueia a edição de colunas/TAG conforme o estado atual da opção, e exige as
        /// permissões específicas das ações de reconfiguração (alterar campos secundários e
        /// alterar TAG).
        /// </summary>
        private void GridView_Itens_ShowingEditor(object sender, CancelEventArgs e)
        {
            string sColuna = gridView_Itens.FocusedColumn.FieldName;

            // The old value is stored before any check runs, so it is replaced even when the
            // editor then gets cancelled.
            myValor_Anterior_Celula = Convert.ToString(gridView_Itens.GetRowCellValue(gridView_Itens.FocusedRowHandle, gridView_Itens.FocusedColumn));

            // Coluna marcada como "Não compõe": fica desabilitada porque o valor digitado não tem
            // função enquanto o checkbox estiver desmarcado
            if (Nao_Compoe(gridView_Itens.FocusedRowHandle, sColuna)) {
                e.Cancel = true;
                return;
            }

            // Valor de exibição só se aplica a opção sem produto: com produto vinculado, a exibição
            // vem sempre do próprio produto
            if (sColuna == "gratv_valor_literal" && Possui_Produto(gridView_Itens.FocusedRowHandle)) {
                e.Cancel = true;
                return;
            }

            // Campos secundários (avançados) exigem permissão específica para edição.
            // Os campos "Compõe" alteram a formação da descrição do produto gerado, então exigem a
            // mesma permissão.
            if (myCampos_Avancados.Contains(sColuna) || myCampos_Compoe.ContainsKey(sColuna)) {
                var objRestricao = new clsRestricoes();
                objRestricao.Adicionar(clsRestricoes.eTipo_Informativo.Permissao_Para_Edicao, "DRTV_GERADOR_ALTERAR_FORMACAO_OPCAO");
                if (!objRestricao.Validar(string.Empty, string.Empty, GetType().FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "()", "", null)) {
                    e.Cancel = true;
                    return;
                }
            }

            // The remaining checks apply only to the TAG column; every other column may be edited
            // from this point on.
            if (sColuna != "gratv_tag") return;

            // Opção já utilizada em produto gerado: a TAG faz parte do identificador desses produtos
            if (Possui_Registro_Gerado(gridView_Itens.FocusedRowHandle)) {
                e.Cancel = true;
                Util.Mensagem.Exibir_Aviso("Esta opção já foi utilizada em produtos gerados e a TAG dela faz parte do identificador desses produtos. Alterá-la desvincularia os produtos já existentes, por isso a edição está bloqueada.", this);
                return;
            }

            var objRest = new clsRestricoes();
            objRest.Adicionar(clsRestricoes.eTipo_Informativo.Permissao_Para_Edicao, "DRTV_GERADOR_ALTERAR_TAG");
            if (!objRest.Validar(string.Empty, string.Empty, GetType().FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "()", "", null))
                e.Cancel = true;
        }

        private void GridView_Itens_ValidatingEditor(object sender, BaseContainerValidateEditorEventArgs e)
        {
            string sColuna = gridView_Itens.FocusedColumn.FieldName;

            // Only rows without a product reach this check, because ShowingEditor cancels the
            // editor for rows with one; a blank value keeps the editor open with the message.
            if (sColuna == "gratv_valor_literal") {
                if (Convert.ToString(e.Value).IsNullOrWhiteSpace()) {
                    e.ErrorText = "O valor de exibição é obrigatório nas opções sem produto.";
                    e.Valid = false;
                }
                return;
            }

            if (sColuna == "gratv_ordem") {
                int iValor;
                // Trims the text before parsing. Example: " 3 " is accepted, while "-1" and "2.5"
                // are rejected.
                if (!int.TryParse(Convert.ToString(e.Value).Trim(), out iValor) || iValor < 0) {
                    e.ErrorText = "A ordenação deve ser um número inteiro igual ou maior que zero.";
                    e.Valid = false;
                }
                return;
            }

            if (sColuna == "gratv_tag")
                Validar_TAG(e);
        }

        private void Validar_TAG(BaseContainerValidateEditorEventArgs e)
        {
            int iValor;
            // A non-integer TAG is rejected before any connection is opened.
            if (!int.TryParse(Convert.ToString(e.Value).Trim(), out iValor)) {
                e.ErrorText = "A TAG deve ser um número inteiro.";
                e.Valid = false;
                return;
            }

            int iGratv_id = Convert.ToInt32(gridView_Itens.GetFocusedRowCellValue("gratv_id"));

            ConexaoSqlClient objConexao = null;
            try {
                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

                // Confere no banco se a opção já foi usada em produto gerado antes de aceitar a nova TAG
                if (clsGerador_Produto_Atributo_Valor.Existe_Registro_Gerado(objConexao, iGratv_id)) {
                    e.ErrorText = "Esta opção já foi utilizada em produtos gerados e a TAG dela faz parte do identificador desses produtos, não podendo mais ser alterada.";
                    e.Valid = false;
                    return;
                }

                // TAGs must stay within 0 to count-1. Example: 5 options allow 0 to 4, so 5 is
                // rejected; with no rows counted the upper limit is -1 and every value fails.
                int iQuantidade = clsGerador_Produto_Atributo_Valor.Contar_Valores(objConexao, myGratv_gratr_id);
                if (iValor < 0 || iValor > iQuantidade - 1) {
                    e.ErrorText = string.Format("A TAG deve ser um número entre 0 e {0}, mantendo a sequência de 1 em 1 dentro do atributo.", iQuantidade - 1);
                    e.Valid = false;
                    return;
                }

                // Passes this option's id together with the attribute and the candidate value when
                // checking for a TAG already in use.
                if (clsGerador_Produto_Atributo_Valor.Existe_TAG(objConexao, myGratv_gratr_id, iValor, iGratv_id)) {
                    e.ErrorText = "Esta TAG já está em uso por outra opção deste atributo, não podendo se repetir.";
                    e.Valid = false;
                }
            }
            catch (Exception ex) {
                // A database error becomes a validation error, so the editor stays open and no
                // CellValueChanged save runs.
                e.ErrorText = ex.Message;
                e.Valid = false;
            }
            finally {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                    objConexao.Fechar();
            }
        }

        /// <summary>
        /// Grava a célula alterada com um UPDATE gerado pelo SQLEdit, junto com o registro de
        /// auditoria, na mesma transação. Em caso de erro a grid é recarregada.
        ///
        /// Checkboxes "Compõe": o UPDATE vai para o campo de texto da mesma linha, que vira NULL
        /// quando o checkbox é marcado e texto vazio quando é desmarcado; a grid é alreraizada
        /// com o mesmo valor.
        /// </summary>
        private void GridView_Itens_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            // Ignores the change raised by the paired text-cell write made further down in this
            // same method.
            if (myAlreraizando_Celula) return;

            int iGratv_id = Convert.ToInt32(gridView_Itens.GetRowCellValue(e.RowHandle, "gratv_id"));

            ConexaoSqlClient objConexao = null;
            bool bTransacao_Aberta = false;
            try {
                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

                var objSQLEdit = new SQLEdit();
                // Builds an UPDATE of one row of Gerador_Produto_Atributo_Valor; the id comes from
                // an int, so it is inserted as a plain number.
                objSQLEdit.Edit("Gerador_Produto_Atributo_Valor", string.Format("WHERE gratv_id = {0}", iGratv_id), SQLEdit.eType.Edit);

                // A Compõe click writes the paired text column, not the checkbox column. Example:
                // checking Compõe o Código sets gratv_texto_formacao_codigo to NULL, which shows
                // the default; unchecking sets it to empty text, which shows blank and locks the
                // cell.
                if (myCampos_Compoe.ContainsKey(e.Column.FieldName)) {
                    string sCampo_Texto = myCampos_Compoe[e.Column.FieldName];
                    bool bMarcado = e.Value != null && e.Value != DBNull.Value && Convert.ToBoolean(e.Value);

                    if (bMarcado)
                        objSQLEdit.Fd(sCampo_Texto, "NULL", SQLEdit.eSQLEdit_DataType.Nulo, 0, false);
                    else
                        objSQLEdit.Fd(sCampo_Texto, string.Empty, SQLEdit.eSQLEdit_DataType.Texto, 0, false);

                    myAlreraizando_Celula = true;
                    try {
                        // The grid is updated with the same value sent to the database, so
                        // display, style and editor locking change without a reload.
                        gridView_Itens.SetRowCellValue(e.RowHandle, sCampo_Texto, bMarcado ? (object)DBNull.Value : string.Empty);
                    }
                    finally {
                        myAlreraizando_Celula = false;
                    }
                }
                else if (e.Column.FieldName == "gratv_ordem") {
                    // Validation has already ensured the value parses as an integer of zero or
                    // more.
                    objSQLEdit.Fd(e.Column.FieldName, Convert.ToInt32(e.Value), SQLEdit.eSQLEdit_DataType.Número, 0, false);
                }
                else {
                    // Other text is trimmed. A blank value in an optional column is stored as
                    // NULL; in any other column it is stored as empty text. Example: observações "
                    // " becomes NULL.
                    string sValor = Convert.ToString(e.Value).Trim();
                    if (sValor.IsNullOrWhiteSpace() && myCampos_Texto_Opcionais.Contains(e.Column.FieldName))
                        objSQLEdit.Fd(e.Column.FieldName, "NULL", SQLEdit.eSQLEdit_DataType.Nulo, 0, false);
                    else
                        objSQLEdit.Fd(e.Column.FieldName, sValor, SQLEdit.eSQLEdit_DataType.Texto, 0, false);
                }

                // Every UPDATE also stamps the current session id and GETDATE(), so the change
                // time comes from the database server clock.
                objSQLEdit.Fd("gratv_alteracao_sessa_id", Util.Sessao.Sessao_Atual.ID, SQLEdit.eSQLEdit_DataType.Número, 0, false);
                objSQLEdit.Fd("gratv_alteracao_data", "GETDATE()", SQLEdit.eSQLEdit_DataType.Nulo, 0, false);
                // CreateSQL runs after every Fd call, and its SQL text is read once the
                // transaction has started.
                objSQLEdit.CreateSQL();

                objConexao.Transacao_Begin();
                bTransacao_Aberta = true;

                objConexao.Executar_Sql(objSQLEdit.SQL);
                // Logs the edited column and the raw e.Value. For a Compõe click the entry names
                // the checkbox column and its bool value, even though the UPDATE wrote the text
                // column.
                Registrar_Log_Alteracao_Celula(objConexao, e.RowHandle, iGratv_id, e.Column.FieldName, Convert.ToString(e.Value));

                objConexao.Transacao_Commit(false);
                bTransacao_Aberta = false;
            }
            catch (Exception ex) {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open && bTransacao_Aberta)
                    objConexao.Transacao_Rollback();
                caltarixErro objErro = new caltarixErro();
                objErro.CALTARIX_Processar_Erro(ex, this);
                // After a rollback the grid is reloaded focused on the same option, so the cell
                // shows the stored value again instead of the rejected edit.
                Atualizar_Grid(iGratv_id);
            }
            finally {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                    objConexao.Fechar();
            }
        }

        private void Registrar_Log_Alteracao_Celula(ConexaoSqlClient objConexao, int iRow_Handle, int iGratv_id, string sCampo, string sValor_Novo)
        {
            string sDescricao = Pegar_Descricao_Da_Linha(iRow_Handle);
            // A TAG change is recorded as a separate event type; every other column uses the
            // general change event.
            var sEvento = sCampo == "gratv_tag" ? eEventos.Gerador_Opcao_TAG_Alterada : eEventos.Gerador_Opcao_Alterada;

            // The event is written through the caller's connection, so it joins the caller's open
            // transaction and is rolled back with the UPDATE if anything fails.
            Util.Seguranca.Registrar_Evento(objConexao, sEvento,
                GetType().FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "()",
                sDescricao, Convert.ToString(iGratv_id),
                "Alteração do campo [" + sCampo + "] da opção [" + sDescricao + "].",
                null,
                new KeyValuePair<string, string>("gratr_id", Convert.ToString(myGratv_gratr_id)),
                new KeyValuePair<string, string>("gratv_id", Convert.ToString(iGratv_id)),
                new KeyValuePair<string, string>("campo", sCampo),
                new KeyValuePair<string, string>("valor_anterior", myValor_Anterior_Celula),
                new KeyValuePair<string, string>("valor_novo", sValor_Novo));
        }
    }
}
