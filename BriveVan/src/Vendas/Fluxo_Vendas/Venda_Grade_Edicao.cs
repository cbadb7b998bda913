using CALTARIX;
using CALTARIX.Exceptions;
using BriveVan.Componentes.CALTARIXFormularios;
using BriveVan.Componentes.Extensoes;
using BriveVan.Negocios.Vendas;
using BriveVan.Objetos;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Container;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace BriveVan.Vendas.Fluxo_Vendas
{
    /// <summary>
    /// Ligação de uma grade de itens com <see cref="Venda_Documento"/>, de forma comum a todos os documentos:
    /// os campos editáveis são validados e calculados pelo documento. Os campos específicos de cada documento
    /// são acrescentados na ligação
    /// </summary>
    /// <typeparam name="TItem">O tipo do item do documento</typeparam>
    public partial class Venda_Grade_Edicao<TItem> where TItem : class
    {
        private readonly GridView myView;
        private readonly Func<Venda_Documento<TItem>> myDocumento;
        /// <summary>
        /// Maps a grid field name to the document field it edits. Only these keys are editable, and
        /// every lookup uses FocusedColumn.FieldName.
        /// </summary>
        private readonly Dictionary<string, Venda_Documento<TItem>.eCampo_Grade> myCampos;
        /// <summary>
        /// Alerts gathered by _Validar. They are shown and cleared once per CellValueChanged.
        /// </summary>
        private readonly List<string> myAlertas;
        private bool myLigada;
        private bool myEditavel;

        /// <summary>
        /// Ocorre a cada célula alterada pelo documento, para a tela atualizar os seus próprios campos ligados à grade
        /// </summary>
        public event EventHandler CALTARIX_Celula_Alterada;

        /// <summary>
        /// Para a <see cref="Venda_Documento{TItem}.Motivo_Celula_Bloqueada"/>: o motivo de bloqueio que a tela acrescenta
        /// </summary>
        public Func<Venda_Grade_Item, string> Motivo_Bloqueio_Tela { get; set; }

        /// <summary>
        /// Se uma alteração pode aplicar este campo: a grade está ligada e editável, e o campo
        /// é editável na grade
        /// </summary>
        public bool Campo_Editavel(string sCampo)
        {
            // Always false before Ligar succeeds, because myLigada is false until then.
            return (myLigada && myEditavel && sCampo != null && myCampos.ContainsKey(sCampo));
        }

        /// <summary>
        /// Cria a ligação com a grade, sem aplicar nada sobre ela: o documento pode não ter sido carregado ainda
        /// </summary>
        /// <param name="view">A view da grade, editável</param>
        /// <param name="documento">Quem opera a edição da coluna, que pode ser outro que o da criação</param>
        /// <param name="sCampo_Entrega">O campo de entrega do documento</param>
        public Venda_Grade_Edicao(GridView view, Func<Venda_Documento<TItem>> documento, string sCampo_Entrega)
        {
            myCampos = new Dictionary<string, Venda_Documento<TItem>.eCampo_Grade>();
            myAlertas = new List<string>();
            myView = view;
            myDocumento = documento;
            //  O que é para todo documento
            myCampos["Quantidade"] = Venda_Documento<TItem>.eCampo_Grade.Quantidade;
            // The delivery field's name comes from the caller. A null name throws
            // ArgumentNullException. A name that matches one of the keys below is overwritten by
            // that key's field.
            myCampos[sCampo_Entrega] = Venda_Documento<TItem>.eCampo_Grade.Entrega;
            myCampos["Pedido_Cliente"] = Venda_Documento<TItem>.eCampo_Grade.Pedido_Cliente;
            myCampos["Numero_Item_Pedido_Cliente"] = Venda_Documento<TItem>.eCampo_Grade.Numero_Item_Pedido_Cliente;
            myCampos["Preco_Moeda_Estrangeira"] = Venda_Documento<TItem>.eCampo_Grade.Preco_Moeda;
            myCampos["Observacoes"] = Venda_Documento<TItem>.eCampo_Grade.Observacoes;
            myCampos["Observacoes_Embalagem"] = Venda_Documento<TItem>.eCampo_Grade.Observacoes_Embalagem;
            myCampos["Descricao_Tecnica"] = Venda_Documento<TItem>.eCampo_Grade.Descricao_Tecnica;
            myCampos["Projeto"] = Venda_Documento<TItem>.eCampo_Grade.Projeto;
        }

        /// <summary>
        /// Se a grade pode ser alterada no todo; só vale depois de ligada
        /// </summary>
        public bool Editavel
        {
            get { return myEditavel; }
            set
            {
                // Before linking, the value is only stored. Ligar applies it to the view as its
                // last step.
                myEditavel = value;
                ((ColumnViewOptionsBehavior)myView.OptionsBehavior).Editable = (value && myLigada);
            }
        }

        /// <summary>
        /// Liga a grade ao documento, com as colunas e os editores que aquele documento pode ajustar. A grade só fica
        /// editável no final
        /// </summary>
        /// <returns>O erro se o documento não pôde ser lido</returns>
        public Exception Ligar()
        {
            try
            {
                // A second call must not subscribe the handlers again, or each event would run
                // twice.
                if (myLigada) { return null; }
                Venda_Documento<TItem> documento = myDocumento();
                // No document yet: this returns without linking, so a later call can try again.
                if (documento == null) { return null; }
                //  O que varia por documento
                Exception erro = documento.Colunas_Editaveis(out Venda_Documento<TItem>.Colunas_Editaveis_Grade colunas);
                // On error nothing has been subscribed and the grid stays linked to nothing.
                if (erro != null) { return erro; }
                if (colunas.Desconto_Percentual) { myCampos["Desconto_Percentual"] = Venda_Documento<TItem>.eCampo_Grade.Desconto_Percentual; }
                if (colunas.Unitario) { myCampos["Unitario"] = Venda_Documento<TItem>.eCampo_Grade.Unitario; }
                if (colunas.Preco_Lista) { myCampos["Preco_Lista"] = Venda_Documento<TItem>.eCampo_Grade.Preco_Lista; }
                if (colunas.Descricao_Produto) { myCampos["Descricao"] = Venda_Documento<TItem>.eCampo_Grade.Descricao_Produto; }
                // Must run after the optional columns are added, since it reads colunas.Unitario
                // and may remove "Unitario".
                _Ligar_Colunas_AZ3b(documento, colunas);
                // Runs once the keys are final, because it only sets editors for mapped fields.
                _Definir_Editores();
                //  Os campos calculados não são editáveis
                myView.CALTARIX_Definir_Campos_Editaveis(myCampos.Keys.ToArray());
                //  Ocorre a cada vez que uma célula entra em edição
                ((ColumnView)myView).ShowingEditor += (s, e) =>
                {
                    // Another handler may already have cancelled the editor.
                    if (e.Cancel) { return; }
                    string sMotivo = _Motivo_Bloqueio();
                    // An empty string means the cell is not blocked.
                    if (sMotivo != string.Empty)
                    {
                        e.Cancel = true;
                        Util.Trabalho.Descansar();
                        Util.Mensagem.Exibir_Informacao(sMotivo);
                        return;
                    }
                    myCampos.TryGetValue(((ColumnView)myView).FocusedColumn.FieldName, out Venda_Documento<TItem>.eCampo_Grade campo);
                    if (((ColumnView)myView).FocusedColumn.FieldName == "Projeto")
                    {
                        //  Escolhe-se pela busca de projeto, não no editor da célula
                        e.Cancel = true;
                        _Escolher_Projeto();
                    }
                    else if (_Campo_Memo(campo))
                    {
                        e.Cancel = true;
                        _Editar_Texto(campo);
                    }
                };
                //  Ocorre quando a célula perde o foco
                ((BaseView)myView).ValidatingEditor += (s, e) => { _Validar(e); };
                //  Mensagem informativa, não erro de sistema
                ((BaseView)myView).InvalidValueException += (s, e) =>
                {
                    // Stops the grid from showing its own error box. The text goes out as a
                    // warning instead.
                    e.ExceptionMode = ExceptionMode.NoAction;
                    Util.Trabalho.Descansar();
                    Util.Mensagem.Exibir_Aviso(e.ErrorText);
                };
                //  Ocorre a cada célula alterada
                ((ColumnView)myView).CellValueChanged += (s, e) =>
                {
                    // Changes to unmapped columns do not recalculate or alert.
                    if (e.Column == null || !myCampos.ContainsKey(e.Column.FieldName)) { return; }
                    ((ColumnView)myView).RefreshRow(e.RowHandle);
                    CALTARIX_Celula_Alterada?.Invoke(this, EventArgs.Empty);
                    if (myAlertas.Count > 0)
                    {
                        // Several cells can raise the same alert. Each alert appears once, with a
                        // blank line between alerts.
                        string sAlertas = string.Join(Environment.NewLine + Environment.NewLine, myAlertas.Distinct());
                        // Cleared before showing, so the next change starts empty. The text is
                        // already captured in sAlertas.
                        myAlertas.Clear();
                        ((BaseView)myView).GridControl.BeginInvoke(new Action(() =>
                        {
                            Util.Trabalho.Descansar();
                            Util.Mensagem.Exibir_Aviso(sAlertas);
                        }));
                    }
                };
                ((EditorContainer)((BaseView)myView).GridControl).EditorKeyDown += (s, e) =>
                {
                    // Plain Enter commits the cell and moves to the next row. Enter with modifiers
                    // keeps its default behavior.
                    if (e.KeyCode != Keys.Return || e.Modifiers != Keys.None || ((ColumnView)myView).FocusedColumn == null) { return; }
                    if (!myCampos.TryGetValue(((ColumnView)myView).FocusedColumn.FieldName, out Venda_Documento<TItem>.eCampo_Grade campo)
                        || _Campo_Memo(campo)) { return; }
                    e.Handled = true;
                    // A rejected value keeps the focus in the cell.
                    if (!((BaseView)myView).PostEditor()) { return; }
                    ((BaseView)myView).CloseEditor();
                    // If the row cannot be updated, the focus stays on it.
                    if (!((BaseView)myView).UpdateCurrentRow()) { return; }
                    ((ColumnView)myView).MoveNext();
                };
                // Set only after all handlers are subscribed.
                myLigada = true;
                ((ColumnViewOptionsBehavior)myView.OptionsBehavior).Editable = myEditavel;
                return null;
            }
            catch (Exception e) { return e; }
        }

        /// <summary>
        /// O que só alguns documentos ajustam: a criticidade, o unitário líquido, as listas de preço em moeda própria
        /// e, no específico AZ, o Pré-preço e o Ajuste
        /// </summary>
        /// <param name="documento">Quem calcula o ajuste do que liga</param>
        /// <param name="colunas">O que o documento opera na grade, lido antes</param>
        private void _Ligar_Colunas_AZ3b(Venda_Documento<TItem> documento,
            Venda_Documento<TItem>.Colunas_Editaveis_Grade colunas)
        {
            // Criticality is editable on every document.
            myCampos["Criticidade"] = Venda_Documento<TItem>.eCampo_Grade.Criticidade;
            if (colunas.Unitario)
            {
                // The net unit price is editable only when the unit price is.
                myCampos["Unitario_Liquido"] = Venda_Documento<TItem>.eCampo_Grade.Unitario_Liquido;
            }
            ConexaoSqlClient oConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
            try
            {
                if (documento.Entrada_Liquida(oConexao))
                {
                    // With net entry, only the net unit price stays editable.
                    myCampos.Remove("Unitario");
                }
                if (documento.Lista_Moeda_Propria(oConexao))
                {
                    myCampos["Preco_Moeda_Lista"] = Venda_Documento<TItem>.eCampo_Grade.Lista_Moeda;
                    myCampos["Desconto_Moeda_Percentual"] = Venda_Documento<TItem>.eCampo_Grade.Desconto_Moeda;
                }
            }
            finally
            {
                // The connection is closed only if the document calls left it open.
                if (oConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                {
                    oConexao.Fechar();
                }
            }
            // A static flag, the same for every document of this item type.
            if (Venda_Documento<TItem>.Especifico_AZ)
            {
                myCampos["Pre_Preco"] = Venda_Documento<TItem>.eCampo_Grade.Pre_Preco;
                myCampos["Ajuste_Percentual"] = Venda_Documento<TItem>.eCampo_Grade.Ajuste;
            }
        }

        /// <summary>
        /// Limita o tamanho dos textos editáveis na grade
        /// </summary>
        private void _Definir_Editores()
        {
            // Maximum text lengths. Example: a Description with 121 characters cannot be typed.
            Dictionary<string, int> oMaximo = new Dictionary<string, int>();
            oMaximo.Add("Observacoes_Embalagem", 60);
            oMaximo.Add("Descricao", 120);
            oMaximo.Add("Pedido_Cliente", 60);
            foreach (KeyValuePair<string, int> oAjuste in oMaximo)
            {
                GridColumn oColuna = myView.Columns[oAjuste.Key];
                // A column that already has an editor keeps it, and no limit is applied.
                if (oColuna == null || !myCampos.ContainsKey(oAjuste.Key) || oColuna.ColumnEdit != null) { continue; }
                RepositoryItemTextEdit oEditor = new RepositoryItemTextEdit();
                oEditor.MaxLength = oAjuste.Value;
                ((EditorContainer)((BaseView)myView).GridControl).RepositoryItems.Add(oEditor);
                oColuna.ColumnEdit = oEditor;
            }
        }

        /// <summary>
        /// A busca de projeto da aplicação, aplicada sobre o item focado
        /// </summary>
        private void _Escolher_Projeto()
        {
            Venda_Documento<TItem> oDocumento = myDocumento();
            Venda_Grade_Item oLinha = myView.GetFocusedRow() as Venda_Grade_Item;
            if (oDocumento == null || oLinha == null) { return; }
            CALTARIXFormularios oFormularios = new CALTARIXFormularios();
            // Cancelling the search leaves the item unchanged.
            if (!oFormularios.CALTARIX_Exibir_Buscar_Projeto(out clsProjeto oProjeto, true)) { return; }
            _Aplicar_Fora_Da_Celula(oDocumento, oLinha, Venda_Documento<TItem>.eCampo_Grade.Projeto, oProjeto);
        }

        /// <summary>
        /// Os campos de texto longo, editados numa janela de texto e não na célula
        /// </summary>
        private static bool _Campo_Memo(Venda_Documento<TItem>.eCampo_Grade campo)
        {
            return campo == Venda_Documento<TItem>.eCampo_Grade.Observacoes || campo == Venda_Documento<TItem>.eCampo_Grade.Descricao_Tecnica;
        }

        /// <summary>
        /// A janela de texto da aplicação para um campo longo, aplicada sobre o item focado
        /// </summary>
        private void _Editar_Texto(Venda_Documento<TItem>.eCampo_Grade campo)
        {
            Venda_Documento<TItem> oDocumento = myDocumento();
            Venda_Grade_Item oLinha = myView.GetFocusedRow() as Venda_Grade_Item;
            GridColumn oColuna = ((ColumnView)myView).FocusedColumn;
            if (oDocumento == null || oLinha == null || oColuna == null) { return; }
            string sTexto = Convert.ToString(myView.GetFocusedRowCellValue(oColuna)) ?? string.Empty;
            CALTARIXFormularios oFormularios = new CALTARIXFormularios();
            // Cancelling the window leaves the item unchanged.
            if (!oFormularios.CALTARIX_Exibir_Janela_MemoEdit(oColuna.GetCaption(), string.Empty, false, ref sTexto)) { return; }
            _Aplicar_Fora_Da_Celula(oDocumento, oLinha, campo, sTexto);
        }

        /// <summary>
        /// Aplica um valor de campo fora da edição da célula, repovoando a linha focada
        /// </summary>
        private void _Aplicar_Fora_Da_Celula(Venda_Documento<TItem> documento, Venda_Grade_Item linha,
            Venda_Documento<TItem>.eCampo_Grade campo, object valor)
        {
            // Captured before the change, so the row that is refreshed is the one edited.
            int iHandle = myView.FocusedRowHandle;
            Exception erro = documento.Alterar_Celula_Grade(linha, campo, valor, out List<clsRestricoes_Item> restricoes,
                out List<string> alertas);
            // There is no cell editor here to carry the error text, so it is shown directly.
            if (erro != null)
            {
                Util.Trabalho.Descansar();
                if (erro is MensagemInformativa_Exception)
                {
                    Util.Mensagem.Exibir_Aviso(erro.Message);
                }
                else
                {
                    Util.Erros.Processar_Erro(erro);
                }
                return;
            }
            myView.RefreshRow(iHandle);
            CALTARIX_Celula_Alterada?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// O motivo da célula em <see cref="Venda_Documento{TItem}.Motivo_Celula_Bloqueada"/>, e o que a tela acrescenta
        /// </summary>
        private string _Motivo_Bloqueio()
        {
            Venda_Documento<TItem> oDocumento = myDocumento();
            Venda_Grade_Item oLinha = myView.GetFocusedRow() as Venda_Grade_Item;
            // Without a document, row or column, the cell counts as not blocked.
            if (oDocumento == null || oLinha == null || myView.FocusedColumn == null) { return string.Empty; }
            if (!myCampos.TryGetValue(myView.FocusedColumn.FieldName, out Venda_Documento<TItem>.eCampo_Grade campo))
            {
                return string.Empty;
            }
            string sMotivo = oDocumento.Motivo_Celula_Bloqueada(oLinha, campo);
            // The document's reason wins. The screen is asked only when the document has none, and
            // a null from the screen becomes empty.
            if (sMotivo == string.Empty && Motivo_Bloqueio_Tela != null)
            {
                sMotivo = (Motivo_Bloqueio_Tela(oLinha) ?? string.Empty);
            }
            return sMotivo;
        }

        /// <summary>
        /// A validação de cada célula: o valor volta do item, para os campos que o documento calcula
        /// </summary>
        private void _Validar(BaseContainerValidateEditorEventArgs e)
        {
            Venda_Documento<TItem> oDocumento = myDocumento();
            Venda_Grade_Item oLinha = myView.GetFocusedRow() as Venda_Grade_Item;
            if (oDocumento == null || oLinha == null || myView.FocusedColumn == null) { return; }
            string sCampo = myView.FocusedColumn.FieldName;
            if (!myCampos.TryGetValue(sCampo, out Venda_Documento<TItem>.eCampo_Grade campo)) { return; }
            Exception erro = oDocumento.Alterar_Celula_Grade(oLinha, campo, e.Value, out List<clsRestricoes_Item> restricoes,
                out List<string> alertas);
            if (erro != null)
            {
                // Marking it invalid raises InvalidValueException, whose handler shows ErrorText.
                e.Valid = false;
                //  O que o documento quer dizer ao operador: uma mensagem informativa, não erro de sistema
                if (erro is MensagemInformativa_Exception)
                {
                    e.ErrorText = erro.Message;
                }
                else
                {
                    // The operator sees a generic text, while the actual error goes to
                    // Processar_Erro.
                    e.ErrorText = "Não foi possível alterar o item.";
                    Util.Trabalho.Descansar();
                    Util.Erros.Processar_Erro(erro);
                }
                return;
            }
            myAlertas.AddRange(alertas);
            // The cell takes the item's value after the document's calculation, not the typed
            // value. Every mapped key must be a property name of Venda_Grade_Item; otherwise
            // GetProperty returns null and this line throws.
            e.Value = typeof(Venda_Grade_Item).GetProperty(sCampo).GetValue(oLinha);
        }
    }
}
