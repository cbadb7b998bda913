using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using BriveVan.Componentes.Extensoes;

namespace BriveVan.Compras.Manutencao_Requisicao_Compra
{

    /// <summary>
    /// Representa um controle de usuário para múltiplas requisições em um grid.
    /// </summary>
    /// <remarks>Esse controle é destinado a exibir e gerenciar uma lista de itens em um grid. Ele fornece
    /// métodos para adicionar itens, habilitar o modo de edição e carregar os dados no grid. Os itens que podem ser
    /// editados estão indicados dentro do código.</remarks>
    public class uscRequisicao_Compra_Multiplo_Grid : XtraUserControl
    {

        private DevExpress.XtraGrid.GridControl gridControl_Itens;
        private GridView gridView_Itens;
        private GridColumn gridColumn1;
        private GridColumn gridColumn2;
        private GridColumn gridColumn3;
        private GridColumn gridColumn4;
        private GridColumn gridColumn5;
        /// <summary>
        /// Bound to Prod_Pkey but never given Visible = true, so it stays hidden unless the user
        /// shows it through the column chooser.
        /// </summary>
        private GridColumn gridColumn6;

        /// <summary>
        /// Obtém a lista de itens associados a esta instância.
        /// </summary>
        public List<Item> Itens => myItens;

        /// <summary>
        /// Item
        /// </summary>
        public class Item
        {
            /// <summary>
            /// Código
            /// </summary>
            public string Codigo { get; set; } = string.Empty;

            /// <summary>
            /// Descrição
            /// </summary>
            public string Descricao { get; set; } = string.Empty;

            /// <summary>
            /// UN
            /// </summary>
            public string UN { get; set; } = string.Empty;

            /// <summary>
            /// Quantidade
            /// </summary>
            public decimal Quantidade { get; set; } = 0m;

            /// <summary>
            /// Entrega
            /// </summary>
            public DateTime Entrega { get; set; } = DateTime.MinValue;

            /// <summary>
            /// Produto Key
            /// </summary>
            public string Prod_Pkey { get; set; } = string.Empty;
            /// <summary>
            /// Vínculo Novo Selo Key
            /// </summary>
            public string Vinculo_Selo_Pkey { get; set; } = string.Empty;

            /// <summary>
            /// Vínculo Nova Seli Key
            /// </summary>
            public string Vinculo_Seli_Pkey { get; set; } = string.Empty;

            /// <summary>
            /// Vínculo Novo Lote Grupo ID
            /// </summary>
            public string Lote_Grupo { get; set; } = string.Empty;

            /// <summary>
            /// Construtor padrão da classe Item.
            /// </summary>
            /// <remarks>Esse construtor inicializa uma nova instância da classe Item sem configurar nenhum
            /// valor específico. Para criar um item com valores iniciais, use um construtor parametrizado ou
            /// inicialize as propriedades necessárias após criar a instância.</remarks>
            public Item()
            {

            }

        }

        /// <summary>
        /// Entrega defaults to DateTime.MinValue, which the dd/MM/yyyy column shows as 01/01/0001
        /// when no date is set.
        /// </summary>
        private List<Item> myItens = new List<Item>();

        private IContainer components = null;

        /// <summary>
        /// Construtor padrão do controle de usuário de requisição de compra múltiplo.
        /// Este método inicializa os componentes do controle e configura a interface do usuário para exibir as requisições de compra de forma apropriada.
        /// </summary>
        public uscRequisicao_Compra_Multiplo_Grid()
        {

            InitializeComponent();

            // Must run after InitializeComponent, because gridView_Itens is created there.
            Inicializar_Componentes();

        }

        /// <summary>
        /// Inicializa os componentes de extensão necessários para a configuração da interface do usuário, especificamente configurando as propriedades do GridView para exibir as requisições de compra de forma adequada e ajustar as colunas, linhas de separação, agrupamento, rodapé, etc, conforme necessário para a funcionalidade esperada do controle.
        /// </summary>
        private void Inicializar_Componentes()
        {

            // Editavel is false here, so the grid stays read-only until CALTARIX_Habilitar_Edicao
            // enables editing for the allowed fields.
            ExtGridView.GridView_Atributos extGridView_Atributos = new ExtGridView.GridView_Atributos
            {
                Editavel = DevExpress.Utils.DefaultBoolean.False,
                Quebrar_Linha_Header = DevExpress.Utils.DefaultBoolean.False,
                Quebrar_Linha_Row = false,
                Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Linhas_Horizontais = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Verticais = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Rodape = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Checkbox_Selecao = false,
                Exibir_Foco_Na_Selecao = true,
                Exibir_Painel_Busca = false
            };

            ExtGridView.CALTARIX_Ajustar_UI(gridView_Itens, extGridView_Atributos);



        }

        /// <summary>
        /// Adiciona um item específico ao conjunto de itens.
        /// </summary>
        /// <remarks>Esse método mantém os itens em contexto, permitindo que eles sejam processados
        /// posteriormente.</remarks>
        /// <param name="item">O item a ser adicionado.</param>
        public void CALTARIX_Adicionar(Item item)
        {

            // Only stores the item; nothing is shown until CALTARIX_Carregar runs. Duplicates and
            // null are not rejected, and a null item would fail when bound.
            myItens.Add(item);

        }

