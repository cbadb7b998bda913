/*
 * Shows an order's disassembled product and quantity, lists the items the disassembly yields in a
 * read-only grid, and posts the disassembly when the user confirms. The caller sets
 * Ordem_Producao, calls Carregar to fill the header boxes and the grid from a stored procedure,
 * and then shows the form. The confirm button runs Salvar, which asks for confirmation and calls
 * the order's Desmontagem_Processar_Desmontagem. The form closes with DialogResult.OK only when
 * that call returns no exception.
 */
#region Usings

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;
using DevExpress.Utils;

using BriveVan.Componentes.Extensoes;
using BriveVan.Negocios.Producao.OP;
using BriveVan.Objetos.Complexos;
using BriveVan.Producao;
using CALTARIX;
#endregion

namespace BriveVan.Producao.Manutencao_OP.Ordem_Desmontagem
{
	public class frmOP_Desmontagem_Processar : XtraForm
    {
        #region Atributos

        /// <summary>
        /// Both Carregar and Salvar read this without a null check. Its header supplies the product
        /// text, the displayed quantity and the key passed to the stored procedure.
        /// </summary>
        public BriveVan.Negocios.Producao.OP.Ordem_Producao Ordem_Producao { get; set; }
        private LayoutControl layoutControl_Principal;
        private LayoutControlGroup Root;
        private GridControl gridControl_Itens;
        private GridView gridView_Itens;
        private LayoutControlItem layoutControlItem1;
        private TextEdit textEdit_Quantidade;
        private TextEdit textEdit_Produto;
        private LayoutControlGroup layoutControlGroup1;
        private LayoutControlGroup layoutControlGroup2;
        private LayoutControlItem layoutControlItem2;
        private LayoutControlItem layoutControlItem3;
        private GridColumn gridColumn1;
        private GridColumn gridColumn2;
        private GridColumn gridColumn3;
        private GridColumn gridColumn4;
        private GridColumn gridColumn5;
        /// <summary>
        /// Its footer sums the Custo_Total field with four decimals; for example, rows of 1.5 and
        /// 2.25 show 3.7500. The footer is visible only because Inicializar_Componentes sets
        /// Exibir_Rodape to True.
        /// </summary>
        private GridColumn gridColumn_CustoTotal;
        /// <summary>
        /// Bound to prod_pkey but never made visible, so the key stays in the grid's data without a
        /// displayed column.
        /// </summary>
        private GridColumn gridColumn7;
        private IContainer components = null;
        #endregion

        #region Construtor / Finalizador

