/*
 * Shows order items, one row each, in a grid whose data is always supplied from outside: the
 * status check buttons and the options toolbar only raise CALTARIX_Atualizar_Grid, and the host
 * answers by calling Atualizar_Grid with an object whose Itens becomes the DataSource. The host
 * must call Carregar before use, which binds the options toolbar and loads saved layouts.
 * Criar_Ribbon stores the ribbon so that Gerenciar_Ribbon can refresh the print buttons from the
 * order keys of the selected rows after each focus, selection or filter change.
 * Filtro_Posicao_Saldo exposes the chosen status to the host.
 */
using System;
using System.Linq;
using System.Windows.Forms;

using CALTARIX.Extensions;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraBars.Ribbon;
using static CALTARIX.Winforms.Util;
using DevExpress.Data;

using static BriveVan.Componentes.Extensoes.ExtGridView;
using BriveVan.Componentes.Extensoes;
using DevExpress.XtraGrid.Views.Base;
using BriveVan.Negocios.Vendas;
using BriveVan.Componentes.Util;
using BriveVan.Negocios.Vendas.Pedidos;
using BriveVan.Componentes.CALTARIXCustomRPT;

namespace BriveVan.Vendas.Fluxo_Vendas
{
    [System.ComponentModel.ToolboxItem(false)]
    public partial class uscFluxo_Vendas_Pedido_Analitico : UserControl
    {
        /// <summary>
        /// The getter reports whether the grid's progress panel is active. Turning it on also
        /// disables the six status buttons, so no further refresh request can be raised while one
        /// is running. Turning it off enables them again.
        /// </summary>
        public bool CALTARIX_Trabalhando
        {
            get { return this.gridControl_Analitico.CALTARIX_Trabalhando_ProgressPanel(); }
            set
            {

                if (value)
                {
                    this.gridControl_Analitico.CALTARIX_Trabalho_Iniciar_ProgressPanel();
                }
                else
                {
                    this.gridControl_Analitico.CALTARIX_Trabalho_Descansar_ProgressPanel();
                }

                this.checkButton_Todos.Enabled = !(value);
                this.checkButton_Empenhados.Enabled = !(value);
                this.checkButton_Producao.Enabled = !(value);
                this.checkButton_Liberados.Enabled = !(value);
                this.checkButton_Cancelados.Enabled = !(value);
                this.checkButton_Faturados.Enabled = !(value);
            }
        }

        /// <summary>
        /// Each assignment clears the filter host and adds the new panel, so only one filter panel
        /// is ever shown. The getter returns null until something is assigned.
        /// </summary>
        public uscFluxo_Vendas_Pedido_Filtro CALTARIX_Painel_Filtros
        {
            get { return this.myUsc_Filtro; }
            set
            {
                this.myUsc_Filtro = value;
                this.xtraUserControl_Filtro.Controls.Clear();
                this.xtraUserControl_Filtro.Controls.Add(this.myUsc_Filtro);
            }
        }

        /// <summary>
        /// Raised only by Invocar_Atualizar_Grid. The handler is expected to reload data and pass
        /// it back through Atualizar_Grid. Every caller in this control sends an empty
        /// ID_Item_Selecionado, so the focused item is kept by Atualizar_Grid itself.
        /// </summary>
        public event EventHandler<CALTARIX_Atualizar_GridEventArgs> CALTARIX_Atualizar_Grid;

        public DevExpress.XtraGrid.Views.Grid.GridView GridView_Analitico
        {
            get { return this.gridView_Analitico; }
        }
        public string Filtro_Posicao_Saldo
        {
            get
            {
                if (this.checkButton_Todos.Checked)
                {
                    return "TODOS";
                }
                else if (this.checkButton_Empenhados.Checked)
                {
                    return "EMPENHADOS";
                }
                else if (this.checkButton_Producao.Checked)
                {
                    return "PRODUCAO";
                }
                else if (this.checkButton_Liberados.Checked)
                {
                    return "LIBERADOS";
                }
                else if (this.checkButton_Cancelados.Checked)
                {
                    return "CANCELADOS";
                }
                else if (this.checkButton_Faturados.Checked)
                {
                    return "FATURADOS";
                }
                return "TODOS";
            }
        }
        private Form myOwner;
        /// <summary>
        /// Passed together with the logged-in user to CALTARIX_Carregar_Layouts as the key for this
        /// grid's saved layouts.
        /// </summary>
        private const string myGrid_Layout_ID = "2704FEED-2890-44E1-8CE6-E6EF99935B5F";
        private RibbonControl myRibbonControl;
        /// <summary>
        /// Guards Inicializar_Componentes so that repeated calls to Carregar do not subscribe the
        /// layout and refresh handlers twice.
        /// </summary>
        private bool myCarregado = false;

