/*
 * A grid-based editor for a bulk change: the user picks fields, gives each one a new value, and
 * those values are written into a SQLEdit. The host registers candidate fields with the
 * CALTARIX_Adicionar_Dicionario methods, which fill myDicionario. The Add button offers only
 * candidates that are not yet in the grid and wraps the chosen one in an ItemValor appended to
 * myItens. Asking for a value goes first by EditorTipado and then by SqlDbType to a dialog of
 * CALTARIXFormularios, and the result is stored with CALTARIX_Definir_Valor, or
 * CALTARIX_Limpar_Valor for an empty value. CALTARIX_Exibir_Janela runs CALTARIX_Validar as the
 * window's validation check, and CALTARIX_Preencher_SQLEdit writes every item without checking
 * anything itself.
 */
namespace BriveVan.Componentes.CALTARIXAlteracaoMassa
{
    using CALTARIX;
    using BriveVan.Componentes.CALTARIXFormularios;
    using BriveVan.Componentes.Extensoes;
    using GlobalUtil = BriveVan.Global.GlobalUtil;
    using BriveVan.Objetos;
    using DevExpress.Utils;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraEditors.Repository;
    using DevExpress.XtraLayout.Utils;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Linq;
    using System.Windows.Forms;

    /// <summary>
    /// Holds two lists: myDicionario, the fields that may be changed, and myItens, the fields the
    /// user actually added, each with the value it will receive.
    /// </summary>
    public class CALTARIXAlteracaoMassa : XtraUserControl
    {
        /// <summary>
        /// Nenhum leaves the choice of dialog to the field's SqlDbType, and the other values send
        /// Solicitar_Valor to Solicitar_Valor_Tipado.
        /// </summary>
        public enum eEditorTipado
        {
            Nenhum = 0,
            Filial = 1,
            Lista = 2,
            Controle = 3
        }

        /// <summary>
        /// Text that CALTARIX_Limpar_Valor puts in the Valor column, so a field explicitly cleared
        /// looks different from one never filled in.
        /// </summary>
        public const string cntTexto_Vazio = "(vazio / limpar)";

        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Remover;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Adicionar;
        private DevExpress.XtraGrid.GridControl gridControl_Item;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Item;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Campo;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Valor;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Selecionar;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonEdit_Selecionar;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Vazio;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonEdit_Vazio;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit_Sem_Botao;

        /// <summary>
        /// Shared by the simple value dialogs; the methods that attach a validation handler create
        /// their own CALTARIXFormularios instead, so handlers never pile up on this instance.
        /// </summary>
        private CALTARIXFormularios myFormularios = new BriveVan.Componentes.CALTARIXFormularios.CALTARIXFormularios();

        /// <summary>
        /// Bound as the grid's data source; it is a plain List, so every add or remove must be
        /// followed by RefreshDataSource for the grid to show it.
        /// </summary>
        public List<ItemValor> myItens = new List<ItemValor>();
        /// <summary>
        /// Each entry can appear in myItens at most once, because Adicionar_Campo matches entries
        /// by reference.
        /// </summary>
        public List<ItemDicionario> myDicionario = new List<ItemDicionario>();

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// InitializeComponent has to run first because it creates the grid, columns and buttons
        /// that Inicializar_Componentes configures and the handlers below refer to.
        /// </summary>
        public CALTARIXAlteracaoMassa()
        {
            InitializeComponent();
            Inicializar_Componentes();

            simpleButton_Adicionar.Click += (s, e) => { Adicionar_Campo(); };
            simpleButton_Remover.Click += (s, e) => { Remover_Campo(); };
        }

        /// <summary>
        /// Styles the grid, wires the button columns and binds myItens, in that order, so the view
        /// is ready before data is attached.
        /// </summary>
        private void Inicializar_Componentes()
        {
            ExtGridView.GridView_Atributos gridAtributos = new ExtGridView.GridView_Atributos()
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
            ExtGridView.CALTARIX_Ajustar_UI(gridView_Item, gridAtributos);

            Inicializar_Coluna_Valor();
            // Binds the list instance itself, so later changes to myItens reach the grid through
            // RefreshDataSource without rebinding.
            gridControl_Item.DataSource = myItens;
        }

        /// <summary>
        /// Sets up the two button columns and the three ways to act on a row: the Selecionar
        /// button, the Aplicar Vazio button and a double-click on the Valor cell.
        /// </summary>
        private void Inicializar_Coluna_Valor()
        {
            repositoryItemButtonEdit_Selecionar.Buttons[0].Caption = "Selecionar";
            repositoryItemButtonEdit_Selecionar.Buttons[0].ToolTip = "Informar o valor deste campo";
            // The handler uses the focused row, which is the row whose cell holds the clicked
            // button editor.
            repositoryItemButtonEdit_Selecionar.ButtonClick +=
                (s, e) => Selecionar(gridView_Item.FocusedRowHandle);

            repositoryItemButtonEdit_Vazio.Buttons[0].Caption = "Aplicar Vazio";
            repositoryItemButtonEdit_Vazio.Buttons[0].ToolTip = "Gravar este campo vazio nos registros";
            repositoryItemButtonEdit_Vazio.ButtonClick +=
                (s, e) => Aplicar_Vazio(gridView_Item.FocusedRowHandle);

            // Rows whose field does not accept empty get a read-only plain text editor in the
            // Vazio column, so no Aplicar Vazio button is drawn there.
            gridView_Item.CustomRowCellEdit += (s, e) =>
            {
                if (e.Column == gridColumn_Vazio && !Aceita_Vazio(e.RowHandle))
                    e.RepositoryItem = repositoryItemTextEdit_Sem_Botao;
            };

            // Drawing alone does not stop editing, so the editor is also refused for those cells.
            gridView_Item.ShowingEditor += (s, e) =>
            {
                if (gridView_Item.FocusedColumn == gridColumn_Vazio && !Aceita_Vazio(gridView_Item.FocusedRowHandle))
                    e.Cancel = true;
            };

            // The Valor column does not allow editing, so double-clicking it opens no editor; the
            // hit test turns the screen mouse position into grid coordinates to find which row and
            // column were clicked.
            gridView_Item.DoubleClick += (s, e) =>
            {
                DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo hit = gridView_Item.CalcHitInfo(gridControl_Item.PointToClient(Control.MousePosition));
                if (hit.InRowCell && hit.Column == gridColumn_Valor)
                    Selecionar(hit.RowHandle);
            };
        }

