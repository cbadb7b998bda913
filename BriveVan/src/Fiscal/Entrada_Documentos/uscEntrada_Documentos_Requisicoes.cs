/*
 * Lets the user split each invoice item's quantity among the requisitions it can fulfil, using two
 * linked grids. Carregar takes the item rows, applies each item's initial marks in sequence order,
 * recomputes balances and binds the items grid. Focusing an item rebinds the right grid to that
 * item's own requisition rows. Ticking Liberar goes through PostEditor, CellValueChanged and
 * Marcar, which set the released quantity and a running mark order; Atualizar_Saldos then
 * recomputes every row's balance against all other rows sharing the same requisition key.
 * Descarregar writes the ticked rows, in mark order, back onto each item.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraLayout.Utils;
using DevExpress.XtraLayout;

using BriveVan.Negocios.Fiscal.Nota_Fiscal_Terceiros.Motor;
using BriveVan.Componentes.Extensoes;

namespace BriveVan.Fiscal.Entrada_Documentos
{
    /// <summary>
    /// Aba que mostra, para cada item da nota, as requisições que ele pode atender. Aqui se
    /// marca o que será liberado, se controla o saldo de cada requisição e se grava o resultado
    /// de volta nos itens.
    /// </summary>
    public class uscEntrada_Documentos_Requisicoes : XtraUserControl
    {
        /* Guarda a ordem em que cada requisição foi marcada. Sem isso o grid acaba trabalhando
         * na ordem em que vieram os dados, e não na ordem em que o usuário deu o aceite. Por isso
         * toda marcação passa por Marcar, que registra o momento dela. */
        private int myOrdem;

        private IContainer components;
        private LayoutControl layoutControl1;
        private LabelControl labelControl_Orientacao;
        private GridControl gridControl_Itens;
        private GridView gridView_Itens;
        private GridControl gridControl_Requisicoes;
        private GridView gridView_Requisicoes;
        private LayoutControlGroup Root;
        private GridColumn gridColumn_Item_Sequencia;
        private GridColumn gridColumn_Item_Codigo;
        private GridColumn gridColumn_Item_Descricao;
        private GridColumn gridColumn_Item_Quantidade;
        private GridColumn gridColumn_Item_Liberado;
        private GridColumn gridColumn_Item_Disponivel;
        private GridColumn gridColumn_Requisicao_Liberar;
        private GridColumn gridColumn_Requisicao_Numero;
        private GridColumn gridColumn_Requisicao_Emissao;
        private GridColumn gridColumn_Requisicao_Origem;
        private GridColumn gridColumn_Requisicao_Saldo;
        private GridColumn gridColumn_Requisicao_Liberado;
        private LayoutControlItem layoutControlItem_Orientacao;
        private LayoutControlItem layoutControlItem_Itens;
        private LayoutControlItem layoutControlItem_Requisicoes;

        /// <summary>
        /// Starts empty, so Atualizar_Saldos and Descarregar called before Carregar have nothing to
        /// walk; Carregar also puts an empty list in place of null.
        /// </summary>
        private List<Entrada_Documentos_Requisicao_Item_Linha> myItens = new List<Entrada_Documentos_Requisicao_Item_Linha>();

        public uscEntrada_Documentos_Requisicoes()
        {
            InitializeComponent();
            // Runs after InitializeComponent because it configures grids and columns that method
            // creates.
            Inicializar_Componentes();
        }

        private void Inicializar_Componentes()
        {
            ExtGridView.CALTARIX_Ajustar_UI(gridView_Itens, new ExtGridView.GridView_Atributos
            {
                Editavel = DefaultBoolean.False,
                Exibir_Auto_Filtro = DefaultBoolean.False,
                Exibir_Indicador_Registro = DefaultBoolean.False,
                Exibir_Painel_Agrupamento = DefaultBoolean.False,
            });

            ExtGridView.CALTARIX_Ajustar_UI(gridView_Requisicoes, new ExtGridView.GridView_Atributos
            {
                Editavel = DefaultBoolean.True,
                Exibir_Auto_Filtro = DefaultBoolean.False,
                Exibir_Indicador_Registro = DefaultBoolean.False,
                Exibir_Painel_Agrupamento = DefaultBoolean.False,
            });

            // The name passed here matches the FieldName of gridColumn_Requisicao_Liberar, so keep
            // the two in step.
            ExtGridView.CALTARIX_Definir_Campos_Editaveis(gridView_Requisicoes, "Liberar");

            RepositoryItemCheckEdit objEditor_Marcar = new RepositoryItemCheckEdit();

            /* Sem isso o aceite só é gravado quando a célula perde o foco, e o saldo e o
             * liberado só seriam recalculados depois. */
            objEditor_Marcar.EditValueChanged += (s, e) =>
            {
                gridView_Requisicoes.PostEditor();
            };

            gridControl_Requisicoes.RepositoryItems.Add(objEditor_Marcar);

            gridColumn_Requisicao_Liberar.ColumnEdit = objEditor_Marcar;

            /* Aqui o objeto da linha já tem o valor novo da coluna Liberar. */
            gridView_Requisicoes.CellValueChanged += (s, e) =>
            {
                if (e.Column == gridColumn_Requisicao_Liberar)
                {
                    // The as cast yields null for a row of another type, and Marcar then returns
                    // without changing anything.
                    Marcar(gridView_Requisicoes.GetRow(e.RowHandle) as Entrada_Documentos_Requisicao_Linha);
                }
            };

            // Each item carries its own Requisicoes list, so the right grid is rebound rather than
            // filtered. A requisition shown under two items is two separate row objects, tied only
            // by Pkey.
            gridView_Itens.FocusedRowChanged += (s, e) =>
            {
                Mostrar_Requisicoes();
            };
        }

        /// <summary>
        /// Recebe os itens da nota e já aplica em cada um a marcação inicial que ele trouxe,
        /// para a aba aparecer preenchida e o usuário não precisar refazer o que já foi feito.
        /// </summary>
        public void Carregar(List<Entrada_Documentos_Requisicao_Item_Linha> listItens)
        {
            myItens = listItens ?? new List<Entrada_Documentos_Requisicao_Item_Linha>();
            
            // Restarts the mark counter so orders from a previous load don't carry over; initial
            // marks get 1, 2, 3 and so on in item sequence.
            myOrdem = 0;

            /* Quanto de cada requisição a marcação inicial já liberou, para que dois itens não
             * peguem o mesmo saldo. */
            Dictionary<string, decimal> dicUsado = new Dictionary<string, decimal>(StringComparer.OrdinalIgnoreCase);

            /* Percorre os itens pela sequência. O que a marcação inicial libera é limitado pela
             * quantidade dela, pelo saldo que resta na requisição e pelo Disponivel do item. */
            foreach (Entrada_Documentos_Requisicao_Item_Linha objItem in myItens.OrderBy(i => i.Sequencia))
            {
                foreach (Entrada_Documento_Item_Requisicao objPre in objItem.Marcacao_Inicial)
                {
                    // A null key becomes empty and whitespace is trimmed before the
                    // case-insensitive match against the item's rows.
                    string strPkey = (objPre.Requisicao_Pkey ?? string.Empty).Trim();

                    Entrada_Documentos_Requisicao_Linha objLinha = objItem.Requisicoes
                        .FirstOrDefault(r => string.Equals(r.Requisicao.Pkey, strPkey, StringComparison.OrdinalIgnoreCase));

                    // A pre-mark naming a requisition the item doesn't list is skipped, and so is
                    // one for a row an earlier pre-mark of the same item already ticked.
                    if (objLinha == null || objLinha.Liberar) continue;

                    dicUsado.TryGetValue(objLinha.Requisicao.Pkey, out decimal vUsado);

                    // For example, take a pre-mark of 5 on a requisition with Saldo 8, of which
                    // earlier items already used 6, on an item with 10 available. It releases
                    // min(min(5, 2), 10) = 2.
                    decimal vAtender = Math.Min(Math.Min(objPre.Quantidade, objLinha.Requisicao.Saldo - vUsado), objItem.Disponivel);

                    // When the requisition is exhausted or the item has nothing available, the row
                    // stays unticked.
                    if (vAtender <= 0) continue;

                    objLinha.Liberar = true;
                    objLinha.Liberado = vAtender;
                    objLinha.Ordem = ++myOrdem;

                    // Usage is keyed by requisition, not by item, so lower-sequence items consume
                    // the shared balance first.
                    dicUsado[objLinha.Requisicao.Pkey] = vUsado + vAtender;
                }
            }

            // Balances are recomputed before binding so the Saldo column reflects the initial
            // marks from the start.
            Atualizar_Saldos();

            gridControl_Itens.DataSource = myItens;
            
            // Called after binding because a focused item exists only once the items grid has
            // data.
            Mostrar_Requisicoes();
        }

        private Entrada_Documentos_Requisicao_Item_Linha Item_Focado
        {
            get
            {
                // Null when no item row is focused, for example with an empty list.
                return gridView_Itens.GetFocusedRow() as Entrada_Documentos_Requisicao_Item_Linha;
            }
        }

        private void Mostrar_Requisicoes()
        {
            /* Sem item focado, a grade de requisições fica vazia. */
            gridControl_Requisicoes.DataSource = Item_Focado?.Requisicoes;
        }

        /// <summary>
        /// Marca ou desmarca uma requisição. Ao marcar, libera o menor entre o saldo que ela
        /// ainda tem e o que o item ainda tem disponível. Ao desmarcar, o que ela pegou volta
        /// para o item.
        /// </summary>
        private void Marcar(Entrada_Documentos_Requisicao_Linha objLinha)
        {
            // The line belongs to the focused item, since the right grid is bound only to that
            // item's rows.
            Entrada_Documentos_Requisicao_Item_Linha objItem = Item_Focado;

            if (objLinha == null || objItem == null) return;
            
            if (objLinha.Liberar)
            {
                // Zeroed before the checks so a rejected mark leaves the row with nothing
                // released.
                objLinha.Liberado = 0;

                /* Sem disponível no item ou sem saldo na requisição, a marcação é desfeita e a
                 * tela atualizada antes de exibir o aviso. */
                if (objItem.Disponivel <= 0)
                {
                    objLinha.Liberar = false;
                    Atualizar_Tela();
                    Util.Trabalho.Descansar();
                    Util.Mensagem.Exibir_Aviso("A quantidade deste item já está toda liberada para outras requisições. Desmarque uma delas antes.");
                    return;
                }

                if (objLinha.Saldo <= 0)
                {
                    objLinha.Liberar = false;
                    Atualizar_Tela();
                    Util.Trabalho.Descansar();
                    Util.Mensagem.Exibir_Aviso("O saldo desta requisição já está todo liberado por outro item desta nota.");
                    return;
                }
                
                // For example, Saldo 7 and Disponivel 3 release 3, while Saldo 2 and Disponivel 3
                // release 2.
                objLinha.Liberado = Math.Min(objLinha.Saldo, objItem.Disponivel);
                // Each new mark takes the next counter value, which Descarregar uses to order the
                // output.
                objLinha.Ordem = ++myOrdem;
            }
            else
            {
                objLinha.Liberado = 0;
                // The counter isn't rewound, so later marks still sort after earlier ones.
                objLinha.Ordem = 0;
            }

            // Rows sharing this requisition key, including those under other items, get their
            // Saldo recomputed here.
            Atualizar_Tela();
        }

        private void Atualizar_Tela()
        {
            Atualizar_Saldos();
            // Both grids are refreshed because the row objects were changed in code, outside the
            // grids' own editing.
            gridView_Itens.RefreshData();
            gridView_Requisicoes.RefreshData();
        }

        private void Atualizar_Saldos()
        {
            List<Entrada_Documentos_Requisicao_Linha> listRequisicoes = myItens.SelectMany(i => i.Requisicoes).ToList();

            foreach (Entrada_Documentos_Requisicao_Linha objLinha in listRequisicoes)
            {
                // Saldo excludes the row's own release, so it shows what this row could take. With
                // a requisition balance of 10, item A releasing 4 and item B releasing 3, A's row
                // shows 7 and B's row shows 6.
                objLinha.Saldo = objLinha.Requisicao.Saldo - listRequisicoes
                    .Where(o => !ReferenceEquals(o, objLinha) && string.Equals(o.Requisicao.Pkey, objLinha.Requisicao.Pkey, StringComparison.OrdinalIgnoreCase))
                    .Sum(o => o.Liberado);
            }
        }

        /// <summary>
        /// Grava em cada item da nota as requisições marcadas, com a quantidade liberada, na
        /// ordem em que foram marcadas.
        /// </summary>
        public void Descarregar()
        {
            // Commits a checkbox still being edited so its value is counted below.
            gridView_Requisicoes.CloseEditor();

            foreach (Entrada_Documentos_Requisicao_Item_Linha objItem in myItens)
            {
                // The item's list is replaced outright. Unticked rows and rows with zero released
                // are dropped, and the rest are ordered by Ordem so the first one marked receives
                // first.
                objItem.Linha.Item.Requisicoes = objItem.Requisicoes
                    .Where(r => r.Liberar && r.Liberado > 0)
                    .OrderBy(r => r.Ordem)
                    .Select(r => new Entrada_Documento_Item_Requisicao
                    {
                        Requisicao_Pkey = r.Requisicao.Pkey,
                        Numero = r.Requisicao.Numero,
                        Quantidade = r.Liberado,
                        Pedido_Venda = r.Requisicao.Origem == Entrada_Documento_Requisicao.eOrigem.Pedido_Venda,
                    })
                    .ToList();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the guidance label across the top, the items grid on the left and the
        /// requisitions grid on the right. Each column's FieldName binds to a property of the row
        /// objects, so renaming a property needs the matching FieldName changed.
        /// </summary>
        private void InitializeComponent()
        {
            layoutControl1 = new LayoutControl();
            labelControl_Orientacao = new LabelControl();
            gridControl_Itens = new GridControl();
            gridView_Itens = new GridView();
            gridControl_Requisicoes = new GridControl();
            gridView_Requisicoes = new GridView();
            Root = new LayoutControlGroup();
            gridColumn_Item_Sequencia = new GridColumn();
            gridColumn_Item_Codigo = new GridColumn();
            gridColumn_Item_Descricao = new GridColumn();
            gridColumn_Item_Quantidade = new GridColumn();
            gridColumn_Item_Liberado = new GridColumn();
            gridColumn_Item_Disponivel = new GridColumn();
            gridColumn_Requisicao_Liberar = new GridColumn();
            gridColumn_Requisicao_Numero = new GridColumn();
            gridColumn_Requisicao_Emissao = new GridColumn();
            gridColumn_Requisicao_Origem = new GridColumn();
            gridColumn_Requisicao_Saldo = new GridColumn();
            gridColumn_Requisicao_Liberado = new GridColumn();
            layoutControlItem_Orientacao = new LayoutControlItem();
            layoutControlItem_Itens = new LayoutControlItem();
            layoutControlItem_Requisicoes = new LayoutControlItem();
            ((ISupportInitialize)layoutControl1).BeginInit();
            layoutControl1.SuspendLayout();
            ((ISupportInitialize)gridControl_Itens).BeginInit();
            ((ISupportInitialize)gridView_Itens).BeginInit();
            ((ISupportInitialize)gridControl_Requisicoes).BeginInit();
            ((ISupportInitialize)gridView_Requisicoes).BeginInit();
            ((ISupportInitialize)Root).BeginInit();
            ((ISupportInitialize)layoutControlItem_Orientacao).BeginInit();
            ((ISupportInitialize)layoutControlItem_Itens).BeginInit();
            ((ISupportInitialize)layoutControlItem_Requisicoes).BeginInit();
            SuspendLayout();
            // 
            // layoutControl1
            // 
            layoutControl1.Controls.Add(labelControl_Orientacao);
            layoutControl1.Controls.Add(gridControl_Itens);
            layoutControl1.Controls.Add(gridControl_Requisicoes);
            layoutControl1.Dock = DockStyle.Fill;
            layoutControl1.Location = new Point(0, 0);
            layoutControl1.Name = "layoutControl1";
            layoutControl1.Root = Root;
            layoutControl1.Size = new Size(1000, 400);
            layoutControl1.TabIndex = 0;
            layoutControl1.Text = "layoutControl1";
            // 
            // labelControl_Orientacao
            // 
            labelControl_Orientacao.Location = new Point(2, 2);
            labelControl_Orientacao.Name = "labelControl_Orientacao";
            labelControl_Orientacao.Size = new Size(996, 13);
            labelControl_Orientacao.StyleController = layoutControl1;
            labelControl_Orientacao.TabIndex = 0;
            labelControl_Orientacao.Text = "Escolha o item à esquerda e marque à direita as requisições que esta nota atende. A primeira marcada recebe primeiro.";
            // 
            // gridControl_Itens
            // 
            gridControl_Itens.Location = new Point(2, 19);
            gridControl_Itens.MainView = gridView_Itens;
            gridControl_Itens.Name = "gridControl_Itens";
            gridControl_Itens.Size = new Size(456, 379);
            gridControl_Itens.TabIndex = 1;
            gridControl_Itens.ViewCollection.AddRange(new BaseView[] { gridView_Itens });
            // 
            // gridView_Itens
            // 
            gridView_Itens.Columns.AddRange(new GridColumn[] { gridColumn_Item_Sequencia, gridColumn_Item_Codigo, gridColumn_Item_Descricao, gridColumn_Item_Quantidade, gridColumn_Item_Liberado, gridColumn_Item_Disponivel });
            gridView_Itens.GridControl = gridControl_Itens;
            gridView_Itens.Name = "gridView_Itens";
            // 
            // gridColumn_Item_Sequencia
            // 
            gridColumn_Item_Sequencia.AppearanceCell.Options.UseTextOptions = true;
            gridColumn_Item_Sequencia.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Center;
            gridColumn_Item_Sequencia.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn_Item_Sequencia.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            gridColumn_Item_Sequencia.Caption = "Item";
            gridColumn_Item_Sequencia.FieldName = "Sequencia";
            gridColumn_Item_Sequencia.Name = "gridColumn_Item_Sequencia";
            gridColumn_Item_Sequencia.Visible = true;
            gridColumn_Item_Sequencia.VisibleIndex = 0;
            gridColumn_Item_Sequencia.Width = 40;
            // 
            // gridColumn_Item_Codigo
            // 
            gridColumn_Item_Codigo.Caption = "Código";
            gridColumn_Item_Codigo.FieldName = "Codigo";
            gridColumn_Item_Codigo.Name = "gridColumn_Item_Codigo";
            gridColumn_Item_Codigo.Visible = true;
            gridColumn_Item_Codigo.VisibleIndex = 1;
            gridColumn_Item_Codigo.Width = 90;
            // 
            // gridColumn_Item_Descricao
            // 
            gridColumn_Item_Descricao.Caption = "Produto";
            gridColumn_Item_Descricao.FieldName = "Descricao";
            gridColumn_Item_Descricao.Name = "gridColumn_Item_Descricao";
            gridColumn_Item_Descricao.Visible = true;
            gridColumn_Item_Descricao.VisibleIndex = 2;
            gridColumn_Item_Descricao.Width = 170;
            // 
            // gridColumn_Item_Quantidade
            // 
            gridColumn_Item_Quantidade.AppearanceCell.Options.UseTextOptions = true;
            gridColumn_Item_Quantidade.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;
            gridColumn_Item_Quantidade.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn_Item_Quantidade.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Far;
            gridColumn_Item_Quantidade.Caption = "Quantidade";
            gridColumn_Item_Quantidade.DisplayFormat.FormatString = "n4";
            gridColumn_Item_Quantidade.DisplayFormat.FormatType = FormatType.Numeric;
            gridColumn_Item_Quantidade.FieldName = "Quantidade";
            gridColumn_Item_Quantidade.Name = "gridColumn_Item_Quantidade";
            gridColumn_Item_Quantidade.Visible = true;
            gridColumn_Item_Quantidade.VisibleIndex = 3;
            gridColumn_Item_Quantidade.Width = 75;
            // 
            // gridColumn_Item_Liberado
            // 
            gridColumn_Item_Liberado.AppearanceCell.Options.UseTextOptions = true;
            gridColumn_Item_Liberado.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;
            gridColumn_Item_Liberado.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn_Item_Liberado.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Far;
            gridColumn_Item_Liberado.Caption = "Liberado";
            gridColumn_Item_Liberado.DisplayFormat.FormatString = "n4";
            gridColumn_Item_Liberado.DisplayFormat.FormatType = FormatType.Numeric;
            gridColumn_Item_Liberado.FieldName = "Liberado";
            gridColumn_Item_Liberado.Name = "gridColumn_Item_Liberado";
            gridColumn_Item_Liberado.Visible = true;
            gridColumn_Item_Liberado.VisibleIndex = 4;
            gridColumn_Item_Liberado.Width = 75;
            // 
            // gridColumn_Item_Disponivel
            // 
            gridColumn_Item_Disponivel.AppearanceCell.Options.UseTextOptions = true;
            gridColumn_Item_Disponivel.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;
            gridColumn_Item_Disponivel.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn_Item_Disponivel.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Far;
            gridColumn_Item_Disponivel.Caption = "Disponível";
            gridColumn_Item_Disponivel.DisplayFormat.FormatString = "n4";
            gridColumn_Item_Disponivel.DisplayFormat.FormatType = FormatType.Numeric;
            gridColumn_Item_Disponivel.FieldName = "Disponivel";
            gridColumn_Item_Disponivel.Name = "gridColumn_Item_Disponivel";
            gridColumn_Item_Disponivel.Visible = true;
            gridColumn_Item_Disponivel.VisibleIndex = 5;
            gridColumn_Item_Disponivel.Width = 75;
            // 
            // gridControl_Requisicoes
            // 
            gridControl_Requisicoes.Location = new Point(462, 19);
            gridControl_Requisicoes.MainView = gridView_Requisicoes;
            gridControl_Requisicoes.Name = "gridControl_Requisicoes";
            gridControl_Requisicoes.Size = new Size(536, 379);
            gridControl_Requisicoes.TabIndex = 2;
            gridControl_Requisicoes.ViewCollection.AddRange(new BaseView[] { gridView_Requisicoes });
            // 
            // gridView_Requisicoes
            // 
            gridView_Requisicoes.Columns.AddRange(new GridColumn[] { gridColumn_Requisicao_Liberar, gridColumn_Requisicao_Numero, gridColumn_Requisicao_Emissao, gridColumn_Requisicao_Origem, gridColumn_Requisicao_Saldo, gridColumn_Requisicao_Liberado });
            gridView_Requisicoes.GridControl = gridControl_Requisicoes;
            gridView_Requisicoes.Name = "gridView_Requisicoes";
            // 
            // gridColumn_Requisicao_Liberar
            // 
            gridColumn_Requisicao_Liberar.AppearanceCell.Options.UseTextOptions = true;
            gridColumn_Requisicao_Liberar.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Center;
            gridColumn_Requisicao_Liberar.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn_Requisicao_Liberar.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            gridColumn_Requisicao_Liberar.Caption = "Liberar";
            gridColumn_Requisicao_Liberar.FieldName = "Liberar";
            gridColumn_Requisicao_Liberar.Name = "gridColumn_Requisicao_Liberar";
            gridColumn_Requisicao_Liberar.Visible = true;
            gridColumn_Requisicao_Liberar.VisibleIndex = 0;
            gridColumn_Requisicao_Liberar.Width = 50;
            // 
            // gridColumn_Requisicao_Numero
            // 
            gridColumn_Requisicao_Numero.Caption = "Requisição";
            gridColumn_Requisicao_Numero.FieldName = "Numero";
            gridColumn_Requisicao_Numero.Name = "gridColumn_Requisicao_Numero";
            gridColumn_Requisicao_Numero.Visible = true;
            gridColumn_Requisicao_Numero.VisibleIndex = 1;
            gridColumn_Requisicao_Numero.Width = 75;
            // 
            // gridColumn_Requisicao_Emissao
            // 
            gridColumn_Requisicao_Emissao.AppearanceCell.Options.UseTextOptions = true;
            gridColumn_Requisicao_Emissao.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Center;
            gridColumn_Requisicao_Emissao.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn_Requisicao_Emissao.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            gridColumn_Requisicao_Emissao.Caption = "Emissão";
            gridColumn_Requisicao_Emissao.DisplayFormat.FormatString = "d";
            gridColumn_Requisicao_Emissao.DisplayFormat.FormatType = FormatType.DateTime;
            gridColumn_Requisicao_Emissao.FieldName = "Emissao";
            gridColumn_Requisicao_Emissao.Name = "gridColumn_Requisicao_Emissao";
            gridColumn_Requisicao_Emissao.Visible = true;
            gridColumn_Requisicao_Emissao.VisibleIndex = 2;
            gridColumn_Requisicao_Emissao.Width = 70;
            // 
            // gridColumn_Requisicao_Origem
            // 
            gridColumn_Requisicao_Origem.Caption = "Origem";
            gridColumn_Requisicao_Origem.FieldName = "Origem";
            gridColumn_Requisicao_Origem.Name = "gridColumn_Requisicao_Origem";
            gridColumn_Requisicao_Origem.Visible = true;
            gridColumn_Requisicao_Origem.VisibleIndex = 3;
            gridColumn_Requisicao_Origem.Width = 200;
            // 
            // gridColumn_Requisicao_Saldo
            // 
            gridColumn_Requisicao_Saldo.AppearanceCell.Options.UseTextOptions = true;
            gridColumn_Requisicao_Saldo.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;
            gridColumn_Requisicao_Saldo.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn_Requisicao_Saldo.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Far;
            gridColumn_Requisicao_Saldo.Caption = "Saldo";
            gridColumn_Requisicao_Saldo.DisplayFormat.FormatString = "n4";
            gridColumn_Requisicao_Saldo.DisplayFormat.FormatType = FormatType.Numeric;
            gridColumn_Requisicao_Saldo.FieldName = "Saldo";
            gridColumn_Requisicao_Saldo.Name = "gridColumn_Requisicao_Saldo";
            gridColumn_Requisicao_Saldo.Visible = true;
            gridColumn_Requisicao_Saldo.VisibleIndex = 4;
            gridColumn_Requisicao_Saldo.Width = 70;
            // 
            // gridColumn_Requisicao_Liberado
            // 
            gridColumn_Requisicao_Liberado.AppearanceCell.Options.UseTextOptions = true;
            gridColumn_Requisicao_Liberado.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;
            gridColumn_Requisicao_Liberado.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn_Requisicao_Liberado.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Far;
            gridColumn_Requisicao_Liberado.Caption = "Liberado";
            gridColumn_Requisicao_Liberado.DisplayFormat.FormatString = "n4";
            gridColumn_Requisicao_Liberado.DisplayFormat.FormatType = FormatType.Numeric;
            gridColumn_Requisicao_Liberado.FieldName = "Liberado";
            gridColumn_Requisicao_Liberado.Name = "gridColumn_Requisicao_Liberado";
            gridColumn_Requisicao_Liberado.Visible = true;
            gridColumn_Requisicao_Liberado.VisibleIndex = 5;
            gridColumn_Requisicao_Liberado.Width = 70;
            // 
            // Root
            // 
            Root.EnableIndentsWithoutBorders = DefaultBoolean.True;
            Root.GroupBordersVisible = false;
            Root.Items.AddRange(new BaseLayoutItem[] { layoutControlItem_Orientacao, layoutControlItem_Itens, layoutControlItem_Requisicoes });
            Root.Name = "Root";
            Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            Root.Size = new Size(1000, 400);
            Root.TextVisible = false;
            // 
            // layoutControlItem_Orientacao
            // 
            layoutControlItem_Orientacao.Control = labelControl_Orientacao;
            layoutControlItem_Orientacao.Location = new Point(0, 0);
            layoutControlItem_Orientacao.MaxSize = new Size(0, 17);
            layoutControlItem_Orientacao.MinSize = new Size(50, 17);
            layoutControlItem_Orientacao.Name = "layoutControlItem_Orientacao";
            layoutControlItem_Orientacao.Size = new Size(1000, 17);
            layoutControlItem_Orientacao.SizeConstraintsType = SizeConstraintsType.Custom;
            layoutControlItem_Orientacao.TextSize = new Size(0, 0);
            layoutControlItem_Orientacao.TextVisible = false;
            // 
            // layoutControlItem_Itens
            // 
            layoutControlItem_Itens.Control = gridControl_Itens;
            layoutControlItem_Itens.Location = new Point(0, 17);
            layoutControlItem_Itens.Name = "layoutControlItem_Itens";
            layoutControlItem_Itens.Size = new Size(460, 383);
            layoutControlItem_Itens.TextSize = new Size(0, 0);
            layoutControlItem_Itens.TextVisible = false;
            // 
            // layoutControlItem_Requisicoes
            // 
            layoutControlItem_Requisicoes.Control = gridControl_Requisicoes;
            layoutControlItem_Requisicoes.Location = new Point(460, 17);
            layoutControlItem_Requisicoes.Name = "layoutControlItem_Requisicoes";
            layoutControlItem_Requisicoes.Size = new Size(540, 383);
            layoutControlItem_Requisicoes.TextSize = new Size(0, 0);
            layoutControlItem_Requisicoes.TextVisible = false;
            // 
            // uscEntrada_Documentos_Requisicoes
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(layoutControl1);
            Name = "uscEntrada_Documentos_Requisicoes";
            Size = new Size(1000, 400);
            ((ISupportInitialize)layoutControl1).EndInit();
            layoutControl1.ResumeLayout(false);
            ((ISupportInitialize)gridControl_Itens).EndInit();
            ((ISupportInitialize)gridView_Itens).EndInit();
            ((ISupportInitialize)gridControl_Requisicoes).EndInit();
            ((ISupportInitialize)gridView_Requisicoes).EndInit();
            ((ISupportInitialize)Root).EndInit();
            ((ISupportInitialize)layoutControlItem_Orientacao).EndInit();
            ((ISupportInitialize)layoutControlItem_Itens).EndInit();
            ((ISupportInitialize)layoutControlItem_Requisicoes).EndInit();
            ResumeLayout(false);
        }
    }
}