        private readonly BriveVan.Componentes.CALTARIXCustomRPT.CALTARIXCustomRPT caltarixCustomRPT = new Componentes.CALTARIXCustomRPT.CALTARIXCustomRPT();
        private uscFluxo_Vendas_Pedido_Filtro myUsc_Filtro;
        private Manutencao_Pedido_Analitico myAnalitico;
        /// <summary>
        /// The owner form is stored before InitializeComponent runs. Each status button toggle asks
        /// the host for a refresh, and grid focus, selection and filter changes update the ribbon.
        /// </summary>
        public uscFluxo_Vendas_Pedido_Analitico(Form owner)
        {
            this.myOwner = owner;
            InitializeComponent();
            this.checkButton_Todos.CheckedChanged += delegate
            {
                this.Invocar_Atualizar_Grid();
            };
            this.checkButton_Empenhados.CheckedChanged += delegate
            {
                this.Invocar_Atualizar_Grid();
            };
            this.checkButton_Producao.CheckedChanged += delegate
            {
                this.Invocar_Atualizar_Grid();
            };
            this.checkButton_Liberados.CheckedChanged += delegate
            {
                this.Invocar_Atualizar_Grid();
            };
            this.checkButton_Cancelados.CheckedChanged += delegate
            {
                this.Invocar_Atualizar_Grid();
            };
            this.checkButton_Faturados.CheckedChanged += delegate
            {
                this.Invocar_Atualizar_Grid();
            };
            this.gridView_Analitico.FocusedRowChanged += delegate
            {
                this.Gerenciar_Ribbon();
            };
            this.gridView_Analitico.SelectionChanged += delegate
            {
                this.Gerenciar_Ribbon();
            };
            this.gridView_Analitico.ColumnFilterChanged += delegate
            {
                this.Gerenciar_Ribbon();
            };
            this.gridView_Analitico.RowCellStyle += delegate (object s, RowCellStyleEventArgs e)
            {
                // Reads the hidden sopo_color column as a Win32 color value. A null value converts
                // to 0, and any value of 0 or less keeps the default background.
                int sopo_color = Convert.ToInt32(this.gridView_Analitico.GetRowCellValue(e.RowHandle, "GridCol_sopo_color"));
                if (sopo_color > 0)
                {
                    e.Appearance.BackColor = System.Drawing.ColorTranslator.FromWin32(sopo_color);
                }
            };
        }
        /// <summary>
        /// Binds the options toolbar to this grid and chooses which of its buttons to show. It then
        /// registers the filter panel and loads the saved layouts. The toolbar's own refresh
        /// request goes through the same event as the status buttons.
        /// </summary>
        private void Inicializar_Componentes()
        {
            this.caltarixOpcoesGridView_Principal.CALTARIX_GridView_Controlado = this.gridView_Analitico;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Colunas = true;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Desmarcar = false;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Editar = false;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Expandir = true;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Exportar = true;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Imprimir = true;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Marcar = false;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Processar = false;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Recolher = true;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Setar_Painel_Filtro(this.xtraUserControl_Filtro);
            this.caltarixOpcoesGridView_Principal.CALTARIX_Carregar_Layouts(Guid.Parse(myGrid_Layout_ID), Util.Logon.Usuario_Logado);
            // A newly applied layout can hide the second salesperson column, so the visibility
            // rule is applied again after every layout, as well as once right away.
            this.caltarixOpcoesGridView_Principal.CALTARIX_Layout_Aplicado += delegate
            {
                this.Exibir_Vendedor_2();
            };
            this.Exibir_Vendedor_2();
            this.caltarixOpcoesGridView_Principal.CALTARIX_Atualizar_Grid += delegate
            {
                this.Invocar_Atualizar_Grid();
            };
            var atributos = new GridView_Atributos()
            {
                Editavel = DevExpress.Utils.DefaultBoolean.True,
                Quebrar_Linha_Header = DevExpress.Utils.DefaultBoolean.False,
                Quebrar_Linha_Row = false,
                Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Horizontais = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Verticais = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Rodape = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Checkbox_Selecao = true,
                Exibir_Foco_Na_Selecao = true,
                Exibir_Painel_Busca = true,
                Permitir_Filtrar_Coluna = true,
            };
            this.gridView_Analitico.CALTARIX_Ajustar_UI(atributos);
            this.Gerenciar_Ribbon();
        }
        /// <summary>
        /// Takes effect only when Restricao_Vendedor returns a non-empty value for orders. It never
        /// hides the column. If the column is already visible, its position is left alone.
        /// Otherwise the column is placed just after Vendedor 1: if Vendedor 1 has VisibleIndex 5,
        /// Vendedor 2 gets 6.
        /// </summary>
        private void Exibir_Vendedor_2()
        {
            if (Restricao_Vendedor.Fluxo_Vendedor_Forcado(BriveVan.Negocios.Vendas.Restricao_Vendedor.eDocumento.Pedido) == string.Empty)
            {
                return;
            }
            if (this.gridColumn_Vendedor_02.Visible)
            {
                return;
            }
            this.gridColumn_Vendedor_02.Visible = true;
            if (this.gridColumn_Vendedor_01.Visible)
            {
                this.gridColumn_Vendedor_02.VisibleIndex = this.gridColumn_Vendedor_01.VisibleIndex + 1;
            }
        }
        /// <summary>
        /// Safe to call more than once. Initialization happens only on the first call.
        /// </summary>
        public void Carregar()
        {
            if (!this.myCarregado)
            {
                this.Inicializar_Componentes();
            }
            this.myCarregado = true;
        }
        /// <summary>
        /// When no key is given, the Pkey_Item of the focused row is read before the DataSource is
        /// replaced, so the user's position survives the reload. After binding, the rows are
        /// scanned in order and the first row whose Pkey_Item matches takes focus. If no row
        /// matches, focus stays where the grid placed it.
        /// </summary>
        public void Atualizar_Grid(Manutencao_Pedido_Analitico objAnalitico, string sID_Item_Selecionado)
        {
            if (sID_Item_Selecionado.IsNullOrWhiteSpace())
            {
                if (this.gridView_Analitico.FocusedRowHandle >= 0)
                {
                    try
                    {
                        // A row without a Pkey_Item value makes ToString throw. The catch then
                        // falls back to no key, and no refocus is done.
                        sID_Item_Selecionado = this.gridView_Analitico.GetFocusedRowCellValue("GridCol_Pkey_Item").ToString();
                    }
                    catch
                    {
                        sID_Item_Selecionado = string.Empty;
                    }
                }
            }
            this.myAnalitico = objAnalitico;
            this.gridControl_Analitico.DataSource = this.myAnalitico.Itens;
            if (!sID_Item_Selecionado.IsNullOrWhiteSpace())
            {
                for (int i = 0; i < this.gridView_Analitico.RowCount; i++)
                {
                    if (this.gridView_Analitico.GetRowCellValue(i, "GridCol_Pkey_Item").ToString() == sID_Item_Selecionado)
                    {
                        this.gridView_Analitico.FocusedRowHandle = i;
                        break;
                    }
                }
            }
            this.Gerenciar_Ribbon();
        }
        /// <summary>
        /// Wraps the optional key in the event args and does nothing when no handler is attached.
        /// </summary>
        private void Invocar_Atualizar_Grid(string chave = "")
        {
            CALTARIX_Atualizar_GridEventArgs e = new CALTARIX_Atualizar_GridEventArgs();
            e.ID_Item_Selecionado = chave;
            this.CALTARIX_Atualizar_Grid?.Invoke(this, e);
        }
        /// <summary>
        /// Does nothing until Criar_Ribbon has stored a ribbon. It passes the distinct order keys
        /// of the selected rows to the report helper, so several items of one order count as a
        /// single order. Any exception is swallowed, so grid events never fail because of a ribbon
        /// update.
        /// </summary>
        private void Gerenciar_Ribbon()
        {
            try
            {
                if (this.myRibbonControl == null)
                {
                    return;
                }
                this.myRibbonControl.Enabled = true;
                this.caltarixCustomRPT.Gerenciar_Ribbon(this.gridView_Analitico.CALTARIX_Pegar_Chaves("GridCol_Pkey_Pedido", false).Distinct().ToList());
            }
            catch
            {
            }
        }
        /// <summary>
        /// Builds an "Impressões" group and a "Fechar" group on the given page, then updates the
        /// buttons for the current selection.
        /// </summary>
        public void Criar_Ribbon(RibbonPage objRibbonPage)
        {
            this.myRibbonControl = objRibbonPage.Ribbon;
            DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup_Impressao = objRibbonPage.CALTARIX_Criar_Grupo("Impressões", "ribbonPageGroup_Impressao");
            ribbonPageGroup_Impressao.Tag = "##";
            // The report buttons are registered under the full type name of
            // uscFluxo_Vendas_Pedido_Sintetico, not under this control's name.
            this.caltarixCustomRPT.Criar_Botoes(ribbonPageGroup_Impressao, typeof(uscFluxo_Vendas_Pedido_Sintetico).FullName, "");
            // Single-key printing uses the order key of the focused row. It prints nothing when
            // the focus is not on a data row, for example on a group row or when the grid is
            // empty.
            caltarixCustomRPT.CALTARIX_Imprimir_Modo_SingleKey += delegate (object s, CALTARIXCustomRPT.CALTARIXImprimirEventArgs e)
            {
                if (this.gridView_Analitico.FocusedRowHandle < 0)
                {
                    return;
                }
                Util_Venda_Impressao.Imprimir_Pedido(e, this.gridView_Analitico.GetFocusedRowCellValue("GridCol_Pkey_Pedido").ToString());
            };
            DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup_Fechar = CALTARIX.Winforms.Util.Funcoes_RibbonControl.Criar_Grupo(objRibbonPage, "Fechar","ribbonPageGroup_Fechar");
            ribbonPageGroup_Fechar.Tag = "##";
            // Closes the whole hosting form, not just this control.
            ribbonPageGroup_Fechar.CALTARIX_Criar_Botao_Fechar().ItemClick += delegate
            {
                this.ParentForm.Close();
            };
            this.Gerenciar_Ribbon();
        }

    }
}