        /// <summary>Cópia da lista de itens adicionados para alteração.</summary>
        public List<ItemValor> CALTARIX_Itens
        {
            // ToList copies the list but not the ItemValor objects, so callers can't add or remove
            // rows yet still see the same items.
            get { return myItens.ToList(); }
        }

        /// <summary>
        /// Fails on an empty list, or when any item was added but never given a value or cleared;
        /// for example, with A filled in and B untouched, the message lists "- B".
        /// </summary>
        public bool CALTARIX_Validar(out string sMensagem)
        {
            sMensagem = string.Empty;

            if (myItens.Count == 0)
            {
                sMensagem = "Nenhum campo foi adicionado. Adicione ao menos um campo para alterar.";
                return false;
            }

            List<string> listaNaoInformados = myItens.Where(item => !item.Informado).Select(item => "- " + item.Campo).ToList();
            if (listaNaoInformados.Count > 0)
            {
                sMensagem = "Os campos abaixo foram adicionados mas não tiveram o valor informado:" + Environment.NewLine + Environment.NewLine + string.Join(Environment.NewLine, listaNaoInformados);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Items are written in grid order; fields never filled in are not skipped here, so callers
        /// should have passed CALTARIX_Validar first.
        /// </summary>
        public void CALTARIX_Preencher_SQLEdit(SQLEdit objRS)
        {
            foreach (ItemValor item in myItens)
                item.CALTARIX_Preencher_SQLEdit(objRS);
        }

        /// <summary>
        /// The window validation calls CALTARIX_Validar, and any failure message is handed back to
        /// the window to show.
        /// </summary>
        public bool CALTARIX_Exibir_Janela(string sTitulo, string sInstrucoes)
        {
            BriveVan.Componentes.CALTARIXFormularios.CALTARIXFormularios formularios = new BriveVan.Componentes.CALTARIXFormularios.CALTARIXFormularios();
            formularios.CALTARIX_Formulario_Generico_Validar += (s, e) =>
            {
                e.CALTARIX_Preenchido = CALTARIX_Validar(out string sMensagem);
                if (!e.CALTARIX_Preenchido)
                    e.CALTARIX_Mensagem_Nao_Preenchimento = sMensagem;
            };
            return formularios.CALTARIX_Exibir_Janela_UserControl(sTitulo, sInstrucoes, this, new System.Drawing.Size(700, 450), new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10));
        }

        /// <summary>Confirmação exigida antes de aplicar a alteração.</summary>
        /// <param name="iQtde_Registros">Quantidade de registros que receberão a alteração.</param>
        /// <param name="sNome_Plural">Nome do registro no plural (ex.: "Filiais").</param>
        /// <param name="sNome_Singular">Nome do registro no singular (ex.: "filial").</param>
        public bool CALTARIX_Confirmar_Aplicacao(int iQtde_Registros, string sNome_Plural, string sNome_Singular)
        {
            // Lists at most six fields with their display text, or "vazio" for an empty value;
            // with eight items the text ends in six names plus " e mais 2 campo(s)".
            List<string> listaCampos = myItens.Take(6).Select(item => item.Campo + " (" + (item.Valor_Nulo ? "vazio" : item.DisplayValue) + ")").ToList();
            string sCampos = string.Join(", ", listaCampos);
            if (myItens.Count > 6)
                sCampos += string.Format(" e mais {0} campo(s)", myItens.Count - 6);

            // Fewer than two records, zero included, gets a simple yes/no question; two or more
            // get the critical confirmation naming the record count.
            if (iQtde_Registros < 2)
                return GlobalUtil.Mensagem.Exibir_Pergunta_Sim_Nao("Confirma a alteração do " + sNome_Singular + " marcado? Campos: " + sCampos + ".") == GlobalUtil.Mensagem.WindowsDialogResult.Sim;

            CALTARIXFormularios formularios = new CALTARIXFormularios();
            return formularios.CALTARIX_Exibir_Confirmacao_Critica("Alteração em massa", string.Format("{0} {1} serão alterados. Campos: {2}. A alteração não pode ser desfeita pela tela.", iQtde_Registros, sNome_Plural, sCampos));
        }

        /// <summary>
        /// Returns false when the handle points to no ItemValor, so an invalid or group row never
        /// gets the empty action.
        /// </summary>
        private bool Aceita_Vazio(int iRowHandle)
        {
            ItemValor item = gridView_Item.GetRow(iRowHandle) as ItemValor;
            return (item != null) && item.Dicionario.Vazio_Igual_Nulo;
        }

        /// <summary>
        /// Opens the value dialog for a row and stores the result only if the user confirms.
        /// </summary>
        private void Selecionar(int iRowHandle)
        {
            ItemValor item = gridView_Item.GetRow(iRowHandle) as ItemValor;
            if (item == null)
                return;

            // Closes the in-place button editor before a modal dialog opens over it.
            gridView_Item.HideEditor();

            // On cancel or a rejected value the previous value and the Informado flag stay as they
            // were.
            if (Solicitar_Valor(item, out object edit_Value, out string display_Value))
                item.CALTARIX_Definir_Valor(edit_Value, display_Value);

            // The row is redrawn in every case, since DisplayValue may have changed.
            gridView_Item.RefreshRow(iRowHandle);
        }

        /// <summary>
        /// The check is repeated because the button event can still fire; once it passes, the row
        /// is a non-null ItemValor, so the cast below finds an item.
        /// </summary>
        private void Aplicar_Vazio(int iRowHandle)
        {
            if (!Aceita_Vazio(iRowHandle))
                return;

            gridView_Item.HideEditor();
            ((ItemValor)gridView_Item.GetRow(iRowHandle)).CALTARIX_Limpar_Valor();
            gridView_Item.RefreshRow(iRowHandle);
        }

        /// <summary>
        /// Solicita o valor de um campo, de acordo com o dicionário do item.
        /// </summary>
        private bool Solicitar_Valor(ItemValor item, out object edit_Value, out string display_Value)
        {
            // The out values start empty so every early return leaves a defined result.
            edit_Value = null;
            display_Value = string.Empty;

            // A typed editor wins over the SQL type; in that case SqlDbType only affects how the
            // value is written and formatted.
            if (item.Dicionario.EditorTipado != eEditorTipado.Nenhum)
                return Solicitar_Valor_Tipado(item, out edit_Value, out display_Value);

            string sTitulo = item.Dicionario.Campo;
            string sInstrucoes = item.Dicionario.Observacoes;
            // Only the text and memo dialogs use this: a field that accepts empty lets them close
            // with no text.
            bool bObrigatorio = !item.Dicionario.Vazio_Igual_Nulo;

            // Time goes to the date dialog; the numeric types are split into integer and decimal
            // kinds.
            switch (item.Dicionario.SQLDbType)
            {
                case SqlDbType.Bit:
                    return Solicitar_Valor_Bit(sTitulo, sInstrucoes, out edit_Value);

                case SqlDbType.DateTime:
                case SqlDbType.SmallDateTime:
                case SqlDbType.Date:
                case SqlDbType.Time:
                case SqlDbType.DateTime2:
                    return Solicitar_Valor_Data(item, sTitulo, sInstrucoes, out edit_Value);

                case SqlDbType.Decimal:
                case SqlDbType.Float:
                case SqlDbType.Money:
                case SqlDbType.Real:
                case SqlDbType.SmallMoney:
                    return Solicitar_Valor_Numero(item, sTitulo, false, out edit_Value);

                case SqlDbType.BigInt:
                case SqlDbType.Int:
                case SqlDbType.SmallInt:
                case SqlDbType.TinyInt:
                    return Solicitar_Valor_Numero(item, sTitulo, true, out edit_Value);

                case SqlDbType.Text:
                case SqlDbType.NText:
                case SqlDbType.Xml:
                    return Solicitar_Valor_Memo(item, sTitulo, sInstrucoes, bObrigatorio, out edit_Value);

                case SqlDbType.Char:
                case SqlDbType.NChar:
                case SqlDbType.NVarChar:
                case SqlDbType.VarChar:
                    return Solicitar_Valor_Texto(item, sTitulo, sInstrucoes, bObrigatorio, out edit_Value);

                // Any other SQL type, such as UniqueIdentifier, gets a warning and returns false,
                // so the item is left unchanged.
                default:
                    GlobalUtil.Mensagem.Exibir_Aviso("O campo \"" + item.Dicionario.Campo + "\" é do tipo " + item.Dicionario.SQLDbType.ToString() + ", que ainda não possui editor na alteração em massa.");
                    return false;
            }
        }

        /// <summary>
        /// Offers SIM with key "1" and NÃO with key "0" and stores a bool: choosing NÃO gives
        /// false.
        /// </summary>
        private bool Solicitar_Valor_Bit(string sTitulo, string sInstrucoes, out object edit_Value)
        {
            edit_Value = null;

            List<Dicionario> listaOpcoes = new List<Dicionario>();
            listaOpcoes.Add(new Dicionario("1", "SIM"));
            listaOpcoes.Add(new Dicionario("0", "NÃO"));

            if (!myFormularios.CALTARIX_Exibir_Janela_ComboBoxEdit(sTitulo, sInstrucoes, true, listaOpcoes, out Dicionario objValor, false))
                return false;

            edit_Value = (objValor.Chave == "1");
            return true;
        }

        /// <summary>
        /// The dialog starts from the current value if it is already a DateTime, otherwise from the
        /// current time.
        /// </summary>
        private bool Solicitar_Valor_Data(ItemValor item, string sTitulo, string sInstrucoes, out object edit_Value)
        {
            edit_Value = null;

            DateTime dtEdit = DateTime.Now;
            if (item.EditValue is DateTime)
                dtEdit = Convert.ToDateTime(item.EditValue);

            // Only Date hides the time part; Time and the datetime types show it.
            bool bExibir_Hora = (item.Dicionario.SQLDbType != SqlDbType.Date);
            if (!myFormularios.CALTARIX_Exibir_Janela_DataHora_Simples(sTitulo, sInstrucoes, ref dtEdit, bExibir_Hora, null))
                return false;

            // For Date the time part picked in the dialog is dropped, so 10/03 14:20 is stored as
            // 10/03 00:00.
            if (item.Dicionario.SQLDbType == SqlDbType.Date)
                edit_Value = dtEdit.Date;
            else
                edit_Value = dtEdit;

            return true;
        }

        /// <summary>
        /// Used for both decimal and integer columns; bSomente_Inteiro decides whether fractions
        /// are rejected.
        /// </summary>
        private bool Solicitar_Valor_Numero(ItemValor item, string sTitulo, bool bSomente_Inteiro, out object edit_Value)
        {
            edit_Value = null;

            // An empty value starts at 0, and text that fails to parse also leaves 0 because
            // TryParse sets its output to zero on failure.
            decimal decEdit = 0;
            if (!item.Valor_Nulo)
                decimal.TryParse(Convert.ToString(item.EditValue), out decEdit);

            if (!myFormularios.CALTARIX_Exibir_Janela_Numero(sTitulo, ref decEdit, true, true))
                return false;

            if (bSomente_Inteiro)
            {
                // A fraction is rejected instead of rounded: 3.5 truncates to 3, which differs, so
                // a warning is shown and false returned; 7.00 passes.
                if (decimal.Truncate(decEdit) != decEdit)
                {
                    GlobalUtil.Mensagem.Exibir_Aviso("O campo \"" + item.Dicionario.Campo + "\" aceita apenas números inteiros.");
                    return false;
                }
                // Whole numbers are stored as long, whatever the integer column size.
                edit_Value = Convert.ToInt64(decEdit);
            }
            else
            {
                // Decimal columns, Float and Real included, keep the value as decimal.
                edit_Value = decEdit;
            }

            return true;
        }

        /// <summary>
        /// The dialog is pre-filled with the current text; a null value shows as empty text.
        /// </summary>
        private bool Solicitar_Valor_Texto(ItemValor item, string sTitulo, string sInstrucoes, bool bObrigatorio, out object edit_Value)
        {
            edit_Value = null;

            string sEdit = Convert.ToString(item.EditValue);
            if (!myFormularios.CALTARIX_Exibir_Janela_TextEdit(sTitulo, sInstrucoes, bObrigatorio, ref sEdit, false))
                return false;

            // The length check comes after the dialog, so an over-long entry is lost and the user
            // must open the dialog again.
            if (Tamanho_Excedido(item, sEdit))
                return false;

            edit_Value = sEdit;
            return true;
        }

        /// <summary>
        /// Returns true when the text is too long, and has then already shown the warning; a limit
        /// of 0 or less means no limit.
        /// </summary>
        private bool Tamanho_Excedido(ItemValor item, string sTexto)
        {
            // With a limit of 10 and 12 characters typed, the warning says "no máximo 10
            // caracteres ... tem 12" and the method returns true.
            if ((item.Dicionario.Tamanho_Maximo <= 0) || (sTexto == null) || (sTexto.Length <= item.Dicionario.Tamanho_Maximo))
                return false;

            GlobalUtil.Mensagem.Exibir_Aviso("O campo \"" + item.Dicionario.Campo + "\" aceita no máximo " + item.Dicionario.Tamanho_Maximo.ToString() + " caracteres, e o texto informado tem " + sTexto.Length.ToString() + ".");
            return true;
        }

        /// <summary>
        /// Same flow as Solicitar_Valor_Texto, using the multi-line memo dialog for Text, NText and
        /// Xml.
        /// </summary>
        private bool Solicitar_Valor_Memo(ItemValor item, string sTitulo, string sInstrucoes, bool bObrigatorio, out object edit_Value)
        {
            edit_Value = null;

            string sEdit = Convert.ToString(item.EditValue);
            if (!myFormularios.CALTARIX_Exibir_Janela_MemoEdit(sTitulo, sInstrucoes, bObrigatorio, ref sEdit))
                return false;

            if (Tamanho_Excedido(item, sEdit))
                return false;

            edit_Value = sEdit;
            return true;
        }

        /// <summary>
        /// Typed editors return both a stored value and a display text, so CALTARIX_Definir_Valor
        /// does not need to format the value itself.
        /// </summary>
        private bool Solicitar_Valor_Tipado(ItemValor item, out object edit_Value, out string display_Value)
        {
            edit_Value = null;
            display_Value = string.Empty;

            switch (item.Dicionario.EditorTipado)
            {
                case eEditorTipado.Filial:
                    {
                        List<clsFilial> listaFilial_Selecionada;
                        if (!myFormularios.CALTARIX_Exibir_Buscar_Filial(false, out listaFilial_Selecionada))
                            return false;
                        // A search that closes with no filial chosen counts as a cancel.
                        if (listaFilial_Selecionada.Count == 0)
                            return false;

                        clsFilial objFilial = listaFilial_Selecionada[0];
                        edit_Value = objFilial.ID;
                        // Uses the first filial found; the text is "ID - Fantasia", or "ID -
                        // Razao_Social" when the trade name is blank.
                        display_Value = objFilial.ID + " - " + (!string.IsNullOrWhiteSpace(objFilial.Fantasia) ? objFilial.Fantasia : objFilial.Razao_Social);
                        return true;
                    }

                case eEditorTipado.Lista:
                    return Solicitar_Valor_Lista(item, out edit_Value, out display_Value);

                case eEditorTipado.Controle:
                    return Solicitar_Valor_Controle(item, out edit_Value, out display_Value);

                // Reached only by an enum value other than the three typed ones; Nenhum never gets
                // here because Solicitar_Valor sends it elsewhere.
                default:
                    GlobalUtil.Mensagem.Exibir_Aviso("O editor tipado \"" + item.Dicionario.EditorTipado.ToString() + "\" ainda não foi implementado na alteração em massa.");
                    return false;
            }
        }

        /// <summary>
        /// Loads the options, which are cached after the first load, and asks for one key from
        /// them.
        /// </summary>
        private bool Solicitar_Valor_Lista(ItemValor item, out object edit_Value, out string display_Value)
        {
            edit_Value = null;
            display_Value = string.Empty;

            DataTable dtbLista;
            try
            {
                // An exception from the host's loader becomes a warning instead of reaching the
                // grid event.
                dtbLista = item.Dicionario.Pegar_Lista();
            }
            catch (Exception ex)
            {
                GlobalUtil.Mensagem.Exibir_Aviso("Não foi possível carregar a lista do campo \"" + item.Dicionario.Campo + "\"." + Environment.NewLine + Environment.NewLine + ex.Message);
                return false;
            }

            if (!myFormularios.CALTARIX_Exibir_Janela_ComboBoxEdit(item.Dicionario.Campo, item.Dicionario.Observacoes, true, dtbLista, item.Dicionario.Lista_Chave, item.Dicionario.Lista_Descricao, out Dicionario objValor, false))
                return false;

            // A confirmed dialog with nothing chosen is still treated as a cancel.
            if (objValor == null)
                return false;

            // The key is a string, so for a list the stored value is text even when SqlDbType is
            // numeric; CALTARIX_Preencher_SQLEdit still takes the SQL type from SqlDbType.
            edit_Value = objValor.Chave;
            display_Value = objValor.Descricao;
            return true;
        }

        /// <summary>
        /// Shows the host's own control in a generic window and reads its value while the window is
        /// validated.
        /// </summary>
        private bool Solicitar_Valor_Controle(ItemValor item, out object edit_Value, out string display_Value)
        {
            edit_Value = null;
            display_Value = string.Empty;

            Control objControle;
            try
            {
                // An exception from the host's factory is reported and the field stays unchanged.
                objControle = item.Dicionario.Controle_Criar();
            }
            catch (Exception ex)
            {
                GlobalUtil.Mensagem.Exibir_Aviso("Não foi possível abrir o editor do campo \"" + item.Dicionario.Campo + "\"." + Environment.NewLine + Environment.NewLine + ex.Message);
                return false;
            }
            // Docked to the top of a plain wrapper, the control keeps its own height, and that
            // height sets the window size below.
            objControle.Dock = DockStyle.Top;

            DevExpress.XtraEditors.XtraUserControl objA_Exibir = new DevExpress.XtraEditors.XtraUserControl();
            objA_Exibir.Controls.Add(objControle);

            Dicionario objValor = null;
            BriveVan.Componentes.CALTARIXFormularios.CALTARIXFormularios formularios = new BriveVan.Componentes.CALTARIXFormularios.CALTARIXFormularios();
            // Each validation attempt reads the control again into objValor; a null result or a
            // blank key keeps the window open with a message.
            formularios.CALTARIX_Formulario_Generico_Validar += (s, e) =>
            {
                objValor = item.Dicionario.Controle_Ler(objControle);
                e.CALTARIX_Preenchido = (objValor != null) && !string.IsNullOrWhiteSpace(objValor.Chave);
                if (!e.CALTARIX_Preenchido)
                    e.CALTARIX_Mensagem_Nao_Preenchimento = "Informe o campo \"" + item.Dicionario.Campo + "\".";
            };

            // The window is 560 wide, and its height is 170 plus the control's height, with at
            // least 22: a 40-pixel control gives 210 and a 10-pixel one gives 192.
            System.Drawing.Size sizeJanela = new System.Drawing.Size(560, 170 + Math.Max(objControle.Height, 22));
            if (!formularios.CALTARIX_Exibir_Janela_UserControl(item.Dicionario.Campo, item.Dicionario.Observacoes, objA_Exibir, sizeJanela, new DevExpress.XtraLayout.Utils.Padding(30, 30, 10, 10)))
                return false;

            // Here objValor holds the last value read by the validation handler, which accepted it
            // as non-null with a non-blank key.
            edit_Value = objValor.Chave;
            display_Value = objValor.Descricao;
            return true;
        }

        /// <summary>
        /// Offers the registered fields not yet added and appends the chosen one as a new row with
        /// no value.
        /// </summary>
        private void Adicionar_Campo()
        {
            // Matching is by reference, so two entries with the same name or FieldName are both
            // offered; with five registered and two added, three are offered.
            var listaDisponiveis = myDicionario.Where(dict => !myItens.Any(item => ReferenceEquals(item.Dicionario, dict))).ToList();
            if (listaDisponiveis.Count == 0)
            {
                GlobalUtil.Mensagem.Exibir_Aviso("Todos os campos disponíveis já foram adicionados.");
                return;
            }

            frmAlteracao_Massa_Campos frm = new frmAlteracao_Massa_Campos(listaDisponiveis);
            // Cancelling the dialog adds nothing; the form is disposed either way.
            if (frm.ShowDialog() == DialogResult.OK)
            {
                myItens.Add(new ItemValor(frm.Item_Selecionado));
                gridControl_Item.RefreshDataSource();
                // Focus moves to the last row handle so the new field is the current row.
                gridView_Item.FocusedRowHandle = myItens.Count - 1;
            }
            frm.Dispose();
        }

        /// <summary>
        /// Removes the focused row and its value; its dictionary entry is offered again by
        /// Adicionar_Campo.
        /// </summary>
        private void Remover_Campo()
        {
            ItemValor item = gridView_Item.GetFocusedRow() as ItemValor;
            if (item == null)
            {
                GlobalUtil.Mensagem.Exibir_Aviso("Selecione um campo primeiro.");
                return;
            }

            myItens.Remove(item);
            gridControl_Item.RefreshDataSource();
        }

        /// <summary>Adiciona um campo ao dicionário de campos disponíveis para alteração.</summary>
        public void CALTARIX_Adicionar_Dicionario(string campo, string observacoes, string fieldname, SqlDbType SQLDbType = SqlDbType.VarChar, string FormatString = "", eEditorTipado EditorTipado = eEditorTipado.Nenhum, bool Vazio_Igual_Nulo = false, int Tamanho_Maximo = 0, string Diretiva = "")
        {
            // Defaults: a VarChar field with no typed editor, required, no length limit and no
            // display format.
            ItemDicionario objValor = new ItemDicionario();
            objValor.Campo = campo;
            objValor.Observacoes = observacoes;
            objValor.FieldName = fieldname;
            objValor.FormatString = FormatString;
            objValor.SQLDbType = SQLDbType;
            objValor.EditorTipado = EditorTipado;
            objValor.Vazio_Igual_Nulo = Vazio_Igual_Nulo;
            objValor.Tamanho_Maximo = Tamanho_Maximo;
            objValor.Diretiva = Diretiva;
            myDicionario.Add(objValor);
        }

        /// <summary>Adiciona um campo com editor tipado do tipo lista a partir de um DataTable. A lista é carregada sob demanda, na escolha do valor.</summary>
        public void CALTARIX_Adicionar_Dicionario_Lista(string campo, string observacoes, string fieldname, SqlDbType SQLDbType, Func<DataTable> carregar, string chave_fieldname, string descricao_fieldname, bool Vazio_Igual_Nulo = false, string Diretiva = "")
        {
            // The loader is not called here; Pegar_Lista runs it the first time a value is asked
            // for; FormatString and Tamanho_Maximo keep their defaults.
            ItemDicionario objValor = new ItemDicionario();
            objValor.Campo = campo;
            objValor.Observacoes = observacoes;
            objValor.FieldName = fieldname;
            objValor.SQLDbType = SQLDbType;
            objValor.EditorTipado = eEditorTipado.Lista;
            objValor.Vazio_Igual_Nulo = Vazio_Igual_Nulo;
            objValor.Diretiva = Diretiva;
            objValor.Lista_Carregar = carregar;
            objValor.Lista_Chave = chave_fieldname;
            objValor.Lista_Descricao = descricao_fieldname;
            myDicionario.Add(objValor);
        }

        /// <summary>Adiciona um campo com editor tipado de controle, no modelo genérico.</summary>
        /// <param name="criar">Cria o control do campo. A aparência para essa forma de uso é o controle criado por esta função, que será exibido como está.</param>
        /// <param name="ler">Le o valor selecionado do control. O campo Chave do CALTARIX.Dicionario vai para o FieldName do SQLEdit; o campo Descricao, para o grid.</param>
        public void CALTARIX_Adicionar_Dicionario_Controle(string campo, string observacoes, string fieldname, SqlDbType SQLDbType, Func<Control> criar, Func<Control, Dicionario> ler, bool Vazio_Igual_Nulo = false, string Diretiva = "")
        {
            // Only the two delegates are stored; the control is created again each time the
            // field's value is asked for, in Solicitar_Valor_Controle.
            ItemDicionario objValor = new ItemDicionario();
            objValor.Campo = campo;
            objValor.Observacoes = observacoes;
            objValor.FieldName = fieldname;
            objValor.SQLDbType = SQLDbType;
            objValor.EditorTipado = eEditorTipado.Controle;
            objValor.Vazio_Igual_Nulo = Vazio_Igual_Nulo;
            objValor.Diretiva = Diretiva;
            objValor.Controle_Criar = criar;
            objValor.Controle_Ler = ler;
            myDicionario.Add(objValor);
        }

        /// <summary>
        /// base.Dispose also disposes the child controls, the grid and the buttons included.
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
        /// A button panel 83 pixels wide is docked right and the grid fills the rest; Valor is
        /// bound to DisplayValue, and Selecionar and Vazio are unbound string columns that only
        /// host the button editors.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CALTARIXAlteracaoMassa));
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.simpleButton_Remover = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Adicionar = new DevExpress.XtraEditors.SimpleButton();
            this.gridControl_Item = new DevExpress.XtraGrid.GridControl();
            this.gridView_Item = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn_Campo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Valor = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Selecionar = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemButtonEdit_Selecionar = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.gridColumn_Vazio = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemButtonEdit_Vazio = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.repositoryItemTextEdit_Sem_Botao = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Item)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Item)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit_Selecionar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit_Vazio)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit_Sem_Botao)).BeginInit();
            this.SuspendLayout();
            // 
            // panelControl1
            // 
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.Controls.Add(this.simpleButton_Remover);
            this.panelControl1.Controls.Add(this.simpleButton_Adicionar);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelControl1.Location = new System.Drawing.Point(540, 0);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(83, 438);
            this.panelControl1.TabIndex = 6;
            // 
            // simpleButton_Remover
            // 
            this.simpleButton_Remover.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.TopCenter;
            this.simpleButton_Remover.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Remover.ImageOptions.SvgImage")));
            this.simpleButton_Remover.Location = new System.Drawing.Point(3, 70);
            this.simpleButton_Remover.Name = "simpleButton_Remover";
            this.simpleButton_Remover.Size = new System.Drawing.Size(77, 67);
            this.simpleButton_Remover.TabIndex = 1;
            this.simpleButton_Remover.Text = "Remover\r\nCampo";
            // 
            // simpleButton_Adicionar
            // 
            this.simpleButton_Adicionar.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.TopCenter;
            this.simpleButton_Adicionar.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Adicionar.ImageOptions.SvgImage")));
            this.simpleButton_Adicionar.Location = new System.Drawing.Point(3, 0);
            this.simpleButton_Adicionar.Name = "simpleButton_Adicionar";
            this.simpleButton_Adicionar.Size = new System.Drawing.Size(77, 67);
            this.simpleButton_Adicionar.TabIndex = 0;
            this.simpleButton_Adicionar.Text = "Adicionar\r\nCampo";
            // 
            // gridControl_Item
            // 
            this.gridControl_Item.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl_Item.Location = new System.Drawing.Point(0, 0);
            this.gridControl_Item.MainView = this.gridView_Item;
            this.gridControl_Item.Name = "gridControl_Item";
            this.gridControl_Item.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemButtonEdit_Selecionar,
            this.repositoryItemButtonEdit_Vazio,
            this.repositoryItemTextEdit_Sem_Botao});
            this.gridControl_Item.Size = new System.Drawing.Size(540, 438);
            this.gridControl_Item.TabIndex = 7;
            this.gridControl_Item.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Item});
            // 
            // gridView_Item
            // 
            this.gridView_Item.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn_Campo,
            this.gridColumn_Valor,
            this.gridColumn_Selecionar,
            this.gridColumn_Vazio});
            this.gridView_Item.GridControl = this.gridControl_Item;
            this.gridView_Item.Name = "gridView_Item";
            this.gridView_Item.OptionsBehavior.EditorShowMode = DevExpress.Utils.EditorShowMode.MouseDown;
            // 
            // gridColumn_Campo
            // 
            this.gridColumn_Campo.Caption = "Campo";
            this.gridColumn_Campo.FieldName = "Campo";
            this.gridColumn_Campo.Name = "gridColumn_Campo";
            this.gridColumn_Campo.OptionsColumn.AllowEdit = false;
            this.gridColumn_Campo.OptionsColumn.FixedWidth = true;
            this.gridColumn_Campo.Visible = true;
            this.gridColumn_Campo.VisibleIndex = 0;
            this.gridColumn_Campo.Width = 150;
            // 
            // gridColumn_Valor
            // 
            this.gridColumn_Valor.Caption = "Valor";
            this.gridColumn_Valor.FieldName = "DisplayValue";
            this.gridColumn_Valor.Name = "gridColumn_Valor";
            this.gridColumn_Valor.OptionsColumn.AllowEdit = false;
            this.gridColumn_Valor.Visible = true;
            this.gridColumn_Valor.VisibleIndex = 1;
            this.gridColumn_Valor.Width = 167;
            // 
            // gridColumn_Selecionar
            // 
            this.gridColumn_Selecionar.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Selecionar.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Selecionar.Caption = "Selecionar";
            this.gridColumn_Selecionar.ColumnEdit = this.repositoryItemButtonEdit_Selecionar;
            this.gridColumn_Selecionar.FieldName = "Selecionar";
            this.gridColumn_Selecionar.Name = "gridColumn_Selecionar";
            this.gridColumn_Selecionar.OptionsColumn.FixedWidth = true;
            this.gridColumn_Selecionar.UnboundType = DevExpress.Data.UnboundColumnType.String;
            this.gridColumn_Selecionar.Visible = true;
            this.gridColumn_Selecionar.VisibleIndex = 2;
            this.gridColumn_Selecionar.Width = 90;
            // 
            // repositoryItemButtonEdit_Selecionar
            // 
            this.repositoryItemButtonEdit_Selecionar.AutoHeight = false;
            this.repositoryItemButtonEdit_Selecionar.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph)});
            this.repositoryItemButtonEdit_Selecionar.Name = "repositoryItemButtonEdit_Selecionar";
            this.repositoryItemButtonEdit_Selecionar.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            // 
            // gridColumn_Vazio
            // 
            this.gridColumn_Vazio.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Vazio.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Vazio.Caption = "Aplicar Vazio";
            this.gridColumn_Vazio.ColumnEdit = this.repositoryItemButtonEdit_Vazio;
            this.gridColumn_Vazio.FieldName = "Vazio";
            this.gridColumn_Vazio.Name = "gridColumn_Vazio";
            this.gridColumn_Vazio.OptionsColumn.FixedWidth = true;
            this.gridColumn_Vazio.UnboundType = DevExpress.Data.UnboundColumnType.String;
            this.gridColumn_Vazio.Visible = true;
            this.gridColumn_Vazio.VisibleIndex = 3;
            this.gridColumn_Vazio.Width = 100;
            // 
            // repositoryItemButtonEdit_Vazio
            // 
            this.repositoryItemButtonEdit_Vazio.AutoHeight = false;
            this.repositoryItemButtonEdit_Vazio.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph)});
            this.repositoryItemButtonEdit_Vazio.Name = "repositoryItemButtonEdit_Vazio";
            this.repositoryItemButtonEdit_Vazio.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            // 
            // repositoryItemTextEdit_Sem_Botao
            // 
            this.repositoryItemTextEdit_Sem_Botao.AutoHeight = false;
            this.repositoryItemTextEdit_Sem_Botao.Name = "repositoryItemTextEdit_Sem_Botao";
            this.repositoryItemTextEdit_Sem_Botao.ReadOnly = true;
            // 
            // CALTARIXAlteracaoMassa
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gridControl_Item);
            this.Controls.Add(this.panelControl1);
            this.Name = "CALTARIXAlteracaoMassa";
            this.Size = new System.Drawing.Size(623, 438);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Item)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Item)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit_Selecionar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit_Vazio)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit_Sem_Botao)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>Item da lista de campos disponíveis para alteração em massa. Descreve como o campo é editado.</summary>
        public class ItemDicionario
        {
            public string Campo { get; set; } = string.Empty;
            public string Observacoes { get; set; } = string.Empty;
            public string FieldName { get; set; } = string.Empty;
            /// <summary>
            /// When not empty, Formatar_Valor uses it for dates, times, decimals and integers
            /// instead of the built-in formats.
            /// </summary>
            public string FormatString { get; set; } = string.Empty;
            public SqlDbType SQLDbType { get; set; } = SqlDbType.VarChar;
            public eEditorTipado EditorTipado { get; set; } = eEditorTipado.Nenhum;
            /// <summary>
            /// True turns on the Aplicar Vazio button for the field and lets the text and memo
            /// dialogs accept empty text.
            /// </summary>
            public bool Vazio_Igual_Nulo { get; set; } = false;
            /// <summary>
            /// Checked after text input and also passed to the SQLEdit for text columns; 0 means no
            /// limit.
            /// </summary>
            public int Tamanho_Maximo { get; set; } = 0;
            public string Diretiva { get; set; } = string.Empty;

            /// <summary>Cria o control do campo, no modelo genérico. Exibido como está.</summary>
            public Func<Control> Controle_Criar { get; set; } = null;

            /// <summary>Le o valor selecionado do control. Chave: valor do campo; Descricao: texto do grid.</summary>
            public Func<Control, Dicionario> Controle_Ler { get; set; } = null;

            /// <summary>Carrega os dados da lista (eEditorTipado.Lista) sob demanda, na primeira vez que a lista é pedida.</summary>
            public Func<DataTable> Lista_Carregar { get; set; } = null;

            /// <summary>Nome da coluna chave no DataTable da lista.</summary>
            public string Lista_Chave { get; set; } = string.Empty;

            /// <summary>Nome da coluna de descrição no DataTable da lista.</summary>
            public string Lista_Descricao { get; set; } = string.Empty;

            /// <summary>
            /// Cache for Pegar_Lista; it stays null until the loader returns a table.
            /// </summary>
            private DataTable myLista = null;

            /// <summary>
            /// Calls the loader at most once while it returns a table; a null result or an
            /// exception leaves the cache empty, so the next call tries again; with no loader the
            /// result is null.
            /// </summary>
            public DataTable Pegar_Lista()
            {
                if (myLista == null && Lista_Carregar != null)
                    myLista = Lista_Carregar();
                return myLista;
            }
        }

        /// <summary>Item da lista de valores informados. Cada item é um campo que será alterado em todos os registros selecionados.</summary>
        public class ItemValor
        {
            /// <summary>
            /// A new item starts with a null value and Informado false, so CALTARIX_Validar rejects
            /// it until a value is set or cleared.
            /// </summary>
            public ItemValor(ItemDicionario dicionario)
            {
                Dicionario = dicionario;
            }

            /// <summary>
            /// The same object as the myDicionario entry, which Adicionar_Campo relies on when it
            /// compares by reference.
            /// </summary>
            public ItemDicionario Dicionario { get; private set; }

            /// <summary>Campo a ser alterado. Exibido na primeira coluna do grid.</summary>
            public string Campo { get => Dicionario.Campo; }

            /// <summary>Valor a ser gravado nos registros. Null indica vazio/limpar (NULL no SQL).</summary>
            public object EditValue { get; private set; }

            /// <summary>
            /// Empty until a value is set, so a field that was added but never filled in shows a
            /// blank Valor cell.
            /// </summary>
            private string myDisplayValue = string.Empty;

            /// <summary>Texto do valor informado. Coluna "Valor" do grid e mensagem de confirmação.</summary>
            public string DisplayValue
            {
                get { return myDisplayValue; }
                // Setter does nothing: the grid may write to the bound column, but the text
                // changes only through CALTARIX_Definir_Valor or CALTARIX_Limpar_Valor.
                set {  }
            }

            /// <summary>Indica se o campo foi explicitamente informado (evita inclusão acidental de campos não tocados).</summary>
            public bool Informado { get; private set; } = false;

            /// <summary>
            /// Null and whitespace-only strings count as empty; "  " is empty, while 0 or false are
            /// real values.
            /// </summary>
            public bool Valor_Nulo
            {
                get
                {
                    if (EditValue == null)
                        return true;
                    if (EditValue is string)
                        return string.IsNullOrWhiteSpace(Convert.ToString(EditValue));
                    return false;
                }
            }

            /// <summary>
            /// Sets the value and marks the item as filled in; without a display text the value is
            /// formatted, so a Bit set to true shows "SIM".
            /// </summary>
            public void CALTARIX_Definir_Valor(object edit_value, string display_value = "")
            {
                EditValue = edit_value;
                Informado = true;
                if (!string.IsNullOrWhiteSpace(display_value))
                    myDisplayValue = display_value;
                else
                    myDisplayValue = Formatar_Valor();
            }

            /// <summary>
            /// Stores null, which makes Valor_Nulo true, yet marks the item as filled in so
            /// validation accepts it.
            /// </summary>
            public void CALTARIX_Limpar_Valor()
            {
                EditValue = null;
                Informado = true;
                myDisplayValue = cntTexto_Vazio;
            }

            /// <summary>Preenche o SQLEdit (objRS.Fd) com o valor a ser alterado no campo.</summary>
            public void CALTARIX_Preencher_SQLEdit(SQLEdit objRS)
            {
                // Every empty value, whitespace text included, is written as the literal NULL with
                // the procedure type, whatever the SQL type.
                if (Valor_Nulo)
                {
                    objRS.Fd(Dicionario.FieldName, "NULL", SQLEdit.eSQLEdit_DataType.edtProcedure);
                    return;
                }

                // The SQLEdit data type comes from the column's SqlDbType, not from the .NET type
                // of EditValue.
                switch (Dicionario.SQLDbType)
                {
                    case SqlDbType.Bit:
                        objRS.Fd(Dicionario.FieldName, EditValue, SQLEdit.eSQLEdit_DataType.edtBoolean);
                        break;

                    case SqlDbType.Int:
                    case SqlDbType.BigInt:
                    case SqlDbType.SmallInt:
                    case SqlDbType.TinyInt:
                    case SqlDbType.Decimal:
                    case SqlDbType.Money:
                    case SqlDbType.Float:
                    case SqlDbType.Real:
                    case SqlDbType.SmallMoney:
                        objRS.Fd(Dicionario.FieldName, EditValue, SQLEdit.eSQLEdit_DataType.edtNumber);
                        break;

                    case SqlDbType.DateTime:
                    case SqlDbType.SmallDateTime:
                    case SqlDbType.Date:
                    case SqlDbType.Time:
                    case SqlDbType.DateTime2:
                        objRS.Fd(Dicionario.FieldName, EditValue, SQLEdit.eSQLEdit_DataType.edtDataHora);
                        break;

                    default:
                        // Text, character and Xml columns, and any other type, are written as
                        // strings with the length limit.
                        objRS.Fd(Dicionario.FieldName, Convert.ToString(EditValue), SQLEdit.eSQLEdit_DataType.edtString, Dicionario.Tamanho_Maximo);
                        break;
                }
            }

            /// <summary>
            /// Turns EditValue into grid text by SQL type; the N2 and N0 formats use the current
            /// culture's separators, so 1234.5 gives 1.234,50 under a Portuguese culture.
            /// </summary>
            private string Formatar_Valor()
            {
                // An empty value shows as blank text, unlike CALTARIX_Limpar_Valor, which shows the
                // clear marker.
                if (Valor_Nulo)
                    return string.Empty;

                if (Dicionario.SQLDbType == SqlDbType.Bit)
                {
                    return Convert.ToBoolean(EditValue) ? "SIM" : "NÃO";
                }
                else if ((Dicionario.SQLDbType == SqlDbType.DateTime) ||
                         (Dicionario.SQLDbType == SqlDbType.SmallDateTime) ||
                         (Dicionario.SQLDbType == SqlDbType.Date) ||
                         (Dicionario.SQLDbType == SqlDbType.DateTime2))
                {
                    // Without a format, Date shows dd/MM/yyyy and the other datetime types also
                    // show HH:mm:ss.
                    if (!string.IsNullOrEmpty(Dicionario.FormatString))
                        return Convert.ToDateTime(EditValue).ToString(Dicionario.FormatString);
                    else
                    {
                        if (Dicionario.SQLDbType == SqlDbType.Date)
                            return Convert.ToDateTime(EditValue).ToString("dd/MM/yyyy");
                        else
                            return Convert.ToDateTime(EditValue).ToString("dd/MM/yyyy HH:mm:ss");
                    }
                }
                else if (Dicionario.SQLDbType == SqlDbType.Time)
                {
                    if (!string.IsNullOrEmpty(Dicionario.FormatString))
                        return Convert.ToDateTime(EditValue).ToString(Dicionario.FormatString);
                    else
                        return Convert.ToDateTime(EditValue).ToString("HH:mm:ss");
                }
                else if ((Dicionario.SQLDbType == SqlDbType.Decimal) ||
                         (Dicionario.SQLDbType == SqlDbType.Float) ||
                         (Dicionario.SQLDbType == SqlDbType.Real) ||
                         (Dicionario.SQLDbType == SqlDbType.Money) ||
                         (Dicionario.SQLDbType == SqlDbType.SmallMoney))
                {
                    // Without a format, decimals show two decimal places, so 2 becomes 2.00 with a
                    // dot separator.
                    if (!string.IsNullOrEmpty(Dicionario.FormatString))
                        return Convert.ToDecimal(EditValue).ToString(Dicionario.FormatString);
                    else
                        return Convert.ToDecimal(EditValue).ToString("N2");
                }
                else if ((Dicionario.SQLDbType == SqlDbType.Int) ||
                         (Dicionario.SQLDbType == SqlDbType.SmallInt) ||
                         (Dicionario.SQLDbType == SqlDbType.TinyInt) ||
                         (Dicionario.SQLDbType == SqlDbType.BigInt))
                {
                    // Without a format, integers show group separators and no decimals: 1500
                    // becomes 1,500 with a comma separator.
                    if (!string.IsNullOrEmpty(Dicionario.FormatString))
                        return Convert.ToInt64(EditValue).ToString(Dicionario.FormatString);
                    else
                        return Convert.ToInt64(EditValue).ToString("N0");
                }

                // Text columns, and any type not listed above, show the value as plain text.
                return Convert.ToString(EditValue);
            }
        }
    }
}