        /// <summary>
        /// Habilita a opção de edição no controle de grade.
        /// </summary>
        /// <remarks>Esse método permite que o usuário edite os campos Quantidade e Entrega
        /// no controle de grade.</remarks>
        public void CALTARIX_Habilitar_Edicao()
        {

            // The view starts read-only in Inicializar_Componentes; the lines below make it editable
            // and limit editing to the Quantidade and Entrega fields, which must match the Item
            // property names.
            gridView_Itens.OptionsBehavior.Editable = true;

            // These strings are column FieldNames and stop matching silently if the Item
            // properties are renamed.
            ExtGridView.CALTARIX_Definir_Campos_Editaveis(gridView_Itens, new string[] { "Quantidade", "Entrega" });

        }

        /// <summary>
        /// Esse método permite que o usuário carregue os itens em um controle de grade.
        /// </summary>
        public void CALTARIX_Carregar()
        {

            // The grid binds to this same list, not a copy, so items added later or edits made in
            // the grid act on the list that Itens returns. A plain List raises no change
            // notifications, so call this again after adding items to show them.
            gridControl_Itens.DataSource = myItens;
            // Needed when the same list is already the DataSource: assigning an unchanged
            // reference may not rebind, so this forces the grid to reread the rows.
            gridControl_Itens.RefreshDataSource();

        }

        /// <summary>
        /// Libera os recursos utilizados pelo controle.
        /// </summary>
        /// <param name="disposing">Indica se os recursos gerenciados devem ser liberados.</param>
        protected override void Dispose(bool disposing)
        {

            // components is never assigned in this class, so the grid is disposed as a child
            // control by base.Dispose, not here.
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);

        }

        private void InitializeComponent()
        {

            gridControl_Itens = new DevExpress.XtraGrid.GridControl();
            gridView_Itens = new GridView();
            gridColumn1 = new GridColumn();
            gridColumn2 = new GridColumn();
            gridColumn3 = new GridColumn();
            gridColumn4 = new GridColumn();
            gridColumn5 = new GridColumn();
            gridColumn6 = new GridColumn();
            ((ISupportInitialize)gridControl_Itens).BeginInit();
            ((ISupportInitialize)gridView_Itens).BeginInit();
            SuspendLayout();
            // 
            // gridControl_Itens
            // 
            gridControl_Itens.Dock = DockStyle.Fill;
            gridControl_Itens.Location = new Point(0, 0);
            gridControl_Itens.MainView = gridView_Itens;
            gridControl_Itens.Name = "gridControl_Itens";
            gridControl_Itens.Size = new Size(672, 401);
            gridControl_Itens.TabIndex = 0;
            gridControl_Itens.ViewCollection.AddRange(new BaseView[] { gridView_Itens });
            // 
            // gridView_Itens
            // 
            gridView_Itens.Columns.AddRange(new GridColumn[] { gridColumn1, gridColumn2, gridColumn3, gridColumn4, gridColumn5, gridColumn6 });
            gridView_Itens.GridControl = gridControl_Itens;
            gridView_Itens.Name = "gridView_Itens";
            // 
            // gridColumn1
            // 
            gridColumn1.Caption = "Código";
            gridColumn1.FieldName = "Codigo";
            gridColumn1.Name = "gridColumn1";
            gridColumn1.OptionsColumn.FixedWidth = true;
            gridColumn1.Visible = true;
            gridColumn1.VisibleIndex = 0;
            gridColumn1.Width = 130;
            // 
            // gridColumn2
            // 
            gridColumn2.Caption = "Descrição";
            gridColumn2.FieldName = "Descricao";
            gridColumn2.Name = "gridColumn2";
            gridColumn2.Visible = true;
            gridColumn2.VisibleIndex = 1;
            gridColumn2.Width = 287;
            // 
            // gridColumn3
            // 
            gridColumn3.AppearanceCell.Options.UseTextOptions = true;
            gridColumn3.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn3.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn3.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn3.Caption = "UN";
            gridColumn3.FieldName = "UN";
            gridColumn3.Name = "gridColumn3";
            gridColumn3.OptionsColumn.FixedWidth = true;
            gridColumn3.Visible = true;
            gridColumn3.VisibleIndex = 2;
            gridColumn3.Width = 50;
            // 
            // gridColumn4
            // 
            gridColumn4.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn4.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn4.Caption = "Quantidade";
            gridColumn4.DisplayFormat.FormatString = "{0:N2}";
            gridColumn4.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumn4.FieldName = "Quantidade";
            gridColumn4.Name = "gridColumn4";
            gridColumn4.OptionsColumn.FixedWidth = true;
            gridColumn4.Visible = true;
            gridColumn4.VisibleIndex = 3;
            gridColumn4.Width = 90;
            // 
            // gridColumn5
            // 
            gridColumn5.AppearanceCell.Options.UseTextOptions = true;
            gridColumn5.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn5.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn5.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn5.Caption = "Entrega";
            gridColumn5.DisplayFormat.FormatString = "dd/MM/yyyy";
            gridColumn5.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            gridColumn5.FieldName = "Entrega";
            gridColumn5.Name = "gridColumn5";
            gridColumn5.OptionsColumn.FixedWidth = true;
            gridColumn5.Visible = true;
            gridColumn5.VisibleIndex = 4;
            gridColumn5.Width = 90;
            // 
            // gridColumn6
            // 
            gridColumn6.Caption = "Prod_ID";
            gridColumn6.FieldName = "Prod_Pkey";
            gridColumn6.Name = "gridColumn6";
            // 
            // uscRequisicao_Compra_Multiplo_Grid
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(gridControl_Itens);
            Name = "uscRequisicao_Compra_Multiplo_Grid";
            Size = new Size(672, 401);
            ((ISupportInitialize)gridControl_Itens).EndInit();
            ((ISupportInitialize)gridView_Itens).EndInit();
            ResumeLayout(false);

        }


    }
}
