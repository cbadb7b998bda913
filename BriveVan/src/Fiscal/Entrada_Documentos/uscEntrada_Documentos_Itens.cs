/*
 * Shows the items of an entry document in a grid, with item count and totals below it, and works
 * in two modes kept in myEm_Inclusao. Carregar fills the grid from a stored procedure for a saved
 * note and leaves the control read-only, while Novo clears the in-memory list myLinhas and shows
 * the maintenance buttons. In that mode Adicionar, Alterar and Remover change myLinhas through the
 * item editor dialog, Renumerar keeps each Sequencia equal to its position, and Itens_Alterados
 * tells the host. None of them calls Exibir, so the grid shows myLinhas only after Exibir runs.
 * The other buttons only raise events for the host to handle.
 */
#region

using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using CALTARIX;
using BriveVan.Componentes;
using BriveVan.Componentes.Extensoes;
using BriveVan.Negocios.Fiscal.Nota_Fiscal_Terceiros.Motor;
using BriveVan.Objetos;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using static BriveVan.Util;

#endregion

namespace BriveVan.Fiscal.Entrada_Documentos
{
    public partial class uscEntrada_Documentos_Itens : XtraUserControl
    {
        /// <summary>
        /// In-memory items for a new document. Linhas returns this same instance, so callers can
        /// change it directly. Linha_Focada finds an entry by the Sequencia shown in the grid, so
        /// Sequencia values must stay unique, which Renumerar ensures by setting them to 1..Count.
        /// </summary>
        private readonly List<Entrada_Documentos_Item_Linha> myLinhas = new List<Entrada_Documentos_Item_Linha>();
        /// <summary>
        /// Parsed with Guid.Parse when the control is built, so it must stay in valid GUID form or
        /// the constructor throws.
        /// </summary>
        private const string myGrid_Layout_ID = "BB5A7B84-04D8-4019-B8B3-54D414F25BBF";

        // Modo de digitação. Com a tela aberta em documento novo o usuário
        // pode incluir itens. Ao abrir uma nota já gravada fica somente em leitura.
        private bool myEm_Inclusao;

        /// <summary>
        /// These four events are raised directly by their buttons. The control itself does nothing
        /// else for lots, order receipt or XML import.
        /// </summary>
        public event EventHandler Lotes;
        public event EventHandler Receber_Pedido;
        public event EventHandler Importar_XML;
        public event EventHandler Itens_Alterados;
        /// <summary>
        /// Carries the value typed in the note total field, and is raised only in inclusion mode.
        /// </summary>
        public event EventHandler<decimal> Total_Digitado;
        public event EventHandler Retorno_Remessa;

        #region Propriedades

        /// <summary>
        /// Set by the host. Adicionar refuses to add items unless Item3 is non-blank, and all three
        /// values go to the item editor's constructor.
        /// </summary>
        public Func<Tuple<string, Entrada_Documento.eEmitente, string>> Pegar_Filial_Emitente { get; set; }

        /// <summary>
        /// Itens digitados, na ordem em que aparecem no grid.
        /// </summary>
        public List<Entrada_Documentos_Item_Linha> Linhas => myLinhas;

        #endregion

        public uscEntrada_Documentos_Itens()
        {
            // Must run first, because Inicializar_Componentes uses the controls that the designer
            // creates here.
            InitializeComponent();
            Inicializar_Componentes();
        }

        #region Inicialização