        /// <summary>
        /// InitializeComponent must run first, since Inicializar_Componentes configures
        /// gridView_Itens and that view only exists after InitializeComponent creates it.
        /// </summary>
        public frmOP_Desmontagem_Processar()
        {
            InitializeComponent();
            Inicializar_Componentes();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Métodos

		private void Inicializar_Componentes()
        {
            // Binds the form's confirm button to Salvar, so every post goes through the
            // confirmation in that method.
            ExtXtraForm.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(this, ExtXtraForm.eTP_Conf.Ok, Salvar);

            // The grid is set as not editable, with no auto filter, group panel, search panel or
            // selection checkboxes. The footer is turned on so the cost total shows below the
            // rows.
            ExtGridView.GridView_Atributos Atributos = new ExtGridView.GridView_Atributos()
            {
                Editavel = DevExpress.Utils.DefaultBoolean.False,
                Quebrar_Linha_Header = DevExpress.Utils.DefaultBoolean.True,
                Quebrar_Linha_Row = false,
                Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Horizontais = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Linhas_Verticais = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Rodape = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Checkbox_Selecao = false,
                Exibir_Foco_Na_Selecao = true,
                Exibir_Painel_Busca = false,
            };
            ExtGridView.CALTARIX_Ajustar_UI(gridView_Itens, Atributos);
        }

        /// <summary>
        /// Ordem_Producao must be set before this is called, or the property chain throws a
        /// NullReferenceException.
        /// </summary>
        public void Carregar()
        {
            textEdit_Produto.Text = Ordem_Producao.Cabecalho.Ordem_Producao.Produto.Codigo + " - " + Ordem_Producao.Cabecalho.Ordem_Producao.Produto.Descricao;
            // The order stores a disassembly quantity as negative, so it is negated for display;
            // for example -3 shows as "3.00".
            textEdit_Quantidade.Text = (Ordem_Producao.Cabecalho.Ordem_Producao.Quantidade * -1).ToString("N2");

            ConexaoSqlClient Conexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
            Stored_Procedure SP = new Stored_Procedure("sp_frmOP_Desmontagem_Processar_Carregar");
            // Guid.Parse throws if Pkey is not a valid GUID, so the order must already be saved
            // before Carregar is called.
            SP.Adicionar_Parametro("@poit_pror_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(Ordem_Producao.Cabecalho.Ordem_Producao.Pkey));
            // Fechar runs right after the procedure loads and before its result is read from
            // SP.Retorno_DataSet, so the grid is bound to data that is already in memory.
            Conexao.Carregar_Stored_Procedure(SP);
            Conexao.Fechar();
            // The grid binds to the first result table; its column names must match the FieldName
            // values set on the grid columns.
            gridControl_Itens.DataSource = SP.Retorno_DataSet.Tables[0];
        }

        private void Salvar()
        {
            // Any answer other than No, including closing the dialog, goes on to post the
            // disassembly.
            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao("Confirma processo de desmontagem?") == DialogResult.No) return;

            // Each branch below calls Descansar, so the busy state started here always ends,
            // whether the posting fails or succeeds.
            Util.Trabalho.Iniciar();
            // The Kardex outputs are not used here; only the returned exception decides whether
            // the form closes.
            Exception erro = Ordem_Producao.Desmontagem_Processar_Desmontagem(out clsKardex PRKardex, out List<clsKardex> POKardexs);

            if (erro != null)
            {
                // The busy indicator is stopped before the error is shown so that the message box
                // is not hidden behind it.
                Util.Trabalho.Descansar();
                Util.Erros.Processar_Erro(erro);
            }
            else
            {
                Util.Trabalho.Descansar();
                // Setting DialogResult to OK tells the caller that the disassembly was posted; on
                // error the form stays open.
                DialogResult = DialogResult.OK;
                Close();
            }
        }
        #endregion

        #region Designer

        /// <summary>
        /// Root stacks two groups with zero padding. The top group holds the product box and a
        /// quantity item fixed at 154 by 24 pixels. The lower group holds the grid and takes the
        /// remaining height, so resizing the form grows the grid and leaves the header row
        /// unchanged.
        /// </summary>
        private void InitializeComponent()
        {
            layoutControl_Principal = new LayoutControl();
            Root = new LayoutControlGroup();
            gridControl_Itens = new GridControl();
            gridView_Itens = new GridView();
            layoutControlItem1 = new LayoutControlItem();
            layoutControlGroup1 = new LayoutControlGroup();
            textEdit_Produto = new TextEdit();
            layoutControlItem2 = new LayoutControlItem();
            layoutControlGroup2 = new LayoutControlGroup();
            textEdit_Quantidade = new TextEdit();
            layoutControlItem3 = new LayoutControlItem();
            gridColumn1 = new GridColumn();
            gridColumn2 = new GridColumn();
            gridColumn3 = new GridColumn();
            gridColumn4 = new GridColumn();
            gridColumn5 = new GridColumn();
            gridColumn_CustoTotal = new GridColumn();
            gridColumn7 = new GridColumn();
            ((ISupportInitialize)layoutControl_Principal).BeginInit();
            layoutControl_Principal.SuspendLayout();
            ((ISupportInitialize)Root).BeginInit();
            ((ISupportInitialize)gridControl_Itens).BeginInit();
            ((ISupportInitialize)gridView_Itens).BeginInit();
            ((ISupportInitialize)layoutControlItem1).BeginInit();
            ((ISupportInitialize)layoutControlGroup1).BeginInit();
            ((ISupportInitialize)textEdit_Produto.Properties).BeginInit();
            ((ISupportInitialize)layoutControlItem2).BeginInit();
            ((ISupportInitialize)layoutControlGroup2).BeginInit();
            ((ISupportInitialize)textEdit_Quantidade.Properties).BeginInit();
            ((ISupportInitialize)layoutControlItem3).BeginInit();
            SuspendLayout();
            // 
            // layoutControl_Principal
            // 
            layoutControl_Principal.Controls.Add(textEdit_Quantidade);
            layoutControl_Principal.Controls.Add(textEdit_Produto);
            layoutControl_Principal.Controls.Add(gridControl_Itens);
            layoutControl_Principal.Dock = DockStyle.Fill;
            layoutControl_Principal.Location = new Point(0, 0);
            layoutControl_Principal.Name = "layoutControl_Principal";
            layoutControl_Principal.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new Rectangle(1397, 252, 650, 400);
            layoutControl_Principal.Root = Root;
            layoutControl_Principal.Size = new Size(790, 532);
            layoutControl_Principal.TabIndex = 0;
            layoutControl_Principal.Text = "layoutControl1";
            // 
            // Root
            // 
            Root.EnableIndentsWithoutBorders = DefaultBoolean.True;
            Root.GroupBordersVisible = false;
            Root.Items.AddRange(new BaseLayoutItem[] { layoutControlGroup1, layoutControlGroup2 });
            Root.Name = "Root";
            Root.Size = new Size(790, 532);
            Root.TextVisible = false;
            // 
            // gridControl_Itens
            // 
            gridControl_Itens.Location = new Point(15, 87);
            gridControl_Itens.MainView = gridView_Itens;
            gridControl_Itens.Name = "gridControl_Itens";
            gridControl_Itens.Size = new Size(760, 430);
            gridControl_Itens.TabIndex = 4;
            gridControl_Itens.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gridView_Itens });
            // 
            // gridView_Itens
            // 
            gridView_Itens.Columns.AddRange(new GridColumn[] { gridColumn1, gridColumn2, gridColumn3, gridColumn4, gridColumn5, gridColumn_CustoTotal, gridColumn7 });
            gridView_Itens.GridControl = gridControl_Itens;
            gridView_Itens.Name = "gridView_Itens";
            // 
            // layoutControlItem1
            // 
            layoutControlItem1.Control = gridControl_Itens;
            layoutControlItem1.Location = new Point(0, 0);
            layoutControlItem1.Name = "layoutControlItem1";
            layoutControlItem1.Size = new Size(764, 434);
            layoutControlItem1.TextSize = new Size(0, 0);
            layoutControlItem1.TextVisible = false;
            // 
            // layoutControlGroup1
            // 
            layoutControlGroup1.Items.AddRange(new BaseLayoutItem[] { layoutControlItem1 });
            layoutControlGroup1.Location = new Point(0, 51);
            layoutControlGroup1.Name = "layoutControlGroup1";
            layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            layoutControlGroup1.Size = new Size(770, 461);
            layoutControlGroup1.Text = "Itens Resultantes - Entrada";
            // 
            // textEdit_Produto
            // 
            textEdit_Produto.Location = new Point(15, 36);
            textEdit_Produto.Name = "textEdit_Produto";
            textEdit_Produto.Properties.ReadOnly = true;
            textEdit_Produto.Size = new Size(606, 20);
            textEdit_Produto.StyleController = layoutControl_Principal;
            textEdit_Produto.TabIndex = 5;
            // 
            // layoutControlItem2
            // 
            layoutControlItem2.Control = textEdit_Produto;
            layoutControlItem2.Location = new Point(0, 0);
            layoutControlItem2.Name = "layoutControlItem2";
            layoutControlItem2.Size = new Size(610, 24);
            layoutControlItem2.TextSize = new Size(0, 0);
            layoutControlItem2.TextVisible = false;
            // 
            // layoutControlGroup2
            // 
            layoutControlGroup2.Items.AddRange(new BaseLayoutItem[] { layoutControlItem2, layoutControlItem3 });
            layoutControlGroup2.Location = new Point(0, 0);
            layoutControlGroup2.Name = "layoutControlGroup2";
            layoutControlGroup2.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            layoutControlGroup2.Size = new Size(770, 51);
            layoutControlGroup2.Text = "Item Desmontado - Saída";
            // 
            // textEdit_Quantidade
            // 
            textEdit_Quantidade.Location = new Point(690, 36);
            textEdit_Quantidade.Name = "textEdit_Quantidade";
            textEdit_Quantidade.Properties.Appearance.Options.UseTextOptions = true;
            textEdit_Quantidade.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
            textEdit_Quantidade.Properties.ReadOnly = true;
            textEdit_Quantidade.Size = new Size(85, 20);
            textEdit_Quantidade.StyleController = layoutControl_Principal;
            textEdit_Quantidade.TabIndex = 6;
            // 
            // layoutControlItem3
            // 
            layoutControlItem3.Control = textEdit_Quantidade;
            layoutControlItem3.Location = new Point(610, 0);
            layoutControlItem3.MaxSize = new Size(154, 24);
            layoutControlItem3.MinSize = new Size(154, 24);
            layoutControlItem3.Name = "layoutControlItem3";
            layoutControlItem3.Size = new Size(154, 24);
            layoutControlItem3.SizeConstraintsType = SizeConstraintsType.Custom;
            layoutControlItem3.Text = "Quantidade:";
            layoutControlItem3.TextAlignMode = TextAlignModeItem.AutoSize;
            layoutControlItem3.TextSize = new Size(60, 13);
            layoutControlItem3.TextToControlDistance = 5;
            // 
            // gridColumn1
            // 
            gridColumn1.Caption = "Código";
            gridColumn1.FieldName = "prod_bar__code";
            gridColumn1.Name = "gridColumn1";
            gridColumn1.OptionsColumn.FixedWidth = true;
            gridColumn1.Visible = true;
            gridColumn1.VisibleIndex = 0;
            gridColumn1.Width = 100;
            // 
            // gridColumn2
            // 
            gridColumn2.Caption = "Descrição";
            gridColumn2.FieldName = "prod_desc";
            gridColumn2.Name = "gridColumn2";
            gridColumn2.Visible = true;
            gridColumn2.VisibleIndex = 1;
            gridColumn2.Width = 295;
            // 
            // gridColumn3
            // 
            gridColumn3.AppearanceCell.Options.UseTextOptions = true;
            gridColumn3.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Center;
            gridColumn3.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn3.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            gridColumn3.Caption = "UN";
            gridColumn3.FieldName = "prod_unit";
            gridColumn3.Name = "gridColumn3";
            gridColumn3.OptionsColumn.FixedWidth = true;
            gridColumn3.Visible = true;
            gridColumn3.VisibleIndex = 2;
            gridColumn3.Width = 55;
            // 
            // gridColumn4
            // 
            gridColumn4.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn4.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Far;
            gridColumn4.Caption = "Quantidade";
            gridColumn4.FieldName = "Qtde_Requisitada";
            gridColumn4.Name = "gridColumn4";
            gridColumn4.OptionsColumn.FixedWidth = true;
            gridColumn4.Visible = true;
            gridColumn4.VisibleIndex = 3;
            gridColumn4.Width = 90;
            // 
            // gridColumn5
            // 
            gridColumn5.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn5.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Far;
            gridColumn5.Caption = "Custo Unitário";
            gridColumn5.DisplayFormat.FormatString = "{0:C4}";
            gridColumn5.DisplayFormat.FormatType = FormatType.Numeric;
            gridColumn5.FieldName = "poit_custo_unitario";
            gridColumn5.Name = "gridColumn5";
            gridColumn5.OptionsColumn.FixedWidth = true;
            gridColumn5.Visible = true;
            gridColumn5.VisibleIndex = 4;
            gridColumn5.Width = 90;
            // 
            // gridColumn_CustoTotal
            // 
            gridColumn_CustoTotal.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn_CustoTotal.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Far;
            gridColumn_CustoTotal.Caption = "Custo Total";
            gridColumn_CustoTotal.DisplayFormat.FormatString = "{0:C4}";
            gridColumn_CustoTotal.DisplayFormat.FormatType = FormatType.Numeric;
            gridColumn_CustoTotal.FieldName = "Custo_Total";
            gridColumn_CustoTotal.Name = "gridColumn_CustoTotal";
            gridColumn_CustoTotal.OptionsColumn.FixedWidth = true;
            gridColumn_CustoTotal.Summary.AddRange(new GridSummaryItem[] { new GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Custo_Total", "{0:N4}") });
            gridColumn_CustoTotal.Visible = true;
            gridColumn_CustoTotal.VisibleIndex = 5;
            gridColumn_CustoTotal.Width = 105;
            // 
            // gridColumn7
            // 
            gridColumn7.Caption = "ID";
            gridColumn7.FieldName = "prod_pkey";
            gridColumn7.Name = "gridColumn7";
            // 
            // frmOP_Desmontagem_Processar
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(790, 532);
            Controls.Add(layoutControl_Principal);
            Name = "frmOP_Desmontagem_Processar";
            Text = "Processar Desmontagem";
            ((ISupportInitialize)layoutControl_Principal).EndInit();
            layoutControl_Principal.ResumeLayout(false);
            ((ISupportInitialize)Root).EndInit();
            ((ISupportInitialize)gridControl_Itens).EndInit();
            ((ISupportInitialize)gridView_Itens).EndInit();
            ((ISupportInitialize)layoutControlItem1).EndInit();
            ((ISupportInitialize)layoutControlGroup1).EndInit();
            ((ISupportInitialize)textEdit_Produto.Properties).EndInit();
            ((ISupportInitialize)layoutControlItem2).EndInit();
            ((ISupportInitialize)layoutControlGroup2).EndInit();
            ((ISupportInitialize)textEdit_Quantidade.Properties).EndInit();
            ((ISupportInitialize)layoutControlItem3).EndInit();
            ResumeLayout(false);
        }
        #endregion
    }
}
