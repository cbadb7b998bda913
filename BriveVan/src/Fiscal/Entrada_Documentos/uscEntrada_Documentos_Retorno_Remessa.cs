/*
 * Lets the operator link each return item to an open shipment note of the same product, and hands
 * the links back for saving. Carregar keeps only notes with a pending balance, takes a suggested
 * note per item from Motor_Entrada_Documentos.Sugerir_Retorno_Remessa and binds one row per item
 * to the item grid. Focusing an item rebuilds the note grid with that product's notes and how much
 * of each is still free. Ligar and Desligar change only the focused item's link. Conferir and
 * Vinculos read the state in myItens and myRemessas, so before Carregar they see no items.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using BriveVan.Componentes; using BriveVan.Componentes.Extensoes;
using BriveVan.Negocios.Fiscal.Nota_Fiscal_Terceiros.Motor;

namespace BriveVan.Fiscal.Entrada_Documentos
{
    public class uscEntrada_Documentos_Retorno_Remessa : XtraUserControl
    {
        //  Janela interna que liga cada item de retorno a uma nota de remessa aberta.
        //  Sugere a remessa mais antiga com saldo; o operador pode trocar.
        //  Uso: Janela.Carregar(itens, remessas), Janela.Vinculos(), Janela.Conferir().

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraEditors.LabelControl labelControl_Instrucao;
        private DevExpress.XtraGrid.GridControl gridControl_Itens;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Itens;
        private DevExpress.XtraGrid.GridControl gridControl_Remessas;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Remessas;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Ligar;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Desligar;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Item_Codigo;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Item_Produto;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Item_Unidade;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Item_Quantidade;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Item_Nota_Remessa;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Item_Emissao_Remessa;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Remessa_Nota;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Remessa_Emissao;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Remessa_Quantidade;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Remessa_Pendente;
        /// <summary>
        /// Bound to the Disponivel value that Mostrar_Remessas computes for the focused item, so
        /// the same note can show different figures as focus moves between items.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Remessa_Disponivel;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Instrucao;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Itens;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Remessas;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Ligar;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Desligar;
        private DevExpress.XtraLayout.SplitterItem splitterItem_Grids;

        /// <summary>
        /// One row per return item, holding the item and its current note link. This list is also
        /// the item grid's data source, so the focused row is one of these objects and the
        /// reference comparisons in Mostrar_Remessas can find it.
        /// </summary>
        private List<Entrada_Documentos_Retorno_Item_Linha> myItens = new List<Entrada_Documentos_Retorno_Item_Linha>();
        /// <summary>
        /// After Carregar this holds only notes whose Pendente is above zero. Every link an item
        /// holds points to one of these objects, which is why Disponivel can match links by
        /// reference instead of by Remessa_ID.
        /// </summary>
        private List<Entrada_Documento_Remessa> myRemessas = new List<Entrada_Documento_Remessa>();

        public uscEntrada_Documentos_Retorno_Remessa()
        {
            InitializeComponent();
            // Must follow InitializeComponent, which creates the grids and buttons that these
            // settings and handlers attach to.
            Inicializar_Componentes();
        }

        /// <summary>
        /// Called once from the constructor; a second call would attach each handler again, so
        /// Ligar or Mostrar_Remessas would run twice per event.
        /// </summary>
        private void Inicializar_Componentes()
        {
            // Both grids are read-only; links change only through Ligar and Desligar.
            foreach (var item in new DevExpress.XtraGrid.Views.Grid.GridView[] { gridView_Itens, gridView_Remessas })
                item.CALTARIX_Ajustar_UI(new ExtGridView.GridView_Atributos()
                {
                    Editavel = DevExpress.Utils.DefaultBoolean.False,
                    Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.False,
                    Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.False,
                    Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.False
                });

            // Disponivel depends on the focused item, so the note grid is rebuilt on every focus
            // change.
            gridView_Itens.FocusedRowChanged += (s, e) => Mostrar_Remessas();
            // A double-click on a note does the same as pressing the Ligar button, as the
            // instruction text above the grids tells the operator.
            gridView_Remessas.DoubleClick += (s, e) => Ligar();
            simpleButton_Ligar.Click += (s, e) => Ligar();
            simpleButton_Desligar.Click += (s, e) => Desligar();
        }

        /// <summary>
        /// Itens de retorno + remessas abertas. Pre-vincula cada item a
        /// remessa mais antiga com saldo.
        /// </summary>
        public void Carregar(List<Entrada_Documento_Retorno_Item> listItens, List<Entrada_Documento_Remessa> listRemessas)
        {
            // A null list counts as empty, and notes with no pending balance are dropped, so only
            // open notes can be suggested, listed or linked.
            myRemessas = (listRemessas ?? new List<Entrada_Documento_Remessa>()).Where(r => r.Pendente > 0).ToList();

            //  Sugestao: remessa mais antiga com saldo (FIFO)
            var dicSugestao = Motor_Entrada_Documentos.Sugerir_Retorno_Remessa(listItens, myRemessas);

            // Each suggested Remessa_ID must belong to a note kept above, or First throws; items
            // with no suggestion start unlinked.
            myItens = (listItens ?? new List<Entrada_Documento_Retorno_Item>()).Select(i => new Entrada_Documentos_Retorno_Item_Linha()
            {
                Item = i,
                Remessa = dicSugestao.ContainsKey(i.Item_ID) ? myRemessas.First(r => r.Remessa_ID == dicSugestao[i.Item_ID]) : null
            }).ToList();

            // Mostrar_Remessas is called directly so the note grid is built for whatever row is
            // focused after binding, without relying on a focus change being raised.
            gridControl_Itens.DataSource = myItens;
            Mostrar_Remessas();
        }

        /// <summary>
        /// Null when the item grid has no focused row, for example after an empty item list is
        /// loaded; Mostrar_Remessas, Ligar and Desligar each check for it.
        /// </summary>
        private Entrada_Documentos_Retorno_Item_Linha Item_Focado => gridView_Itens.GetFocusedRow() as Entrada_Documentos_Retorno_Item_Linha;

        /// <summary>
        /// Grid de baixo: remessas do MESMO produto do item focado, com saldo.
        /// </summary>
        private void Mostrar_Remessas()
        {
            var objItem = Item_Focado;
            // With no focused item the note grid is cleared rather than left showing another
            // item's notes.
            if (objItem == null) { gridControl_Remessas.DataSource = new List<Entrada_Documentos_Remessa_Linha>(); return; }

            // Disponivel is the pending balance minus what other items already take from the same
            // note. The focused item is left out, so its own link never counts against it.
            // Example: Pendente 10, another item linked with 4, focused item of 5 already linked:
            // Disponivel 6.
            gridControl_Remessas.DataSource = myRemessas
                .Where(r => r.Produto_Pkey == objItem.Item.Produto_Pkey)
                .OrderBy(r => r.Emissao)
                .ThenBy(r => r.Remessa_ID)
                .Select(r => new Entrada_Documentos_Remessa_Linha()
                {
                    Remessa = r,
                    Disponivel = r.Pendente - myItens
                        .Where(i => !ReferenceEquals(i, objItem) && ReferenceEquals(i.Remessa, r))
                        .Sum(i => i.Quantidade)
                }).ToList();
        }

        private void Ligar()
        {
            var objItem = Item_Focado;
            var objRemessaLinha = gridView_Remessas.GetFocusedRow() as Entrada_Documentos_Remessa_Linha;
            if (objItem == null || objRemessaLinha == null) { Util.Mensagem.Exibir_Aviso("Escolha o item e a nota de remessa."); return; }

            // Equal quantity is accepted. Re-linking an item to its current note passes because
            // its own quantity is not subtracted.
            if (objRemessaLinha.Disponivel < objItem.Quantidade)
            {
                // Example: with Disponivel 6, an item of 7 ends here and keeps whatever link it
                // had, while an item of 5 goes on to be linked. Quantities are shown with four
                // decimals, as in the grids.
                Util.Mensagem.Exibir_Aviso(string.Format("A nota de remessa {0} tem {1:N4} disponível, menos que a quantidade do item ({2:N4}).",
                    objRemessaLinha.Nota, objRemessaLinha.Disponivel, objItem.Quantidade));
                return;
            }

            // The note object itself is stored, reached from myRemessas through the grid row, so
            // Vinculos later reads its Remessa_ID from the same object.
            objItem.Remessa = objRemessaLinha.Remessa;
            // The item grid must be refreshed to show the new note and date, and the note grid
            // rebuilt so Disponivel reflects the new link.
            gridView_Itens.RefreshData();
            Mostrar_Remessas();
        }

        private void Desligar()
        {
            var objItem = Item_Focado;
            // Unlike Ligar, no warning is shown when no item is focused.
            if (objItem == null) return;

            // Unlinking needs no balance check. The focused item's own link is never subtracted,
            // so its Disponivel figures stay as they were; the freed quantity appears only when
            // another item of the same product is focused. Until the item is linked again,
            // Conferir reports it and Vinculos leaves it out.
            objItem.Remessa = null;
            gridView_Itens.RefreshData();
            Mostrar_Remessas();
        }

        /// <summary>
        /// Todos os itens de retorno precisam estar ligados a uma remessa para lancar.
        /// </summary>
        public string Conferir()
        {
            // An empty string means the links are complete; with no items it is always empty.
            if (myItens.Any(i => i.Remessa == null))
                return "Um ou mais itens não foram ligados a uma nota de remessa.";

            return string.Empty;
        }

        /// <summary>
        /// Vinculos para gravar: Item_ID -> Remessa_ID.
        /// </summary>
        public Dictionary<int, int> Vinculos() => myItens
            .Where(i => i.Remessa != null)
            .ToDictionary(i => i.Item.Item_ID, i => i.Remessa.Remessa_ID);

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only on an explicit Dispose, not from a finalizer, and this
            // happens before the base control disposes itself.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Method for register events of the controls
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uscEntrada_Documentos_Retorno_Remessa));
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.labelControl_Instrucao = new DevExpress.XtraEditors.LabelControl();
            this.gridControl_Itens = new DevExpress.XtraGrid.GridControl();
            this.gridView_Itens = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn_Item_Codigo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Item_Produto = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Item_Unidade = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Item_Quantidade = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Item_Nota_Remessa = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Item_Emissao_Remessa = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridControl_Remessas = new DevExpress.XtraGrid.GridControl();
            this.gridView_Remessas = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn_Remessa_Nota = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Remessa_Emissao = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Remessa_Quantidade = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Remessa_Pendente = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Remessa_Disponivel = new DevExpress.XtraGrid.Columns.GridColumn();
            this.simpleButton_Ligar = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Desligar = new DevExpress.XtraEditors.SimpleButton();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_Instrucao = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Itens = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Remessas = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Ligar = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Desligar = new DevExpress.XtraLayout.LayoutControlItem();
            this.splitterItem_Grids = new DevExpress.XtraLayout.SplitterItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Itens)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Itens)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Remessas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Remessas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Instrucao)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Itens)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Remessas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Ligar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Desligar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitterItem_Grids)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.labelControl_Instrucao);
            this.layoutControl1.Controls.Add(this.gridControl_Itens);
            this.layoutControl1.Controls.Add(this.gridControl_Remessas);
            this.layoutControl1.Controls.Add(this.simpleButton_Ligar);
            this.layoutControl1.Controls.Add(this.simpleButton_Desligar);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new System.Drawing.Size(1000, 400);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // labelControl_Instrucao
            // 
            this.labelControl_Instrucao.Location = new System.Drawing.Point(2, 2);
            this.labelControl_Instrucao.Name = "labelControl_Instrucao";
            this.labelControl_Instrucao.Size = new System.Drawing.Size(996, 13);
            this.labelControl_Instrucao.StyleController = this.layoutControl1;
            this.labelControl_Instrucao.TabIndex = 0;
            this.labelControl_Instrucao.Text = "Cada item já vem ligado à remessa mais antiga com saldo. Para trocar, escolha o it" +
    "em e dê dois cliques na remessa.";
            // 
            // gridControl_Itens
            // 
            this.gridControl_Itens.Location = new System.Drawing.Point(2, 19);
            this.gridControl_Itens.MainView = this.gridView_Itens;
            this.gridControl_Itens.Name = "gridControl_Itens";
            this.gridControl_Itens.Size = new System.Drawing.Size(576, 379);
            this.gridControl_Itens.TabIndex = 1;
            this.gridControl_Itens.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Itens});
            // 
            // gridView_Itens
            // 
            this.gridView_Itens.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn_Item_Codigo,
            this.gridColumn_Item_Produto,
            this.gridColumn_Item_Unidade,
            this.gridColumn_Item_Quantidade,
            this.gridColumn_Item_Nota_Remessa,
            this.gridColumn_Item_Emissao_Remessa});
            this.gridView_Itens.GridControl = this.gridControl_Itens;
            this.gridView_Itens.Name = "gridView_Itens";
            // 
            // gridColumn_Item_Codigo
            // 
            this.gridColumn_Item_Codigo.Caption = "Código";
            this.gridColumn_Item_Codigo.FieldName = "Codigo";
            this.gridColumn_Item_Codigo.Name = "gridColumn_Item_Codigo";
            this.gridColumn_Item_Codigo.Visible = true;
            this.gridColumn_Item_Codigo.VisibleIndex = 0;
            this.gridColumn_Item_Codigo.Width = 90;
            // 
            // gridColumn_Item_Produto
            // 
            this.gridColumn_Item_Produto.Caption = "Produto";
            this.gridColumn_Item_Produto.FieldName = "Produto";
            this.gridColumn_Item_Produto.Name = "gridColumn_Item_Produto";
            this.gridColumn_Item_Produto.Visible = true;
            this.gridColumn_Item_Produto.VisibleIndex = 1;
            this.gridColumn_Item_Produto.Width = 200;
            // 
            // gridColumn_Item_Unidade
            // 
            this.gridColumn_Item_Unidade.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Item_Unidade.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Item_Unidade.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Item_Unidade.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Item_Unidade.Caption = "UN";
            this.gridColumn_Item_Unidade.FieldName = "Unidade";
            this.gridColumn_Item_Unidade.Name = "gridColumn_Item_Unidade";
            this.gridColumn_Item_Unidade.Visible = true;
            this.gridColumn_Item_Unidade.VisibleIndex = 2;
            this.gridColumn_Item_Unidade.Width = 35;
            // 
            // gridColumn_Item_Quantidade
            // 
            this.gridColumn_Item_Quantidade.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Item_Quantidade.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Item_Quantidade.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Item_Quantidade.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Item_Quantidade.Caption = "Quantidade";
            this.gridColumn_Item_Quantidade.DisplayFormat.FormatString = "n4";
            this.gridColumn_Item_Quantidade.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Item_Quantidade.FieldName = "Quantidade";
            this.gridColumn_Item_Quantidade.Name = "gridColumn_Item_Quantidade";
            this.gridColumn_Item_Quantidade.Visible = true;
            this.gridColumn_Item_Quantidade.VisibleIndex = 3;
            this.gridColumn_Item_Quantidade.Width = 80;
            // 
            // gridColumn_Item_Nota_Remessa
            // 
            this.gridColumn_Item_Nota_Remessa.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Item_Nota_Remessa.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Item_Nota_Remessa.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Item_Nota_Remessa.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Item_Nota_Remessa.Caption = "Nota de Remessa";
            this.gridColumn_Item_Nota_Remessa.FieldName = "Nota_Remessa";
            this.gridColumn_Item_Nota_Remessa.Name = "gridColumn_Item_Nota_Remessa";
            this.gridColumn_Item_Nota_Remessa.Visible = true;
            this.gridColumn_Item_Nota_Remessa.VisibleIndex = 4;
            this.gridColumn_Item_Nota_Remessa.Width = 110;
            // 
            // gridColumn_Item_Emissao_Remessa
            // 
            this.gridColumn_Item_Emissao_Remessa.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Item_Emissao_Remessa.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Item_Emissao_Remessa.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Item_Emissao_Remessa.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Item_Emissao_Remessa.Caption = "Emissão";
            this.gridColumn_Item_Emissao_Remessa.DisplayFormat.FormatString = "d";
            this.gridColumn_Item_Emissao_Remessa.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn_Item_Emissao_Remessa.FieldName = "Emissao_Remessa";
            this.gridColumn_Item_Emissao_Remessa.Name = "gridColumn_Item_Emissao_Remessa";
            this.gridColumn_Item_Emissao_Remessa.Visible = true;
            this.gridColumn_Item_Emissao_Remessa.VisibleIndex = 5;
            this.gridColumn_Item_Emissao_Remessa.Width = 70;
            // 
            // gridControl_Remessas
            // 
            this.gridControl_Remessas.Location = new System.Drawing.Point(592, 19);
            this.gridControl_Remessas.MainView = this.gridView_Remessas;
            this.gridControl_Remessas.Name = "gridControl_Remessas";
            this.gridControl_Remessas.Size = new System.Drawing.Size(406, 353);
            this.gridControl_Remessas.TabIndex = 2;
            this.gridControl_Remessas.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Remessas});
            // 
            // gridView_Remessas
            // 
            this.gridView_Remessas.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn_Remessa_Nota,
            this.gridColumn_Remessa_Emissao,
            this.gridColumn_Remessa_Quantidade,
            this.gridColumn_Remessa_Pendente,
            this.gridColumn_Remessa_Disponivel});
            this.gridView_Remessas.GridControl = this.gridControl_Remessas;
            this.gridView_Remessas.Name = "gridView_Remessas";
            // 
            // gridColumn_Remessa_Nota
            // 
            this.gridColumn_Remessa_Nota.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Remessa_Nota.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Remessa_Nota.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Remessa_Nota.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Remessa_Nota.Caption = "Nota de Remessa";
            this.gridColumn_Remessa_Nota.FieldName = "Nota";
            this.gridColumn_Remessa_Nota.Name = "gridColumn_Remessa_Nota";
            this.gridColumn_Remessa_Nota.Visible = true;
            this.gridColumn_Remessa_Nota.VisibleIndex = 0;
            this.gridColumn_Remessa_Nota.Width = 110;
            // 
            // gridColumn_Remessa_Emissao
            // 
            this.gridColumn_Remessa_Emissao.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Remessa_Emissao.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Remessa_Emissao.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Remessa_Emissao.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Remessa_Emissao.Caption = "Emissão";
            this.gridColumn_Remessa_Emissao.DisplayFormat.FormatString = "d";
            this.gridColumn_Remessa_Emissao.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn_Remessa_Emissao.FieldName = "Emissao";
            this.gridColumn_Remessa_Emissao.Name = "gridColumn_Remessa_Emissao";
            this.gridColumn_Remessa_Emissao.Visible = true;
            this.gridColumn_Remessa_Emissao.VisibleIndex = 1;
            this.gridColumn_Remessa_Emissao.Width = 70;
            // 
            // gridColumn_Remessa_Quantidade
            // 
            this.gridColumn_Remessa_Quantidade.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Remessa_Quantidade.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Remessa_Quantidade.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Remessa_Quantidade.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Remessa_Quantidade.Caption = "Remetido";
            this.gridColumn_Remessa_Quantidade.DisplayFormat.FormatString = "n4";
            this.gridColumn_Remessa_Quantidade.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Remessa_Quantidade.FieldName = "Quantidade";
            this.gridColumn_Remessa_Quantidade.Name = "gridColumn_Remessa_Quantidade";
            this.gridColumn_Remessa_Quantidade.Visible = true;
            this.gridColumn_Remessa_Quantidade.VisibleIndex = 2;
            this.gridColumn_Remessa_Quantidade.Width = 80;
            // 
            // gridColumn_Remessa_Pendente
            // 
            this.gridColumn_Remessa_Pendente.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Remessa_Pendente.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Remessa_Pendente.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Remessa_Pendente.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Remessa_Pendente.Caption = "Pendente";
            this.gridColumn_Remessa_Pendente.DisplayFormat.FormatString = "n4";
            this.gridColumn_Remessa_Pendente.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Remessa_Pendente.FieldName = "Pendente";
            this.gridColumn_Remessa_Pendente.Name = "gridColumn_Remessa_Pendente";
            this.gridColumn_Remessa_Pendente.Visible = true;
            this.gridColumn_Remessa_Pendente.VisibleIndex = 3;
            this.gridColumn_Remessa_Pendente.Width = 80;
            // 
            // gridColumn_Remessa_Disponivel
            // 
            this.gridColumn_Remessa_Disponivel.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Remessa_Disponivel.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Remessa_Disponivel.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Remessa_Disponivel.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Remessa_Disponivel.Caption = "Disponível";
            this.gridColumn_Remessa_Disponivel.DisplayFormat.FormatString = "n4";
            this.gridColumn_Remessa_Disponivel.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Remessa_Disponivel.FieldName = "Disponivel";
            this.gridColumn_Remessa_Disponivel.Name = "gridColumn_Remessa_Disponivel";
            this.gridColumn_Remessa_Disponivel.Visible = true;
            this.gridColumn_Remessa_Disponivel.VisibleIndex = 4;
            this.gridColumn_Remessa_Disponivel.Width = 80;
            // 
            // simpleButton_Ligar
            // 
            this.simpleButton_Ligar.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.simpleButton_Ligar.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Ligar.ImageOptions.SvgImage")));
            this.simpleButton_Ligar.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.simpleButton_Ligar.Location = new System.Drawing.Point(592, 376);
            this.simpleButton_Ligar.Name = "simpleButton_Ligar";
            this.simpleButton_Ligar.Size = new System.Drawing.Size(202, 22);
            this.simpleButton_Ligar.StyleController = this.layoutControl1;
            this.simpleButton_Ligar.TabIndex = 3;
            this.simpleButton_Ligar.Text = "&Ligar à Remessa";
            // 
            // simpleButton_Desligar
            // 
            this.simpleButton_Desligar.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.simpleButton_Desligar.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Desligar.ImageOptions.SvgImage")));
            this.simpleButton_Desligar.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.simpleButton_Desligar.Location = new System.Drawing.Point(798, 376);
            this.simpleButton_Desligar.Name = "simpleButton_Desligar";
            this.simpleButton_Desligar.Size = new System.Drawing.Size(200, 22);
            this.simpleButton_Desligar.StyleController = this.layoutControl1;
            this.simpleButton_Desligar.TabIndex = 4;
            this.simpleButton_Desligar.Text = "&Desligar";
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Instrucao,
            this.layoutControlItem_Itens,
            this.layoutControlItem_Remessas,
            this.layoutControlItem_Ligar,
            this.layoutControlItem_Desligar,
            this.splitterItem_Grids});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.Root.Size = new System.Drawing.Size(1000, 400);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem_Instrucao
            // 
            this.layoutControlItem_Instrucao.Control = this.labelControl_Instrucao;
            this.layoutControlItem_Instrucao.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Instrucao.MaxSize = new System.Drawing.Size(0, 17);
            this.layoutControlItem_Instrucao.MinSize = new System.Drawing.Size(50, 17);
            this.layoutControlItem_Instrucao.Name = "layoutControlItem_Instrucao";
            this.layoutControlItem_Instrucao.Size = new System.Drawing.Size(1000, 17);
            this.layoutControlItem_Instrucao.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Instrucao.TextVisible = false;
            // 
            // layoutControlItem_Itens
            // 
            this.layoutControlItem_Itens.Control = this.gridControl_Itens;
            this.layoutControlItem_Itens.Location = new System.Drawing.Point(0, 17);
            this.layoutControlItem_Itens.Name = "layoutControlItem_Itens";
            this.layoutControlItem_Itens.Size = new System.Drawing.Size(580, 383);
            this.layoutControlItem_Itens.TextVisible = false;
            // 
            // layoutControlItem_Remessas
            // 
            this.layoutControlItem_Remessas.Control = this.gridControl_Remessas;
            this.layoutControlItem_Remessas.Location = new System.Drawing.Point(590, 17);
            this.layoutControlItem_Remessas.Name = "layoutControlItem_Remessas";
            this.layoutControlItem_Remessas.Size = new System.Drawing.Size(410, 357);
            this.layoutControlItem_Remessas.TextVisible = false;
            // 
            // layoutControlItem_Ligar
            // 
            this.layoutControlItem_Ligar.Control = this.simpleButton_Ligar;
            this.layoutControlItem_Ligar.Location = new System.Drawing.Point(590, 374);
            this.layoutControlItem_Ligar.MaxSize = new System.Drawing.Size(0, 26);
            this.layoutControlItem_Ligar.MinSize = new System.Drawing.Size(50, 26);
            this.layoutControlItem_Ligar.Name = "layoutControlItem_Ligar";
            this.layoutControlItem_Ligar.Size = new System.Drawing.Size(206, 26);
            this.layoutControlItem_Ligar.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Ligar.TextVisible = false;
            // 
            // layoutControlItem_Desligar
            // 
            this.layoutControlItem_Desligar.Control = this.simpleButton_Desligar;
            this.layoutControlItem_Desligar.Location = new System.Drawing.Point(796, 374);
            this.layoutControlItem_Desligar.MaxSize = new System.Drawing.Size(0, 26);
            this.layoutControlItem_Desligar.MinSize = new System.Drawing.Size(50, 26);
            this.layoutControlItem_Desligar.Name = "layoutControlItem_Desligar";
            this.layoutControlItem_Desligar.Size = new System.Drawing.Size(204, 26);
            this.layoutControlItem_Desligar.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Desligar.TextVisible = false;
            // 
            // splitterItem_Grids
            // 
            this.splitterItem_Grids.Location = new System.Drawing.Point(580, 17);
            this.splitterItem_Grids.Name = "splitterItem_Grids";
            this.splitterItem_Grids.Size = new System.Drawing.Size(10, 383);
            // 
            // uscEntrada_Documentos_Retorno_Remessa
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Name = "uscEntrada_Documentos_Retorno_Remessa";
            this.Size = new System.Drawing.Size(1000, 400);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Itens)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Itens)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Remessas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Remessas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Instrucao)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Itens)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Remessas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Ligar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Desligar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitterItem_Grids)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
