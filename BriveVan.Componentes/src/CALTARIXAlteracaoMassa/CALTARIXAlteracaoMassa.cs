/*
 * Builds a WinForms/DevExpress editor for changing many records at once. The user moves fields
 * from the left grid (myDisponiveis) to the right grid (myItens), then gives each one a value or
 * marks it empty. Callers first register fields with the CALTARIX_Adicionar_Dicionario methods.
 * They then show the control with CALTARIX_Exibir_Janela, which blocks confirming until
 * CALTARIX_Validar passes, optionally ask CALTARIX_Confirmar_Aplicacao, and finally call
 * CALTARIX_Preencher_SQLEdit to write each chosen field into a SQLEdit. Each field's
 * ItemDicionario decides which input dialog Solicitar_Valor opens. That dialog's result is stored
 * in an ItemValor, which also formats the shown text and maps the value to the SQL type.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using CALTARIX;
using DevExpress.Utils;
using DevExpress.Utils.Svg;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using BriveVan.Componentes.CALTARIXFormularios;
using BriveVan.Componentes.Extensoes;
using BriveVan.Global;
using BriveVan.Objetos;

namespace BriveVan.Componentes.CALTARIXAlteracaoMassa
{
    // monta a lista de campos e valores de uma alteracao em massa: o usuario escolhe os campos, informa os valores
    // e, ao confirmar, os valores sao gravados no SQLEdit dos registros marcados
    public class CALTARIXAlteracaoMassa : XtraUserControl
    {
        /// <summary>
        /// Text shown in the Valor column after Aplicar Vazio. The item's EditValue is null at that
        /// point, so Valor_Nulo is true and the field is written as NULL.
        /// </summary>
        public const string cntTexto_Vazio = "(vazio / limpar)";

        private System.ComponentModel.IContainer components;
        private GridControl gridControl_Campos;
        private ToolTipController toolTipController_Campos;
        private GridView gridView_Campos;
        private GridColumn gridColumn_Disponivel;
        private PanelControl panelControl_Setas;
        private SimpleButton simpleButton_Remover;
        private SimpleButton simpleButton_Adicionar;
        private GridControl gridControl_Item;
        private GridView gridView_Item;
        private GridColumn gridColumn_Campo;
        private GridColumn gridColumn_Valor;
        private GridColumn gridColumn_Selecionar;
        private RepositoryItemButtonEdit repositoryItemButtonEdit_Selecionar;
        private GridColumn gridColumn_Vazio;
        private RepositoryItemButtonEdit repositoryItemButtonEdit_Vazio;
        private RepositoryItemTextEdit repositoryItemTextEdit_Sem_Botao;

        /// <summary>
        /// Data source of the right grid, one ItemValor per chosen field in the order they were
        /// added. It is a plain List, so every change must be followed by RefreshDataSource for the
        /// grid to show it.
        /// </summary>
        public List<ItemValor> myItens = new List<ItemValor>();
        /// <summary>
        /// Every registered field, in registration order. myDisponiveis is always rebuilt from this
        /// list minus the fields already in myItens.
        /// </summary>
        public List<ItemDicionario> myDicionario = new List<ItemDicionario>();
        /// <summary>
        /// Data source of the left grid. It is derived state and is only rewritten by
        /// Atualizar_Disponiveis.
        /// </summary>
        private List<ItemDicionario> myDisponiveis = new List<ItemDicionario>();
        /// <summary>
        /// Shared dialog helper used by the simple value prompts. The methods that need a
        /// validation handler create their own instance instead, so their handler is not attached
        /// to this one.
        /// </summary>
        private CALTARIXFormularios.CALTARIXFormularios myFormularios = new CALTARIXFormularios.CALTARIXFormularios();

        public CALTARIXAlteracaoMassa()
        {
            // Must run first: Inicializar_Componentes and the Click handlers below use the
            // controls created here.
            InitializeComponent();
            Inicializar_Componentes();

            simpleButton_Adicionar.Click += delegate (object s, EventArgs e) { Adicionar_Campo(false); };
            simpleButton_Remover.Click += delegate (object s, EventArgs e) { Remover_Campo(); };
        }

        /// <summary>
        /// Configures the right grid as editable, because its button columns need editors, binds it
        /// to myItens, and then sets up the left grid.
        /// </summary>
        private void Inicializar_Componentes()
        {
            var objAtributos_Item = new ExtGridView.GridView_Atributos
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
            };

            ExtGridView.CALTARIX_Ajustar_UI(gridView_Item, objAtributos_Item);

            // The button editors and their events are wired before the data source is bound.
            Inicializar_Coluna_Valor();

            gridControl_Item.DataSource = myItens;

            Inicializar_Campos_Disponiveis();
        }

        private void Inicializar_Campos_Disponiveis()
        {
            // Same layout as the right grid, but read-only and without a footer. Fields are chosen
            // from it by focus or double click, never edited.
            var objAtributos_Campos = new ExtGridView.GridView_Atributos
            {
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
                Exibir_Checkbox_Selecao = false,
                Exibir_Foco_Na_Selecao = true,
                Exibir_Painel_Busca = false,
                Permitir_Filtrar_Coluna = false
            };

            ExtGridView.CALTARIX_Ajustar_UI(gridView_Campos, objAtributos_Campos);

            gridControl_Campos.DataSource = myDisponiveis;

            simpleButton_Adicionar.ImageLocation = ImageLocation.MiddleCenter;
            simpleButton_Adicionar.TabStop = false;
            // The double-click behaviour described in this tooltip comes from the DoubleClick
            // handler below, which calls Adicionar_Campo(true).
            ExtSuperToolTip.CALTARIX_Criar_SuperToolTip(simpleButton_Adicionar, "Adicionar campo", simpleButton_Adicionar.Image, "Inclui na lista da direita o campo selecionado à esquerda. O duplo clique no campo faz o mesmo e já abre o Selecionar");

            simpleButton_Remover.ImageLocation = ImageLocation.MiddleCenter;
            simpleButton_Remover.TabStop = false;
            ExtSuperToolTip.CALTARIX_Criar_SuperToolTip(simpleButton_Remover, "Remover campo", simpleButton_Remover.Image, "Devolve à lista da esquerda o campo selecionado à direita, descartando o valor informado");

            // EventArgs carries no mouse position, so the current cursor position is converted to
            // grid coordinates and hit-tested. Double clicks on the header or on empty space are
            // ignored.
            gridView_Campos.DoubleClick += delegate (object s, EventArgs e)
            {
                // apenas double click sobre uma linha inclui o campo na lista
                if (gridView_Campos.CalcHitInfo(gridControl_Campos.PointToClient(System.Windows.Forms.Control.MousePosition)).InRow)
                {
                    Adicionar_Campo(true);
                }
            };

            // Shows a field's Observacoes as a tooltip while hovering its row in the left grid.
            // The tip is tied to the row handle, so moving to another row produces a new tip.
            toolTipController_Campos.GetActiveObjectInfo += delegate (object s, DevExpress.Utils.ToolTipControllerGetActiveObjectInfoEventArgs e)
            {
                if (e.SelectedControl != gridControl_Campos)
                {
                    return;
                }

                var hitInfo = gridView_Campos.CalcHitInfo(e.ControlMousePosition);

                if (!hitInfo.InRow)
                {
                    return;
                }

                // Rows whose field has no Observacoes produce no tooltip, because e.Info is left
                // unset.
                if (!(gridView_Campos.GetRow(hitInfo.RowHandle) is ItemDicionario objDicionario) || string.IsNullOrWhiteSpace(objDicionario.Observacoes))
                {
                    return;
                }

                e.Info = new DevExpress.Utils.ToolTipControlInfo(hitInfo.RowHandle, objDicionario.Observacoes);
            };
        }

        private void Inicializar_Coluna_Valor()
        {
            // Each button editor has the single Glyph button created in InitializeComponent, so
            // index 0 is that button.
            repositoryItemButtonEdit_Selecionar.Buttons[0].Caption = "Selecionar";
            repositoryItemButtonEdit_Selecionar.Buttons[0].ToolTip = "Informar o valor deste campo";

            repositoryItemButtonEdit_Selecionar.ButtonClick += delegate (object s, ButtonPressedEventArgs e)
            {
                // The button sits in the focused row, so the focused row handle identifies the
                // item to edit.
                Selecionar(gridView_Item.FocusedRowHandle);
            };

            repositoryItemButtonEdit_Vazio.Buttons[0].Caption = "Aplicar Vazio";
            repositoryItemButtonEdit_Vazio.Buttons[0].ToolTip = "Gravar este campo vazio nos registros";

            repositoryItemButtonEdit_Vazio.ButtonClick += delegate (object s, ButtonPressedEventArgs e)
            {
                Aplicar_Vazio(gridView_Item.FocusedRowHandle);
            };

            // campos que nao aceitam vazio nao exibem o botao de limpar
            gridView_Item.CustomRowCellEdit += delegate (object s, CustomRowCellEditEventArgs e)
            {
                // Only fields with Vazio_Igual_Nulo accept an empty value. For all other fields
                // the cell gets the read-only text editor, so no button is drawn.
                if (e.Column == gridColumn_Vazio && !Aceita_Vazio(e.RowHandle))
                {
                    e.RepositoryItem = repositoryItemTextEdit_Sem_Botao;
                }
            };

            gridView_Item.ShowingEditor += delegate (object s, System.ComponentModel.CancelEventArgs e)
            {
                // Also cancels opening the editor on those cells, so keyboard focus cannot reach a
                // hidden Aplicar Vazio button.
                if (gridView_Item.FocusedColumn == gridColumn_Vazio && !Aceita_Vazio(gridView_Item.FocusedRowHandle))
                {
                    e.Cancel = true;
                }
            };

            // double click na celula Valor de um campo abre o Selecionar
            gridView_Item.DoubleClick += delegate (object s, EventArgs e)
            {
                // Same cursor-based hit test as the left grid. Only a double click on a data cell
                // of the Valor column opens the prompt.
                var hitInfo = gridView_Item.CalcHitInfo(gridControl_Item.PointToClient(System.Windows.Forms.Control.MousePosition));

                if (hitInfo.InRowCell && hitInfo.Column == gridColumn_Valor)
                {
                    Selecionar(hitInfo.RowHandle);
                }
            };
        }

        /// <summary>
        /// Returns a new list, so callers cannot add or remove fields through it. The ItemValor
        /// objects inside are still the same instances the control holds.
        /// </summary>
        public List<ItemValor> CALTARIX_Itens
        {
            get
            {
                return myItens.ToList();
            }
        }

        // confere se ha campos adicionados e se todos receberam um valor
        public bool CALTARIX_Validar(out string sMensagem)
        {
            // On success the message stays empty.
            sMensagem = string.Empty;

            if (myItens.Count == 0)
            {
                sMensagem = "Nenhum campo foi adicionado. Adicione ao menos um campo para alterar.";
                return false;
            }

            // Informado is set by both CALTARIX_Definir_Valor and CALTARIX_Limpar_Valor, so a
            // field cleared with Aplicar Vazio counts as informed. With fields A (set) and B
            // (never set), the message lists only "- B".
            List<string> lstPendentes = myItens.Where(item => !item.Informado).Select(item => "- " + item.Campo).ToList();

            if (lstPendentes.Count > 0)
            {
                sMensagem = "Os campos abaixo foram adicionados mas não tiveram o valor informado:" + Environment.NewLine + Environment.NewLine + string.Join(Environment.NewLine, lstPendentes);
                return false;
            }

            return true;
        }

        // grava os itens no SQLEdit informado
        public void CALTARIX_Preencher_SQLEdit(CALTARIX.SQLEdit objRS)
        {
            // Writes one field per item, in the order the items were added. An item that was never
            // given a value still has a null EditValue and would be written as NULL; the
            // validation in CALTARIX_Exibir_Janela blocks confirming while any item is in that
            // state.
            foreach (ItemValor item in myItens)
            {
                item.CALTARIX_Preencher_SQLEdit(objRS);
            }
        }

        // exibe a alteracao em massa em uma janela com validacao dos campos
        public bool CALTARIX_Exibir_Janela(string sTitulo, string sInstrucoes)
        {
            // A fresh dialog helper, so this validation handler belongs only to this window.
            var myFormularios = new CALTARIXFormularios.CALTARIXFormularios();

            myFormularios.CALTARIX_Formulario_Generico_Validar += delegate (object s, CALTARIXFormularios.CALTARIXFormularios.CALTARIX_Formulario_Generico_Validar_EventArgs e)
            {
                string sMensagem;
                // the window cannot be confirmed while CALTARIX_Validar fails, and its message is
                // shown instead.
                e.CALTARIX_Preenchido = CALTARIX_Validar(out sMensagem);
                if (!e.CALTARIX_Preenchido)
                {
                    e.CALTARIX_Mensagem_Nao_Preenchimento = sMensagem;
                }
            };

            // Hosts this control itself in a 1000x500 window with 10-pixel padding. The result is
            // whatever CALTARIX_Exibir_Janela_UserControl returns for the user's choice.
            return myFormularios.CALTARIX_Exibir_Janela_UserControl(sTitulo, sInstrucoes, this, new System.Drawing.Size(1000, 500), new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10));
        }

        // confirmacao antes de aplicar a alteracao, com confirmacao critica quando houver varios registros
        public bool CALTARIX_Confirmar_Aplicacao(int iQtde_Registros, string sNome_Plural, string sNome_Singular)
        {
            // Lists at most six fields as "Campo (value)". A field with a null or blank value
            // shows as "vazio". With 8 fields the text is the first six followed by " e mais 2
            // campo(s)".
            List<string> lstCampos = myItens.Take(6).Select(item => item.Campo + " (" + (item.Valor_Nulo ? "vazio" : item.DisplayValue) + ")").ToList();
            string sCampos = string.Join(", ", lstCampos);

            if (myItens.Count > 6)
            {
                sCampos += string.Format(" e mais {0} campo(s)", myItens.Count - 6);
            }

            // Zero or one record gets a simple yes/no question using the singular name. Two or
            // more get the critical confirmation with the count and the plural name.
            if (iQtde_Registros < 2)
            {
                return GlobalUtil.Mensagem.Exibir_Pergunta_Sim_Nao("Confirma a alteração do " + sNome_Singular + " marcado? Campos: " + sCampos + ".") == GlobalUtil.Mensagem.WindowsDialogResult.Yes;
            }

            var myFormularios = new CALTARIXFormularios.CALTARIXFormularios();
            return myFormularios.CALTARIX_Exibir_Confirmacao_Critica("Alteração em massa", string.Format("{0} {1} serão alterados. Campos: {2}. A alteração não pode ser desfeita pela tela.", iQtde_Registros, sNome_Plural, sCampos));
        }

        private bool Aceita_Vazio(int iRowHandle)
        {
            // A row handle with no ItemValor (for example an invalid handle) returns false, so no
            // empty button is offered for it.
            var item = gridView_Item.GetRow(iRowHandle) as ItemValor;
            return item != null && item.Dicionario.Vazio_Igual_Nulo;
        }

        private void Selecionar(int iRowHandle)
        {
            // Does nothing if the handle has no row.
            if (!(gridView_Item.GetRow(iRowHandle) is ItemValor item))
            {
                return;
            }

            // Closes the open button editor before the modal prompt appears.
            gridView_Item.HideEditor();

            // Only a confirmed prompt changes the item. On cancel or a rejected value the previous
            // value and Informado stay as they were.
            if (Solicitar_Valor(item, out object edit_Value, out string display_Value))
            {
                item.CALTARIX_Definir_Valor(edit_Value, display_Value);
            }

            // The row is redrawn in every case, so the Valor column reflects DisplayValue.
            gridView_Item.RefreshRow(iRowHandle);
        }

        private void Aplicar_Vazio(int iRowHandle)
        {
            // Repeats the empty-value rule here, so a field that requires a value can never be
            // cleared through this path.
            if (!Aceita_Vazio(iRowHandle))
            {
                return;
            }

            gridView_Item.HideEditor();

            var item = (ItemValor)gridView_Item.GetRow(iRowHandle);
            // The cast is safe: Aceita_Vazio returned true only because this row holds an
            // ItemValor.
            item.CALTARIX_Limpar_Valor();

            gridView_Item.RefreshRow(iRowHandle);
        }

        // cada campo ganha o formulario mais estrito possivel (editor tipado quando houver, senao conforme o tipo SQL)
        private bool Solicitar_Valor(ItemValor item, out object edit_Value, out string display_Value)
        {
            // Out values start empty, so every failure path returns false with edit_Value null.
            edit_Value = null;
            display_Value = string.Empty;

            // A typed editor takes precedence over the SQL type. A Lista field on an Int column,
            // for example, still opens the list.
            if (item.Dicionario.EditorTipado != eEditorTipado.Nenhum)
            {
                return Solicitar_Valor_Tipado(item, out edit_Value, out display_Value);
            }

            // sem editor tipado, o tipo SQL da coluna define como solicitar o valor (texto obrigatorio quando Vazio_Igual_Nulo e false)
            string sTitulo = item.Dicionario.Campo;
            string sInstrucoes = item.Dicionario.Observacoes;
            // Fields that cannot be empty make the text and memo prompts require input.
            bool bObrigatorio = !item.Dicionario.Vazio_Igual_Nulo;

            switch (item.Dicionario.SQLDbType)
            {
                case SqlDbType.Bit:
                    return Solicitar_Valor_Bit(sTitulo, sInstrucoes, out edit_Value);

                case SqlDbType.Date:
                case SqlDbType.DateTime:
                case SqlDbType.DateTime2:
                case SqlDbType.SmallDateTime:
                case SqlDbType.Time:
                    // All date and time types share the date prompt; Solicitar_Valor_Data narrows
                    // Date to date only.
                    return Solicitar_Valor_Data(item, sTitulo, sInstrucoes, out edit_Value);

                case SqlDbType.Decimal:
                case SqlDbType.Float:
                case SqlDbType.Money:
                case SqlDbType.Real:
                case SqlDbType.SmallMoney:
                    // The false argument allows fractional values for these types.
                    return Solicitar_Valor_Numero(item, sTitulo, false, out edit_Value);

                case SqlDbType.BigInt:
                case SqlDbType.Int:
                case SqlDbType.SmallInt:
                case SqlDbType.TinyInt:
                    // The true argument restricts these types to whole numbers.
                    return Solicitar_Valor_Numero(item, sTitulo, true, out edit_Value);

                case SqlDbType.NText:
                case SqlDbType.Text:
                case SqlDbType.Xml:
                    return Solicitar_Valor_Memo(item, sTitulo, sInstrucoes, bObrigatorio, out edit_Value);

                case SqlDbType.Char:
                case SqlDbType.NChar:
                case SqlDbType.NVarChar:
                case SqlDbType.VarChar:
                    return Solicitar_Valor_Texto(item, sTitulo, sInstrucoes, bObrigatorio, out edit_Value);

                default:
                    // demais tipos nao tem editor simples aqui, o campo deve usar um eEditorTipado
                    GlobalUtil.Mensagem.Exibir_Aviso("O campo \"" + item.Dicionario.Campo + "\" é do tipo " + item.Dicionario.SQLDbType.ToString() + ", que ainda não possui editor na alteração em massa.");
                    // Returning false leaves the item unchanged, the same as a cancelled prompt.
                    return false;
            }
        }

        private bool Solicitar_Valor_Bit(string sTitulo, string sInstrucoes, out object edit_Value)
        {
            edit_Value = null;

            var lstValores = new List<Dicionario>();
            // Keys "1" and "0" map to true and false below. The labels match what Formatar_Valor
            // shows for Bit values.
            lstValores.Add(new Dicionario("1", "SIM"));
            lstValores.Add(new Dicionario("0", "NÃO"));

            if (!myFormularios.CALTARIX_Exibir_Janela_ComboBoxEdit(sTitulo, sInstrucoes, true, lstValores, out Dicionario objValor))
            {
                return false;
            }

            // Stores a bool, which CALTARIX_Preencher_SQLEdit passes on as seBoolean.
            edit_Value = objValor.Chave == "1";
            return true;
        }

        private bool Solicitar_Valor_Data(ItemValor item, string sTitulo, string sInstrucoes, out object edit_Value)
        {
            edit_Value = null;

            // The prompt starts from the current value when it already holds a DateTime, otherwise
            // from now.
            DateTime myData = DateTime.Now;
            if (item.EditValue is DateTime myEditValue)
            {
                myData = Convert.ToDateTime(myEditValue);
            }

            // For Date columns the last argument is false; for DateTime, Time and the other date
            // types it is true.
            bool bSomenteData = item.Dicionario.SQLDbType == SqlDbType.Date;

            if (!myFormularios.CALTARIX_Exibir_Janela_DataHora_Simples(sTitulo, sInstrucoes, ref myData, !bSomenteData))
            {
                return false;
            }

            // A Date field keeps only the date part, so 14:30 on a chosen day is stored as
            // midnight of that day.
            edit_Value = bSomenteData ? myData.Date : myData;
            return true;
        }

        private bool Solicitar_Valor_Numero(ItemValor item, string sTitulo, bool bSomente_Inteiro, out object edit_Value)
        {
            edit_Value = null;

            decimal deValor = 0;

            // If the current value does not parse, TryParse leaves 0, so the prompt starts at 0 as
            // it does for an empty value.
            if (!item.Valor_Nulo)
            {
                decimal.TryParse(Convert.ToString(item.EditValue), out deValor);
            }

            if (!myFormularios.CALTARIX_Exibir_Janela_Numero(sTitulo, ref deValor, true, true))
            {
                return false;
            }

            if (bSomente_Inteiro)
            {
                // Integer columns reject fractions instead of rounding them: 2.5 truncates to 2,
                // which differs from 2.5, so a warning is shown and the item keeps its old value.
                // 3.0 truncates to 3 and is stored as the Int64 value 3.
                if (decimal.Truncate(deValor) != deValor)
                {
                    GlobalUtil.Mensagem.Exibir_Aviso("O campo \"" + item.Dicionario.Campo + "\" aceita apenas números inteiros.");
                    return false;
                }

                edit_Value = Convert.ToInt64(deValor);
            }
            else
            {
                edit_Value = deValor;
            }

            return true;
        }

        private bool Solicitar_Valor_Texto(ItemValor item, string sTitulo, string sInstrucoes, bool bObrigatorio, out object edit_Value)
        {
            edit_Value = null;

            // A null EditValue becomes an empty string, so the prompt starts blank.
            string sTexto = Convert.ToString(item.EditValue);

            if (!myFormularios.CALTARIX_Exibir_Janela_TextEdit(sTitulo, sInstrucoes, bObrigatorio, ref sTexto))
            {
                return false;
            }

            // The length is checked after the prompt closes. Text that is too long is discarded
            // and the old value is kept.
            if (Tamanho_Excedido(item, sTexto))
            {
                return false;
            }

            edit_Value = sTexto;
            return true;
        }

        private bool Tamanho_Excedido(ItemValor item, string sTexto)
        {
            // A limit of 0 or less means no limit. With Tamanho_Maximo 10, a 12-character text
            // triggers the warning and returns true.
            if (item.Dicionario.Tamanho_Maximo > 0 && sTexto != null && sTexto.Length > item.Dicionario.Tamanho_Maximo)
            {
                GlobalUtil.Mensagem.Exibir_Aviso("O campo \"" + item.Dicionario.Campo + "\" aceita no máximo " + item.Dicionario.Tamanho_Maximo.ToString() + " caracteres, e o texto informado tem " + sTexto.Length.ToString() + ".");
                return true;
            }

            return false;
        }

        private bool Solicitar_Valor_Memo(ItemValor item, string sTitulo, string sInstrucoes, bool bObrigatorio, out object edit_Value)
        {
            edit_Value = null;

            // Same flow as Solicitar_Valor_Texto, but with a multi-line prompt.
            string sTexto = Convert.ToString(item.EditValue);

            if (!myFormularios.CALTARIX_Exibir_Janela_MemoEdit(sTitulo, sInstrucoes, bObrigatorio, ref sTexto))
            {
                return false;
            }

            if (Tamanho_Excedido(item, sTexto))
            {
                return false;
            }

            edit_Value = sTexto;
            return true;
        }

        private bool Solicitar_Valor_Tipado(ItemValor item, out object edit_Value, out string display_Value)
        {
            edit_Value = null;
            display_Value = string.Empty;

            switch (item.Dicionario.EditorTipado)
            {
                case eEditorTipado.Filial:
                    {
                        // The false argument is passed to the search window, and only the first
                        // returned filial is used.
                        if (!myFormularios.CALTARIX_Exibir_Buscar_Filial(false, out List<clsFilial> lstFiliais))
                        {
                            return false;
                        }

                        // A confirmed search that returned no filial is treated as a cancel.
                        if (lstFiliais.Count == 0)
                        {
                            return false;
                        }

                        clsFilial objFilial = lstFiliais[0];
                        edit_Value = objFilial.ID;
                        // The display text shows the ID and the trade name, falling back to
                        // Razao_Social when Fantasia is blank. For example, ID 7 with no trade
                        // name shows as "7 - " followed by the corporate name.
                        display_Value = objFilial.ID + " - " + (!string.IsNullOrWhiteSpace(objFilial.Fantasia) ? objFilial.Fantasia : objFilial.Razao_Social);

                        return true;
                    }

                case eEditorTipado.Lista:
                    return Solicitar_Valor_Lista(item, out edit_Value, out display_Value);

                case eEditorTipado.Controle:
                    return Solicitar_Valor_Controle(item, out edit_Value, out display_Value);

                default:
                    GlobalUtil.Mensagem.Exibir_Aviso("O editor tipado \"" + item.Dicionario.EditorTipado.ToString() + "\" ainda não foi implementado na alteração em massa.");
                    return false;
            }
        }

        private bool Solicitar_Valor_Lista(ItemValor item, out object edit_Value, out string display_Value)
        {
            edit_Value = null;
            display_Value = string.Empty;

            DataTable myLista;
            try
            {
                // Pegar_Lista caches the table after the first successful load. If the loader
                // throws, nothing is cached, so the next edit tries again.
                myLista = item.Dicionario.Pegar_Lista();
            }
            catch (Exception err)
            {
                GlobalUtil.Mensagem.Exibir_Aviso("Não foi possível carregar a lista do campo \"" + item.Dicionario.Campo + "\"." + Environment.NewLine + Environment.NewLine + err.Message);
                return false;
            }

            // The list table is shown using the field's configured key and description column
            // names.
            if (!myFormularios.CALTARIX_Exibir_Janela_ComboBoxEdit(item.Dicionario.Campo, item.Dicionario.Observacoes, true, myLista, item.Dicionario.Lista_Chave, item.Dicionario.Lista_Descricao, out Dicionario objValor))
            {
                return false;
            }

            // A confirmed combo with nothing selected is treated as a cancel.
            if (objValor == null)
            {
                return false;
            }

            // The key is stored as chosen, and the description becomes DisplayValue. If the
            // description is blank, Formatar_Valor produces the display text instead.
            edit_Value = objValor.Chave;
            display_Value = objValor.Descricao;

            return true;
        }

        private bool Solicitar_Valor_Controle(ItemValor item, out object edit_Value, out string display_Value)
        {
            edit_Value = null;
            display_Value = string.Empty;

            Control objControle;
            try
            {
                // Creates a new control on each edit. Exceptions from the creator are shown as a
                // warning and the edit is abandoned.
                objControle = item.Dicionario.Controle_Criar();
            }
            catch (Exception err)
            {
                GlobalUtil.Mensagem.Exibir_Aviso("Não foi possível abrir o editor do campo \"" + item.Dicionario.Campo + "\"." + Environment.NewLine + Environment.NewLine + err.Message);
                return false;
            }

            // o controle escolhido fica encaixado no topo de um UserControl
            objControle.Dock = DockStyle.Top;

            // The control is wrapped in a new XtraUserControl because the window hosts a single
            // user control.
            var objUserControl = new DevExpress.XtraEditors.XtraUserControl();
            objUserControl.Controls.Add(objControle);

            Dicionario objValor = null;

            // A local dialog helper, so this validation handler does not attach to the shared
            // myFormularios.
            var myFormularios = new CALTARIXFormularios.CALTARIXFormularios();

            myFormularios.CALTARIX_Formulario_Generico_Validar += delegate (object s, CALTARIXFormularios.CALTARIXFormularios.CALTARIX_Formulario_Generico_Validar_EventArgs e)
            {
                // Runs at each confirm attempt: it reads the control through Controle_Ler and
                // keeps the result in the captured objValor. A null result or a blank Chave keeps
                // the window open with the message.
                objValor = item.Dicionario.Controle_Ler(objControle);
                e.CALTARIX_Preenchido = objValor != null && !string.IsNullOrWhiteSpace(objValor.Chave);
                if (!e.CALTARIX_Preenchido)
                {
                    e.CALTARIX_Mensagem_Nao_Preenchimento = "Informe o campo \"" + item.Dicionario.Campo + "\".";
                }
            };

            // o tamanho da janela depende da altura do controle escolhido
            var myTamanho = new System.Drawing.Size(560, 170 + Math.Max(objControle.Height, 22));

            if (!myFormularios.CALTARIX_Exibir_Janela_UserControl(item.Dicionario.Campo, item.Dicionario.Observacoes, objUserControl, myTamanho, new DevExpress.XtraLayout.Utils.Padding(30, 30, 10, 10)))
            {
                return false;
            }

            // Uses the objValor captured by the last validation run before the window was
            // confirmed.
            edit_Value = objValor.Chave;
            display_Value = objValor.Descricao;
            return true;
        }

        private void Adicionar_Campo(bool bAbrir_Editor)
        {
            // Checked before the focused row, so an empty left grid gives the "all fields added"
            // warning instead of "no field selected".
            if (myDisponiveis.Count == 0)
            {
                GlobalUtil.Mensagem.Exibir_Aviso("Todos os campos disponíveis já foram adicionados.");
                return;
            }

            var dicionario = gridView_Campos.GetFocusedRow() as ItemDicionario;

            if (dicionario == null)
            {
                GlobalUtil.Mensagem.Exibir_Aviso("Nenhum campo está selecionado na lista da esquerda. Selecione o campo e clique na seta para a direita.");
                return;
            }

            // Adds to the end of myItens. Atualizar_Disponiveis then drops the field from the left
            // grid, so the same field cannot be added twice.
            myItens.Add(new ItemValor(dicionario));

            Atualizar_Disponiveis();

            gridControl_Item.RefreshDataSource();
            // The new item is last in myItens, so Count - 1 focuses it. Selecionar then uses that
            // focused row when opened by a double click.
            gridView_Item.FocusedRowHandle = myItens.Count - 1;

            if (bAbrir_Editor)
            {
                Selecionar(gridView_Item.FocusedRowHandle);
            }
        }

        private void Remover_Campo()
        {
            var item = gridView_Item.GetFocusedRow() as ItemValor;

            if (item == null)
            {
                GlobalUtil.Mensagem.Exibir_Aviso("Nenhum campo está selecionado na lista da direita. Selecione o campo e clique na seta para a esquerda.");
                return;
            }

            // Removing the item discards its value. Adding the field again starts with a new,
            // uninformed ItemValor.
            myItens.Remove(item);
            gridControl_Item.RefreshDataSource();

            Atualizar_Disponiveis();

            // Focuses the returned field in the left grid: IndexOf gives its position in
            // myDisponiveis, and GetRowHandle turns that data-source index into a row handle.
            gridView_Campos.FocusedRowHandle = gridView_Campos.GetRowHandle(myDisponiveis.IndexOf(item.Dicionario));
        }

        // a lista da esquerda contem apenas os campos que ainda nao foram escolhidos
        private void Atualizar_Disponiveis()
        {
            myDisponiveis.Clear();
            // Keeps the order of myDicionario. The comparison is by reference, so two
            // registrations with the same name are separate fields.
            myDisponiveis.AddRange(myDicionario.Where(dict => !myItens.Any(item => item.Dicionario == dict)));

            gridControl_Campos.RefreshDataSource();
        }

        // campos que recebem o valor digitado pelo usuario (texto, data, numero...)
        public void CALTARIX_Adicionar_Dicionario(string campo, string observacoes, string fieldname, System.Data.SqlDbType SQLDbType = System.Data.SqlDbType.VarChar, string FormatString = "", CALTARIXAlteracaoMassa.eEditorTipado EditorTipado = eEditorTipado.Nenhum, bool Vazio_Igual_Nulo = false, int Tamanho_Maximo = 0, string Diretiva = "")
        {
            // Registers a field edited by the SQL-type prompts, or by a typed editor such as
            // Filial. Each call appends to myDicionario and refreshes the left grid at once.
            var objItem = new ItemDicionario();
            objItem.Campo = campo;
            objItem.Observacoes = observacoes;
            objItem.FieldName = fieldname;
            objItem.FormatString = FormatString;
            objItem.SQLDbType = SQLDbType;
            objItem.EditorTipado = EditorTipado;
            objItem.Vazio_Igual_Nulo = Vazio_Igual_Nulo;
            objItem.Tamanho_Maximo = Tamanho_Maximo;
            objItem.Diretiva = Diretiva;

            myDicionario.Add(objItem);

            Atualizar_Disponiveis();
        }

        // campos que escolhem um valor de uma lista (chave e descricao)
        public void CALTARIX_Adicionar_Dicionario_Lista(string campo, string observacoes, string fieldname, System.Data.SqlDbType SQLDbType, Func<DataTable> carregar, string chave_fieldname, string descricao_fieldname, bool Vazio_Igual_Nulo = false, string Diretiva = "")
        {
            // Registers a Lista field. The loader is not called here; Pegar_Lista calls it on
            // first edit. The chave and descricao names select the table columns for the combo.
            var objItem = new ItemDicionario();
            objItem.Campo = campo;
            objItem.Observacoes = observacoes;
            objItem.FieldName = fieldname;
            objItem.SQLDbType = SQLDbType;
            objItem.EditorTipado = eEditorTipado.Lista;
            objItem.Vazio_Igual_Nulo = Vazio_Igual_Nulo;
            objItem.Diretiva = Diretiva;
            objItem.Lista_Carregar = carregar;
            objItem.Lista_Chave = chave_fieldname;
            objItem.Lista_Descricao = descricao_fieldname;

            myDicionario.Add(objItem);

            Atualizar_Disponiveis();
        }

        // campos que escolhem o valor dentro do controle
        public void CALTARIX_Adicionar_Dicionario_Controle(string campo, string observacoes, string fieldname, System.Data.SqlDbType SQLDbType, Func<Control> criar, Func<Control, Dicionario> ler, bool Vazio_Igual_Nulo = false, string Diretiva = "")
        {
            // Registers a Controle field. criar builds the editing control on each edit, and ler
            // must return a Dicionario with a non-blank Chave for the window to accept it.
            var objItem = new ItemDicionario();
            objItem.Campo = campo;
            objItem.Observacoes = observacoes;
            objItem.FieldName = fieldname;
            objItem.SQLDbType = SQLDbType;
            objItem.EditorTipado = eEditorTipado.Controle;
            objItem.Vazio_Igual_Nulo = Vazio_Igual_Nulo;
            objItem.Diretiva = Diretiva;
            objItem.Controle_Criar = criar;
            objItem.Controle_Ler = ler;

            myDicionario.Add(objItem);

            Atualizar_Disponiveis();
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes the components container, which owns the tooltip controller.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-style layout: the 260-pixel field list and the 56-pixel arrow panel are docked
        /// left, and the item grid fills the rest. The Fill grid is added to Controls first, so the
        /// two Left-docked controls are laid out before it, putting the field list at the far left.
        /// The Selecionar and Vazio columns are unbound string columns that only host the buttons.
        /// Editors open on mouse down, so a single click reaches a button.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(CALTARIXAlteracaoMassa));
            gridControl_Campos = new GridControl();
            toolTipController_Campos = new ToolTipController(components);
            gridView_Campos = new GridView();
            gridColumn_Disponivel = new GridColumn();
            panelControl_Setas = new PanelControl();
            simpleButton_Remover = new SimpleButton();
            simpleButton_Adicionar = new SimpleButton();
            gridControl_Item = new GridControl();
            gridView_Item = new GridView();
            gridColumn_Campo = new GridColumn();
            gridColumn_Valor = new GridColumn();
            gridColumn_Selecionar = new GridColumn();
            repositoryItemButtonEdit_Selecionar = new RepositoryItemButtonEdit();
            gridColumn_Vazio = new GridColumn();
            repositoryItemButtonEdit_Vazio = new RepositoryItemButtonEdit();
            repositoryItemTextEdit_Sem_Botao = new RepositoryItemTextEdit();
            ((ISupportInitialize)gridControl_Campos).BeginInit();
            ((ISupportInitialize)gridView_Campos).BeginInit();
            ((ISupportInitialize)panelControl_Setas).BeginInit();
            panelControl_Setas.SuspendLayout();
            ((ISupportInitialize)gridControl_Item).BeginInit();
            ((ISupportInitialize)gridView_Item).BeginInit();
            ((ISupportInitialize)repositoryItemButtonEdit_Selecionar).BeginInit();
            ((ISupportInitialize)repositoryItemButtonEdit_Vazio).BeginInit();
            ((ISupportInitialize)repositoryItemTextEdit_Sem_Botao).BeginInit();
            SuspendLayout();
            // 
            // gridControl_Campos
            // 
            gridControl_Campos.Dock = DockStyle.Left;
            gridControl_Campos.Location = new System.Drawing.Point(0, 0);
            gridControl_Campos.MainView = gridView_Campos;
            gridControl_Campos.Name = "gridControl_Campos";
            gridControl_Campos.Size = new System.Drawing.Size(260, 438);
            gridControl_Campos.TabIndex = 0;
            gridControl_Campos.ToolTipController = toolTipController_Campos;
            gridControl_Campos.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gridView_Campos });
            // 
            // gridView_Campos
            // 
            gridView_Campos.Columns.AddRange(new GridColumn[] { gridColumn_Disponivel });
            gridView_Campos.GridControl = gridControl_Campos;
            gridView_Campos.Name = "gridView_Campos";
            // 
            // gridColumn_Disponivel
            // 
            gridColumn_Disponivel.Caption = "Campos Disponíveis";
            gridColumn_Disponivel.FieldName = "Campo";
            gridColumn_Disponivel.Name = "gridColumn_Disponivel";
            gridColumn_Disponivel.OptionsColumn.AllowEdit = false;
            gridColumn_Disponivel.Visible = true;
            gridColumn_Disponivel.VisibleIndex = 0;
            // 
            // panelControl_Setas
            // 
            panelControl_Setas.BorderStyle = BorderStyles.NoBorder;
            panelControl_Setas.Controls.Add(simpleButton_Adicionar);
            panelControl_Setas.Controls.Add(simpleButton_Remover);
            panelControl_Setas.Dock = DockStyle.Left;
            panelControl_Setas.Location = new System.Drawing.Point(260, 0);
            panelControl_Setas.Margin = new System.Windows.Forms.Padding(0);
            panelControl_Setas.Name = "panelControl_Setas";
            panelControl_Setas.Size = new System.Drawing.Size(56, 438);
            panelControl_Setas.TabIndex = 1;
            // 
            // simpleButton_Adicionar
            // 
            simpleButton_Adicionar.Anchor = AnchorStyles.None;
            simpleButton_Adicionar.ImageOptions.ImageToTextAlignment = ImageAlignToText.RightCenter;
            simpleButton_Adicionar.ImageOptions.SvgImage = (SvgImage)resources.GetObject("simpleButton_Adicionar.ImageOptions.SvgImage");
            simpleButton_Adicionar.Location = new System.Drawing.Point(6, 175);
            simpleButton_Adicionar.Name = "simpleButton_Adicionar";
            simpleButton_Adicionar.Size = new System.Drawing.Size(44, 40);
            simpleButton_Adicionar.TabIndex = 0;
            // 
            // simpleButton_Remover
            // 
            simpleButton_Remover.Anchor = AnchorStyles.None;
            simpleButton_Remover.ImageOptions.ImageToTextAlignment = ImageAlignToText.RightCenter;
            simpleButton_Remover.ImageOptions.SvgImage = (SvgImage)resources.GetObject("simpleButton_Remover.ImageOptions.SvgImage");
            simpleButton_Remover.Location = new System.Drawing.Point(6, 223);
            simpleButton_Remover.Name = "simpleButton_Remover";
            simpleButton_Remover.Size = new System.Drawing.Size(44, 40);
            simpleButton_Remover.TabIndex = 1;
            // 
            // gridControl_Item
            // 
            gridControl_Item.Dock = DockStyle.Fill;
            gridControl_Item.Location = new System.Drawing.Point(316, 0);
            gridControl_Item.MainView = gridView_Item;
            gridControl_Item.Name = "gridControl_Item";
            gridControl_Item.RepositoryItems.AddRange(new RepositoryItem[] { repositoryItemButtonEdit_Selecionar, repositoryItemButtonEdit_Vazio, repositoryItemTextEdit_Sem_Botao });
            gridControl_Item.Size = new System.Drawing.Size(624, 438);
            gridControl_Item.TabIndex = 2;
            gridControl_Item.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gridView_Item });
            // 
            // gridView_Item
            // 
            gridView_Item.Columns.AddRange(new GridColumn[] { gridColumn_Campo, gridColumn_Valor, gridColumn_Selecionar, gridColumn_Vazio });
            gridView_Item.GridControl = gridControl_Item;
            gridView_Item.Name = "gridView_Item";
            gridView_Item.OptionsBehavior.EditorShowMode = EditorShowMode.MouseDown;
            // 
            // gridColumn_Campo
            // 
            gridColumn_Campo.Caption = "Campo";
            gridColumn_Campo.FieldName = "Campo";
            gridColumn_Campo.Name = "gridColumn_Campo";
            gridColumn_Campo.OptionsColumn.AllowEdit = false;
            gridColumn_Campo.OptionsColumn.FixedWidth = true;
            gridColumn_Campo.Visible = true;
            gridColumn_Campo.VisibleIndex = 0;
            gridColumn_Campo.Width = 150;
            // 
            // gridColumn_Valor
            // 
            gridColumn_Valor.Caption = "Valor";
            gridColumn_Valor.FieldName = "DisplayValue";
            gridColumn_Valor.Name = "gridColumn_Valor";
            gridColumn_Valor.OptionsColumn.AllowEdit = false;
            gridColumn_Valor.Visible = true;
            gridColumn_Valor.VisibleIndex = 1;
            gridColumn_Valor.Width = 167;
            // 
            // gridColumn_Selecionar
            // 
            gridColumn_Selecionar.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn_Selecionar.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            gridColumn_Selecionar.Caption = "Selecionar";
            gridColumn_Selecionar.ColumnEdit = repositoryItemButtonEdit_Selecionar;
            gridColumn_Selecionar.FieldName = "Selecionar";
            gridColumn_Selecionar.Name = "gridColumn_Selecionar";
            gridColumn_Selecionar.OptionsColumn.FixedWidth = true;
            gridColumn_Selecionar.UnboundType = DevExpress.Data.UnboundColumnType.String;
            gridColumn_Selecionar.Visible = true;
            gridColumn_Selecionar.VisibleIndex = 2;
            gridColumn_Selecionar.Width = 90;
            // 
            // repositoryItemButtonEdit_Selecionar
            // 
            repositoryItemButtonEdit_Selecionar.AutoHeight = false;
            repositoryItemButtonEdit_Selecionar.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Glyph) });
            repositoryItemButtonEdit_Selecionar.Name = "repositoryItemButtonEdit_Selecionar";
            repositoryItemButtonEdit_Selecionar.TextEditStyle = TextEditStyles.DisableTextEditor;
            // 
            // gridColumn_Vazio
            // 
            gridColumn_Vazio.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn_Vazio.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            gridColumn_Vazio.Caption = "Aplicar Vazio";
            gridColumn_Vazio.ColumnEdit = repositoryItemButtonEdit_Vazio;
            gridColumn_Vazio.FieldName = "Vazio";
            gridColumn_Vazio.Name = "gridColumn_Vazio";
            gridColumn_Vazio.OptionsColumn.FixedWidth = true;
            gridColumn_Vazio.UnboundType = DevExpress.Data.UnboundColumnType.String;
            gridColumn_Vazio.Visible = true;
            gridColumn_Vazio.VisibleIndex = 3;
            gridColumn_Vazio.Width = 100;
            // 
            // repositoryItemButtonEdit_Vazio
            // 
            repositoryItemButtonEdit_Vazio.AutoHeight = false;
            repositoryItemButtonEdit_Vazio.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Glyph) });
            repositoryItemButtonEdit_Vazio.Name = "repositoryItemButtonEdit_Vazio";
            repositoryItemButtonEdit_Vazio.TextEditStyle = TextEditStyles.DisableTextEditor;
            // 
            // repositoryItemTextEdit_Sem_Botao
            // 
            repositoryItemTextEdit_Sem_Botao.AutoHeight = false;
            repositoryItemTextEdit_Sem_Botao.Name = "repositoryItemTextEdit_Sem_Botao";
            repositoryItemTextEdit_Sem_Botao.ReadOnly = true;
            // 
            // CALTARIXAlteracaoMassa
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(gridControl_Item);
            Controls.Add(panelControl_Setas);
            Controls.Add(gridControl_Campos);
            Name = "CALTARIXAlteracaoMassa";
            Size = new System.Drawing.Size(940, 438);
            ((ISupportInitialize)gridControl_Campos).EndInit();
            ((ISupportInitialize)gridView_Campos).EndInit();
            ((ISupportInitialize)panelControl_Setas).EndInit();
            panelControl_Setas.ResumeLayout(false);
            ((ISupportInitialize)gridControl_Item).EndInit();
            ((ISupportInitialize)gridView_Item).EndInit();
            ((ISupportInitialize)repositoryItemButtonEdit_Selecionar).EndInit();
            ((ISupportInitialize)repositoryItemButtonEdit_Vazio).EndInit();
            ((ISupportInitialize)repositoryItemTextEdit_Sem_Botao).EndInit();
            ResumeLayout(false);
        }

        /// <summary>
        /// Describes one field that can be changed: its label, the target column in FieldName, the
        /// SQL type, the editor to use, whether it may be empty, the text length limit and, for
        /// Lista or Controle fields, the delegates that supply values.
        /// </summary>
        public class ItemDicionario
        {
            public string Campo { get; set; } = string.Empty;
            public string Observacoes { get; set; } = string.Empty;
            public string FieldName { get; set; } = string.Empty;
            public string FormatString { get; set; } = string.Empty;
            public System.Data.SqlDbType SQLDbType { get; set; } = System.Data.SqlDbType.VarChar;

            public string Diretiva { get; set; } = string.Empty;

            public string Lista_Chave { get; set; } = string.Empty;
            public string Lista_Descricao { get; set; } = string.Empty;

            public eEditorTipado EditorTipado { get; set; }
            public System.Func<Control> Controle_Criar { get; set; }
            public System.Func<Control, Dicionario> Controle_Ler { get; set; }

            public bool Vazio_Igual_Nulo { get; set; }
            public int Tamanho_Maximo { get; set; } // <= 0 nao limita o tamanho do texto

            // carrega os registros da lista (eEditorTipado.Lista) sob demanda, na primeira vez que um item deste campo for editado
            public System.Func<System.Data.DataTable> Lista_Carregar { get; set; }
            /// <summary>
            /// Cached result of Lista_Carregar, shared by every edit of this field.
            /// </summary>
            private System.Data.DataTable myLista;

            public System.Data.DataTable Pegar_Lista()
            {
                // Loads only while nothing is cached. A loader that returns null is called again
                // on the next request.
                if (myLista == null && Lista_Carregar != null)
                {
                    myLista = Lista_Carregar();
                }

                return myLista;
            }

        }

        // campos que escolhem o valor dentro de um formulario proprio
        public enum eEditorTipado
        {
            /// <summary>
            /// Nenhum lets the SQL type choose the prompt in Solicitar_Valor. Filial, Lista and
            /// Controle each have a branch in Solicitar_Valor_Tipado.
            /// </summary>
            Nenhum,
            Filial,
            Lista,
            Controle
        }

        /// <summary>
        /// Holds the chosen value for one field in the right grid. The grid binds Campo and
        /// DisplayValue, and CALTARIX_Preencher_SQLEdit turns EditValue into the SQL write.
        /// </summary>
        public class ItemValor
        {
            public ItemValor(ItemDicionario dicionario)
            {
                Dicionario = dicionario;
            }

            public ItemDicionario Dicionario { get; private set; }

            public string Campo
            {
                get
                {
                    return Dicionario.Campo;
                }
            }

            /// <summary>
            /// Null until a value is set, and null again after CALTARIX_Limpar_Valor. Its runtime
            /// type depends on the prompt: bool, DateTime, decimal, Int64, string, or the list or
            /// filial key.
            /// </summary>
            public object EditValue { get; private set; }

            private string myDisplayValue = string.Empty;

            /// <summary>
            /// Bound to the Valor column. Only the class's own methods change the backing field.
            /// </summary>
            public string DisplayValue
            {
                get
                {
                    return myDisplayValue;
                }

                // assignments are ignored. The shown text changes only through
                // CALTARIX_Definir_Valor and CALTARIX_Limpar_Valor.
                set
                {
                }
            }

            // recebeu um valor (ou foi limpo), entao a alteracao em massa sabe que este campo deve ser gravado
            public bool Informado { get; private set; }

            /// <summary>
            /// Null, or a string that is empty or only whitespace, counts as empty. "  " is empty;
            /// 0 and false are not.
            /// </summary>
            public bool Valor_Nulo
            {
                get
                {
                    if (EditValue == null)
                    {
                        return true;
                    }

                    return EditValue is string && string.IsNullOrWhiteSpace(Convert.ToString(EditValue));
                }
            }

            /// <summary>
            /// Marks the field as informed even when the value is empty. A blank display_value
            /// falls back to Formatar_Valor.
            /// </summary>
            public void CALTARIX_Definir_Valor(object edit_value, string display_value = "")
            {
                EditValue = edit_value;
                Informado = true;

                if (!string.IsNullOrWhiteSpace(display_value))
                {
                    myDisplayValue = display_value;
                }
                else
                {
                    myDisplayValue = Formatar_Valor();
                }
            }

            /// <summary>
            /// Differs from setting null through CALTARIX_Definir_Valor only in the shown text,
            /// which becomes the "(vazio / limpar)" label instead of an empty string.
            /// </summary>
            public void CALTARIX_Limpar_Valor()
            {
                EditValue = null;
                Informado = true;
                myDisplayValue = cntTexto_Vazio;
            }

            // grava o campo no SQLEdit: NULL quando o valor e vazio, senao conforme o tipo SQL
            public void CALTARIX_Preencher_SQLEdit(CALTARIX.SQLEdit objRS)
            {
                // Any empty value, including blank text, is written as the literal "NULL" with
                // seDiretiva.
                if (Valor_Nulo)
                {
                    objRS.Fd(Dicionario.FieldName, "NULL", CALTARIX.SQLEdit.eSQLEdit_DataType.seDiretiva, 0, false);
                    return;
                }

                switch (Dicionario.SQLDbType)
                {
                    case SqlDbType.Bit:
                        objRS.Fd(Dicionario.FieldName, EditValue, CALTARIX.SQLEdit.eSQLEdit_DataType.seBoolean, 0, false);
                        break;

                    case SqlDbType.Decimal:
                    case SqlDbType.Float:
                    case SqlDbType.Money:
                    case SqlDbType.Real:
                    case SqlDbType.SmallMoney:
                    case SqlDbType.BigInt:
                    case SqlDbType.Int:
                    case SqlDbType.SmallInt:
                    case SqlDbType.TinyInt:
                        // Integer and fractional types are all written as seCurrency.
                        objRS.Fd(Dicionario.FieldName, EditValue, CALTARIX.SQLEdit.eSQLEdit_DataType.seCurrency, 0, false);
                        break;

                    case SqlDbType.DateTime:
                    case SqlDbType.SmallDateTime:
                    case SqlDbType.Date:
                    case SqlDbType.Time:
                    case SqlDbType.DateTime2:
                        objRS.Fd(Dicionario.FieldName, EditValue, CALTARIX.SQLEdit.eSQLEdit_DataType.seDatetime, 0, false);
                        break;

                    default:
                        // demais tipos sao gravados como texto
                        objRS.Fd(Dicionario.FieldName, Convert.ToString(EditValue), CALTARIX.SQLEdit.eSQLEdit_DataType.seString, Dicionario.Tamanho_Maximo, false);
                        break;
                }
            }

            private string Formatar_Valor()
            {
                // An empty value shows as an empty string.
                if (Valor_Nulo)
                {
                    return string.Empty;
                }

                if (Dicionario.SQLDbType == System.Data.SqlDbType.Bit)
                {
                    // Matches the SIM and NÃO labels of the Bit prompt.
                    return Convert.ToBoolean(EditValue) ? "SIM" : "NÃO";
                }
                else if (Dicionario.SQLDbType == System.Data.SqlDbType.DateTime || Dicionario.SQLDbType == System.Data.SqlDbType.DateTime2 || Dicionario.SQLDbType == System.Data.SqlDbType.SmallDateTime || Dicionario.SQLDbType == System.Data.SqlDbType.Date)
                {
                    // A FormatString, when set, overrides the defaults: dd/MM/yyyy for Date, and
                    // dd/MM/yyyy HH:mm:ss for the other date types.
                    if (!string.IsNullOrEmpty(Dicionario.FormatString))
                    {
                        return Convert.ToDateTime(EditValue).ToString(Dicionario.FormatString);
                    }
                    else if (Dicionario.SQLDbType == System.Data.SqlDbType.Date)
                    {
                        return Convert.ToDateTime(EditValue).ToString("dd/MM/yyyy");
                    }

                    return Convert.ToDateTime(EditValue).ToString("dd/MM/yyyy HH:mm:ss");
                }
                else if (Dicionario.SQLDbType == System.Data.SqlDbType.Time)
                {
                    if (!string.IsNullOrEmpty(Dicionario.FormatString))
                    {
                        return Convert.ToDateTime(EditValue).ToString(Dicionario.FormatString);
                    }

                    return Convert.ToDateTime(EditValue).ToString("HH:mm:ss");
                }
                else if (Dicionario.SQLDbType == System.Data.SqlDbType.Decimal || Dicionario.SQLDbType == System.Data.SqlDbType.Float || Dicionario.SQLDbType == System.Data.SqlDbType.Real || Dicionario.SQLDbType == System.Data.SqlDbType.Money || Dicionario.SQLDbType == System.Data.SqlDbType.SmallMoney)
                {
                    if (!string.IsNullOrEmpty(Dicionario.FormatString))
                    {
                        return Convert.ToDecimal(EditValue).ToString(Dicionario.FormatString);
                    }

                    // Without a FormatString, "N2" gives two decimals with culture-dependent
                    // separators, so 1234.5 shows as 1234.50 with the current culture's group
                    // separator.
                    return Convert.ToDecimal(EditValue).ToString("N2");
                }
                else if (Dicionario.SQLDbType == System.Data.SqlDbType.Int || Dicionario.SQLDbType == System.Data.SqlDbType.SmallInt || Dicionario.SQLDbType == System.Data.SqlDbType.TinyInt || Dicionario.SQLDbType == System.Data.SqlDbType.BigInt)
                {
                    if (!string.IsNullOrEmpty(Dicionario.FormatString))
                    {
                        return Convert.ToInt64(EditValue).ToString(Dicionario.FormatString);
                    }

                    // "N0" shows integers with group separators and no decimals.
                    return Convert.ToInt64(EditValue).ToString("N0");
                }
                else
                {
                    // Any other type, such as text or a list key, shows as its string form.
                    return Convert.ToString(EditValue);
                }
            }
        }
    }
}