        private void Inicializar_Componentes()
        {
            // The view is not editable, so items change only through the editor dialog opened by
            // Adicionar and Alterar.
            ExtGridView.CALTARIX_Ajustar_UI(gridView_Itens, new ExtGridView.GridView_Atributos
            {
                Editavel = DefaultBoolean.False,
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
                Exibir_Painel_Busca = true,
                Permitir_Filtrar_Coluna = true
            });

            // Set again after the helper call so the columns keep their designer widths and the
            // wide grid scrolls horizontally.
            gridView_Itens.OptionsView.ColumnAutoWidth = false;

            // Binds the option bar to this view. Of its buttons, only columns, export and print
            // are shown.
            caltarixOpcoesGridView_Itens.CALTARIX_GridView_Controlado = gridView_Itens;
            caltarixOpcoesGridView_Itens.CALTARIX_Exibir_Botao_Colunas = true;
            caltarixOpcoesGridView_Itens.CALTARIX_Exibir_Botao_Desmarcar = false;
            caltarixOpcoesGridView_Itens.CALTARIX_Exibir_Botao_Editar = false;
            caltarixOpcoesGridView_Itens.CALTARIX_Exibir_Botao_Expandir = false;
            caltarixOpcoesGridView_Itens.CALTARIX_Exibir_Botao_Exportar = true;
            caltarixOpcoesGridView_Itens.CALTARIX_Exibir_Botao_Imprimir = true;
            caltarixOpcoesGridView_Itens.CALTARIX_Exibir_Botao_Marcar = false;
            caltarixOpcoesGridView_Itens.CALTARIX_Exibir_Botao_Processar = false;
            caltarixOpcoesGridView_Itens.CALTARIX_Exibir_Botao_Recolher = false;
            // Loads the saved grid layouts for this ID and the logged-on user, so Logon must
            // already be set when the control is constructed.
            caltarixOpcoesGridView_Itens.CALTARIX_Carregar_Layouts(Guid.Parse(myGrid_Layout_ID), Logon.Usuario_Logado);

            textEdit_Total_Produtos.CALTARIX_Ajustar_Campo_Numerico(true, "#,###,###,##0.00");
            textEdit_Total_Nota.CALTARIX_Ajustar_Campo_Numerico(true, "#,###,###,##0.00");

            // Em inclusão o total da nota pode ser digitado aqui; o valor é repassado a quem usa o componente.
            textEdit_Total_Nota.Validated += (s, e) =>
            {
                // Validated fires when focus leaves the field. Outside inclusion mode the value is
                // not passed on, even if the field was changed.
                if (myEm_Inclusao)
                    Total_Digitado?.Invoke(this, textEdit_Total_Nota.CALTARIX_ToDecimal());
            };

            gridView_Itens.DoubleClick += (s, e) =>
            {
                // Double-clicking a row is the same as pressing Alterar, but only while items are
                // being typed.
                if (myEm_Inclusao)
                    Alterar();
            };

            simpleButton_Adicionar.Click += (s, e) => Adicionar();
            simpleButton_Alterar.Click += (s, e) => Alterar();
            simpleButton_Remover.Click += (s, e) => Remover();
            simpleButton_Receber_Pedido.Click += (s, e) => Receber_Pedido?.Invoke(this, EventArgs.Empty);
            simpleButton_Lotes.Click += (s, e) => Lotes?.Invoke(this, EventArgs.Empty);
            simpleButton_Retorno_Remessa.Click += (s, e) => Retorno_Remessa?.Invoke(this, EventArgs.Empty);
            // Starts hidden, and only Carregar shows it. Exibir_Botoes does not touch this button,
            // so it is not tied to inclusion mode.
            simpleButton_Retorno_Remessa.Visible = false;
            simpleButton_Importar_XML.Click += (s, e) => Importar_XML?.Invoke(this, EventArgs.Empty);

            // The control starts read-only, because myEm_Inclusao defaults to false and the
            // buttons are hidden until Novo runs.
            Exibir_Botoes(false);
        }

        #endregion

        #region Carregamento

        /// <summary>
        /// Carrega os itens de uma nota de entrada no grid e exibe os totais dela.
        /// </summary>
        public void Carregar(clsNota_Fiscal_Terceiros objNota_Fiscal)
        {
            DataTable objTabela;

            // The connection is closed in the finally block only if it is open. If the procedure
            // throws, the exception goes to the caller, and the totals and the mode switch below
            // are skipped.
            var objConexao = new ConexaoSqlClient(Logon.String_Conexao);
            try
            {
                var objComando = new Stored_Procedure("sp_uscEntrada_Documentos_Itens_Atualizar_Grid");
                objComando.Adicionar_Parametro("@fiin_id", SqlDbType.Int, objNota_Fiscal.ID);

                objConexao.Carregar_Stored_Procedure(objComando, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
                // The first returned table is bound as it is. Its column names must match the
                // GridCol_ field names of the designer columns, or those columns and footer sums
                // stay empty.
                objTabela = objComando.Retorno_DataSet.Tables[0];

                gridControl_Itens.DataSource = objTabela;
            }
            finally
            {
                if (objConexao.Estado_Conexao == ConnectionState.Open)
                    objConexao.Fechar();
            }

            // The count is taken from the returned rows, not from myLinhas. Carregar leaves
            // myLinhas as it was, so items from an earlier inclusion stay in it until Novo clears
            // it.
            textEdit_Quantidade_Itens.Text = objTabela.Rows.Count.ToString();
            textEdit_Total_Produtos.EditValue = objNota_Fiscal.Total_Produtos_Servicos;
            textEdit_Total_Nota.EditValue = objNota_Fiscal.Total_Nota;

            // Shown only for a note loaded here. Novo does not hide it again.
            simpleButton_Retorno_Remessa.Visible = true;

            // A saved note is read-only: leave inclusion mode.
            myEm_Inclusao = false;
            // Hiding the buttons, together with the false flag, blocks Alterar by double-click and
            // stops the total from being passed on.
            Exibir_Botoes(false);
            textEdit_Total_Nota.Properties.ReadOnly = true;
            textEdit_Total_Nota.TabStop = false;
        }

        /// <summary>
        /// Prepara a área para um documento novo, em branco, pronta para itens.
        /// </summary>
        public void Novo()
        {
            // Set before anything else, so the total field and double-click act in inclusion mode
            // from here on.
            myEm_Inclusao = true;
            Exibir_Botoes(true);
            // Limpa os itens de uma digitação que tenha sido cancelada antes
            myLinhas.Clear();
            // With the list just cleared, this binds an empty table with every column, and the
            // count and products total both become 0.
            Exibir();
            // Boxed as decimal so the field holds the same type as the decimal totals set
            // elsewhere in this control.
            textEdit_Total_Nota.EditValue = (decimal)0;
            textEdit_Total_Nota.Properties.ReadOnly = false;
            textEdit_Total_Nota.TabStop = true;
            // The label is built as for a total that has not been informed yet.
            layoutControlItem_Total_Nota.Text = uscEntrada_Documentos_Impostos.Rotulo_Total_Nota(false);
        }

        /// <summary>
        /// Mostra o total da nota do documento e indica no rótulo se ele foi informado.
        /// </summary>
        public void Exibir_Total_Nota(Entrada_Documento objEntrada)
        {
            textEdit_Total_Nota.EditValue = objEntrada.Total_Nota;
            // The label text comes from the other control's helper, according to whether the total
            // was informed.
            layoutControlItem_Total_Nota.Text = uscEntrada_Documentos_Impostos.Rotulo_Total_Nota(objEntrada.Total_Nota_Foi_Informado);
        }

        /// <summary>
        /// Exibe ou oculta os botões de manutenção dos itens.
        /// </summary>
        private void Exibir_Botoes(bool bExibir)
        {
            // Retorno_Remessa is left out, so its visibility is managed separately by the
            // constructor and Carregar.
            SimpleButton[] arrBotoes = { simpleButton_Adicionar, simpleButton_Alterar, simpleButton_Remover, simpleButton_Receber_Pedido, simpleButton_Importar_XML, simpleButton_Lotes };
            foreach (SimpleButton objBotao in arrBotoes)
                objBotao.Visible = bExibir;
        }

        #endregion

        #region Dialogo de itens (em memória)

        private Tuple<string, Entrada_Documento.eEmitente, string> Filial_Emitente()
        {
            // With no provider set, this falls back to blank strings and Fornecedor. Adicionar will
            // then refuse to add items.
            return Pegar_Filial_Emitente?.Invoke() ?? new Tuple<string, Entrada_Documento.eEmitente, string>(string.Empty, Entrada_Documento.eEmitente.Fornecedor, string.Empty);
        }

        private void Adicionar()
        {
            var objEmitente = Filial_Emitente();
            // Only the third value is required. Blank first or second values still reach the
            // editor.
            if (string.IsNullOrWhiteSpace(objEmitente.Item3))
            {
                Trabalho.Descansar();
                Mensagem.Exibir_Aviso("Informe o emitente da nota antes dos itens. O CFOP do item depende dele.");
                return;
            }

            // A nota recebida por pedido exige que cada item venha de um pedido. Para incluir outro item, o
            // jeito é receber o pedido de novo, selecionando ele também.
            if (Recebida_Por_Pedido)
            {
                Trabalho.Descansar();
                Mensagem.Exibir_Aviso("Esta nota foi recebida por pedido de compra e não aceita item sem pedido. Para incluir outro item, receba o pedido de novo com ele.");
                return;
            }

            // The emitter tuple is read once, before this loop, so every item added in one run
            // uses the same values.
            DialogResult objResposta;
            do
            {
                using (var frmItem = new frmEntrada_Documentos_Item_Editor(objEmitente.Item1, objEmitente.Item2, objEmitente.Item3))
                {
                    objResposta = frmItem.ShowDialog(this);

                    // Retry means the item was accepted and another is wanted. The line is added
                    // just as with OK, and the loop opens a fresh editor. Any other result ends
                    // the loop without adding. For example, Retry, Retry, Cancel adds two items.
                    if (objResposta == DialogResult.OK || objResposta == DialogResult.Retry)
                    {
                        // Linha is read while the form is still inside its using block, before it
                        // is disposed.
                        myLinhas.Add(frmItem.Linha);
                        // The new line is last in the list, so with three items already present it
                        // gets Sequencia 4.
                        Renumerar();
                        Itens_Alterados?.Invoke(this, EventArgs.Empty);
                    }
                }
            } while (objResposta == DialogResult.Retry);
        }

        /// <summary>
        /// A linha correspondente à linha selecionada no grid.
        /// </summary>
        private Entrada_Documentos_Item_Linha Linha_Focada()
        {
            // A negative handle means no data row is focused, so there is nothing to match.
            if (gridView_Itens.FocusedRowHandle < 0)
                return null;

            // The grid's Item column holds the Sequencia that Exibir wrote for each line.
            var objValor = gridView_Itens.GetFocusedRowCellValue("GridCol_Item");
            if (objValor == null || objValor == DBNull.Value)
                return null;

            int iSequencia = Convert.ToInt32(objValor);

            // Returns null when no line has that number. The match is correct only if Exibir ran
            // after the last Renumerar. For example, after removing item 2 of 3, the old item 3
            // becomes 2, while the grid still shows 3 until it is rebuilt.
            return myLinhas.FirstOrDefault(l => l.Item.Sequencia == iSequencia);
        }

        private void Alterar()
        {
            var objLinha = Linha_Focada();
            if (objLinha is null)
            {
                Trabalho.Descansar();
                Mensagem.Exibir_Aviso("Escolha no grid o item a alterar.");
                return;
            }

            // Unlike Adicionar, this checks neither the emitter nor the order receipt. After OK
            // the list is not replaced or renumbered here. Only Itens_Alterados is raised.
            var objEmitente = Filial_Emitente();
            using (var frmItem = new frmEntrada_Documentos_Item_Editor(objEmitente.Item1, objEmitente.Item2, objEmitente.Item3))
            {
                frmItem.Carregar(objLinha);

                if (frmItem.ShowDialog(this) == DialogResult.OK)
                    Itens_Alterados?.Invoke(this, EventArgs.Empty);
            }
        }

        private void Remover()
        {
            var objLinha = Linha_Focada();
            if (objLinha is null)
            {
                Trabalho.Descansar();
                Mensagem.Exibir_Aviso("Escolha no grid o item a remover.");
                return;
            }

            Trabalho.Descansar();
            // If the line has no product, the code and description print blank. Any answer but Yes
            // leaves the list unchanged.
            if (Mensagem.Exibir_Pergunta_Sim_Nao($"Remover o item {objLinha.Item.Sequencia} ({objLinha.Produto?.Codigo?.Trim()} - {objLinha.Produto?.Descricao?.Trim()})?") != DialogResult.Yes)
                return;

            // Removes this exact instance, found by reference.
            myLinhas.Remove(objLinha);
            // Closes the gap in the numbering, so removing item 2 of 3 turns the old item 3 into
            // item 2.
            Renumerar();
            Itens_Alterados?.Invoke(this, EventArgs.Empty);
        }

        private void Renumerar()
        {
            // Numbering starts at 1 and follows the order of the list, which is also the order
            // Exibir shows.
            for (int i = 0; i < myLinhas.Count; i++)
                myLinhas[i].Item.Sequencia = i + 1;
        }

        #endregion

        #region Exibicao

        /// <summary>
        /// Indica se algum dos itens veio de um pedido de compra.
        /// </summary>
        public bool Recebida_Por_Pedido => myLinhas.Any(l => l.Item.Pedidos != null && l.Item.Pedidos.Count > 0);

        /// <summary>
        /// Recebe itens já montados, por exemplo o retorno de uma remessa com ou sem lote, em lugar de digitar cada
        /// um. Troca tudo o que havia e renumera.
        /// </summary>
        public void Substituir_Linhas(List<Entrada_Documentos_Item_Linha> listLinhas)
        {
            // The given lines replace everything that was held. Their order becomes the new
            // numbering, overwriting any Sequencia they carried. The grid is not refreshed here.
            myLinhas.Clear();
            myLinhas.AddRange(listLinhas);
            Renumerar();
            Itens_Alterados?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Exibe no grid as linhas que estão em memória.
        /// </summary>
        public void Exibir()
        {
            // Builds a new table on each call, using the same field names as the designer columns,
            // so the columns and footer sums bind to it again.
            var objTabela = new DataTable();

            foreach (string sColuna in new[]
                     {
                         "GridCol_Item_Pkey", "GridCol_Produto_Pkey", "GridCol_Codigo", "GridCol_Produto", "GridCol_Unidade", "GridCol_Pedido_Compra", "GridCol_CFOP", "GridCol_Tipo_Movimento", "GridCol_NCM", "GridCol_CST_A", "GridCol_CST_B",
                         "GridCol_CST_IPI", "GridCol_CST_PIS", "GridCol_CST_COFINS", "GridCol_Atualiza_Custo", "GridCol_FCI"
                     })
                objTabela.Columns.Add(sColuna, typeof(string));

            // Stored as int so sorting is numeric and Linha_Focada can convert the focused value
            // back to a Sequencia.
            objTabela.Columns.Add("GridCol_Item", typeof(int));

            foreach (string sColuna in new[]
                     {
                         "GridCol_Quantidade", "GridCol_Recebido", "GridCol_Preco_Unitario", "GridCol_Total", "GridCol_Aliquota_ICMS", "GridCol_Reducao_ICMS", "GridCol_Base_ICMS", "GridCol_Valor_ICMS",
                         "GridCol_Base_Credito_ICMS", "GridCol_Credito_ICMS", "GridCol_Base_ICMS_ST", "GridCol_ICMS_ST", "GridCol_IVA", "GridCol_Diferenca_ICMS", "GridCol_Aliquota_IPI", "GridCol_Base_IPI",
                         "GridCol_Valor_IPI", "GridCol_Base_Credito_IPI", "GridCol_Credito_IPI", "GridCol_Base_Credito_PIS", "GridCol_Aliquota_PIS", "GridCol_Credito_PIS", "GridCol_Base_Credito_COFINS",
                         "GridCol_Aliquota_COFINS", "GridCol_Credito_COFINS", "GridCol_Frete", "GridCol_Desconto", "GridCol_Despesas", "GridCol_Seguro", "GridCol_Custo_Total", "GridCol_Custo_Unitario",
                         "GridCol_Custo_Atual", "GridCol_Peso_Unitario", "GridCol_Peso_Total"
                     })
                objTabela.Columns.Add(sColuna, typeof(decimal));

            // After Renumerar, ordering by Sequencia gives the same order as the list.
            foreach (var objLinha in myLinhas.OrderBy(l => l.Item.Sequencia))
            {
                var objItem = objLinha.Item;
                DataRow objRow = objTabela.NewRow();

                objRow["GridCol_Item"] = objItem.Sequencia;
                // In-memory lines carry no item key or NCM, and Recebido and Custo Atual are
                // filled with zero further down.
                objRow["GridCol_Item_Pkey"] = string.Empty;
                objRow["GridCol_Produto_Pkey"] = objItem.Produto_Pkey;
                objRow["GridCol_Codigo"] = objLinha.Produto?.Codigo?.Trim() ?? string.Empty;
                objRow["GridCol_Produto"] = objLinha.Produto?.Descricao?.Trim() ?? string.Empty;
                objRow["GridCol_Unidade"] = objLinha.Produto?.Unidade_Medida?.ID ?? string.Empty;
                // Uses the same test as Recebida_Por_Pedido: a line counts as from an order when
                // it has at least one order.
                objRow["GridCol_Pedido_Compra"] = objItem.Pedidos != null && objItem.Pedidos.Count > 0 ? "SIM" : "NÃO";
                objRow["GridCol_CFOP"] = objItem.CFOP;
                objRow["GridCol_Tipo_Movimento"] = objLinha.Tipo_Movimento_Nome;
                objRow["GridCol_NCM"] = string.Empty;
                objRow["GridCol_CST_A"] = objItem.CST_ICMS_Origem;
                objRow["GridCol_CST_B"] = objItem.CST_ICMS;
                objRow["GridCol_CST_IPI"] = objItem.CST_IPI;
                objRow["GridCol_CST_PIS"] = objItem.CST_PIS;
                objRow["GridCol_CST_COFINS"] = objItem.CST_COFINS;
                objRow["GridCol_Atualiza_Custo"] = objItem.Atualizar_Custo_Reposicao ? "SIM" : "NÃO";
                // An empty FCI is shown as a blank cell instead of a run of zeros.
                objRow["GridCol_FCI"] = objItem.FCI == Guid.Empty ? string.Empty : objItem.FCI.ToString();

                objRow["GridCol_Quantidade"] = objItem.Quantidade;
                objRow["GridCol_Recebido"] = 0.0m;
                objRow["GridCol_Preco_Unitario"] = objItem.Unitario;
                objRow["GridCol_Total"] = objItem.Total_Produto;
                objRow["GridCol_Aliquota_ICMS"] = objItem.ICMS.Aliquota;
                objRow["GridCol_Reducao_ICMS"] = objItem.ICMS_Reducao_Base;
                objRow["GridCol_Base_ICMS"] = objItem.ICMS.Base;
                objRow["GridCol_Valor_ICMS"] = objItem.ICMS.Valor;
                objRow["GridCol_Base_Credito_ICMS"] = objItem.ICMS_Credito.Base;
                objRow["GridCol_Credito_ICMS"] = objItem.ICMS_Credito.Valor;
                objRow["GridCol_Base_ICMS_ST"] = objItem.ICMS_ST.Base;
                objRow["GridCol_ICMS_ST"] = objItem.ICMS_ST.Valor;
                objRow["GridCol_IVA"] = objItem.ICMS_ST_IVA;
                objRow["GridCol_Diferenca_ICMS"] = objItem.Diferenca_ICMS_Percentual;
                objRow["GridCol_Aliquota_IPI"] = objItem.IPI.Aliquota;
                objRow["GridCol_Base_IPI"] = objItem.IPI.Base;
                objRow["GridCol_Valor_IPI"] = objItem.IPI.Valor;
                objRow["GridCol_Base_Credito_IPI"] = objItem.IPI_Credito.Base;
                objRow["GridCol_Credito_IPI"] = objItem.IPI_Credito.Valor;
                objRow["GridCol_Base_Credito_PIS"] = objItem.PIS_Credito.Base;
                objRow["GridCol_Aliquota_PIS"] = objItem.PIS_Credito.Aliquota;
                objRow["GridCol_Credito_PIS"] = objItem.PIS_Credito.Valor;
                objRow["GridCol_Base_Credito_COFINS"] = objItem.COFINS_Credito.Base;
                objRow["GridCol_Aliquota_COFINS"] = objItem.COFINS_Credito.Aliquota;
                objRow["GridCol_Credito_COFINS"] = objItem.COFINS_Credito.Valor;
                objRow["GridCol_Frete"] = objItem.Frete_Rateado;
                objRow["GridCol_Desconto"] = objItem.Desconto_Rateado;
                objRow["GridCol_Despesas"] = objItem.Despesas_Rateado;
                objRow["GridCol_Seguro"] = objItem.Seguro_Rateado;
                objRow["GridCol_Custo_Total"] = objItem.Custo_Total;
                objRow["GridCol_Custo_Unitario"] = objItem.Custo_Unitario;
                objRow["GridCol_Custo_Atual"] = 0.0m;
                objRow["GridCol_Peso_Unitario"] = objItem.Peso_Liquido_Unitario;
                // Computed here instead of read from the item, and rounded to 4 places with
                // decimal's default to-even rule. For example, 0.12345 × 3 = 0.37035, which rounds
                // to 0.3704.
                objRow["GridCol_Peso_Total"] = System.Math.Round(objItem.Peso_Liquido_Unitario * objItem.Quantidade, 4);

                objTabela.Rows.Add(objRow);
            }

            gridControl_Itens.DataSource = objTabela;

            textEdit_Quantidade_Itens.Text = myLinhas.Count.ToString();
            // Sums Total_Produto over all lines. The note total field is left as it is, so it
            // keeps whatever was typed or shown.
            textEdit_Total_Produtos.EditValue = myLinhas.Sum(l => l.Item.Total_Produto);
        }

        #endregion
    }
}
