using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using CALTARIX;
using BriveVan.Componentes.Extensoes;
using BriveVan.Objetos;

namespace BriveVan._Especifico.FenbeVo.Gerador
{
    /// <summary>
    /// Items step of frmZALTAZO_Gerador (written from its caller; it stands in no part): the raw
    /// material lines (Info_Produto.Itens) of the door. A line is added by choosing a raw material of
    /// FenbeVo_Gerador_Perfil_Grupo_MP (Info_Produto_Item.Crpgmp_ID prices and measures it); quantity,
    /// surcharge and discount can be changed in the grid. Carregar rebuilds the lines of a generated
    /// product from its bill of materials, as Util_FenbeVo._Registrar_MP saved them. DoProximo
    /// generates the product (Util_FenbeVo.Gerar_Produto) and returns it, or null when cancelled or
    /// failed.
    /// </summary>
    public class uscZALTAZO_Gerador_Itens : XtraUserControl
    {
        private Info_Produto myInfo_Produto;
        private BindingList<Info_Produto_Item> myItens;
        private clsProduto myProduto;

        private LookUpEdit lookUpEdit_MP;
        private SimpleButton simpleButton_Adicionar;
        private SimpleButton simpleButton_Remover;
        private GridControl gridControl_Itens;
        private GridView gridView_Itens;

        public bool Botao_Anterior_Visivel { get; set; } = true;
        public string Botao_Proximo_Caption { get; set; } = "Próximo";

        /// <summary>
        /// The grid edits Info_Produto.Itens itself.
        /// </summary>
        public Info_Produto Info_Produto
        {
            get { return myInfo_Produto; }
            set
            {
                myInfo_Produto = value;
                myItens = new BindingList<Info_Produto_Item>(myInfo_Produto.Itens);
                gridControl_Itens.DataSource = myItens;
            }
        }

        public uscZALTAZO_Gerador_Itens()
        {
            InitializeComponent();

            ExtGridView.CALTARIX_Ajustar_UI(gridView_Itens, new ExtGridView.GridView_Atributos()
            {
                Editavel = DefaultBoolean.True,
                Exibir_Auto_Filtro = DefaultBoolean.False,
                Exibir_Linhas_Zebradas = DefaultBoolean.True,
                Exibir_Rodape = DefaultBoolean.True,
                Exibir_Painel_Agrupamento = DefaultBoolean.False,
                Exibir_Painel_Busca = false
            });
            // Prices and units follow from the editable columns: the grid shows them again.
            gridView_Itens.CellValueChanged += (s, e) => gridView_Itens.RefreshData();

            simpleButton_Adicionar.Click += (s, e) => Adicionar();
            simpleButton_Remover.Click += (s, e) =>
            {
                if (gridView_Itens.GetFocusedRow() is Info_Produto_Item item)
                    myItens.Remove(item);
            };

            // The raw materials are read when the step is first shown, not when it is built.
            this.Load += (s, e) => Carregar_MP();
        }

        private void Carregar_MP()
        {
            Carregar_Lista(this, lookUpEdit_MP, "SELECT crpgmp_id, RTRIM(LTRIM(prod_bar__code)) AS prod_bar__code, prod_desc " +
                                                "FROM FenbeVo_Gerador_Perfil_Grupo_MP " +
                                                "INNER JOIN Product ON crpgmp_prod_fkey = prod_pkey " +
                                                "ORDER BY prod_bar__code", "prod_desc", "crpgmp_id");
        }

        /// <summary>
        /// Fills a step's lookup from the query; a failure is shown in place of the step.
        /// </summary>
        internal static void Carregar_Lista(Control parent, LookUpEdit lookUpEdit, string sSQL, string sDisplayMember, string sValueMember)
        {
            try
            {
                ConexaoSqlClient objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                DataSet dsLista = objConexao.Carregar_DataSet(sSQL);
                objConexao.Fechar();

                lookUpEdit.Properties.DataSource = dsLista.Tables[0];
                lookUpEdit.Properties.DisplayMember = sDisplayMember;
                lookUpEdit.Properties.ValueMember = sValueMember;
            }
            catch (Exception ex)
            {
                Util.Erros.Processar_Erro(ex, parent);
            }
        }

        /// <summary>
        /// A new line with the profile and sheet sizes: Info_Produto_Item computes from them when its
        /// Crpgmp_ID is set, so they are set first.
        /// </summary>
        private Info_Produto_Item Nova_Linha()
        {
            return new Info_Produto_Item()
            {
                Perfil_Nome = myInfo_Produto.Perfil_Nome,
                Comprimento_01 = myInfo_Produto.Chapa_1_Comprimento,
                Altura_01 = myInfo_Produto.Chapa_1_Altura,
                Comprimento_02 = myInfo_Produto.Chapa_2_Comprimento,
                Altura_02 = myInfo_Produto.Chapa_2_Altura
            };
        }

        private void Adicionar()
        {
            if (string.IsNullOrWhiteSpace(lookUpEdit_MP.EditValue?.ToString()))
                return;
            try
            {
                Info_Produto_Item item = Nova_Linha();
                item.Crpgmp_ID = lookUpEdit_MP.EditValue.ToString();
                myItens.Add(item);
            }
            catch (Exception ex)
            {
                Util.Erros.Processar_Erro(ex);
            }
        }

        /// <summary>
        /// Lines of a generated product, from its bill of materials (read on the product's
        /// connection): the raw material (Coringa_Texto_02), then the quantity, units, surcharge and
        /// discount that were saved with it, applied to the raw material's current prices.
        /// </summary>
        public void Carregar(clsProduto objProduto)
        {
            myProduto = objProduto;
            myItens.Clear();
            if (objProduto.Ficha_Tecnica == null)
                return;

            foreach (clsProduto_Ficha_Tecnica_Item objItem in objProduto.Ficha_Tecnica.Itens.OrderBy(i => i.Ordem))
            {
                Info_Produto_Item item = Nova_Linha();
                item.Crpgmp_ID = objItem.Coringa_Texto_02;
                item.Quantidade = objItem.Quantidade;
                // decimal.MinValue is a field saved empty: the value computed for the line stays.
                if (objItem.Coringa_Numero_01 != decimal.MinValue) item.UND = objItem.Coringa_Numero_01;
                if (objItem.Coringa_Numero_02 != decimal.MinValue) item.MTS = objItem.Coringa_Numero_02;
                if (objItem.Coringa_Numero_03 != decimal.MinValue) item.Acrescimo_Perc = objItem.Coringa_Numero_03;
                if (objItem.Coringa_Numero_04 != decimal.MinValue) item.Desconto_Perc = objItem.Coringa_Numero_04;
                myItens.Add(item);
            }
        }

        public clsProduto DoProximo()
        {
            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao("Confirma geração do produto?", this) == DialogResult.No)
                return null;

            ConexaoSqlClient objConexao = null;
            try
            {
                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

                // A loaded product is read again on this connection, so that its bill of materials
                // is rewritten inside Gerar_Produto's transaction.
                clsProduto objProduto = null;
                if (myProduto != null)
                {
                    objProduto = new clsProduto(Util.Sessao.Sessao_Atual, objConexao);
                    objProduto.Pkey = myProduto.Pkey;
                    objProduto.Carregar();
                }

                Util_FenbeVo.Gerar_Produto(objConexao, myInfo_Produto, ref objProduto);
                objConexao.Fechar();
                return objProduto;
            }
            catch (Exception ex)
            {
                if (objConexao != null)
                    objConexao.Fechar_e_Rollback();
                Util.Erros.Processar_Erro(ex);
                return null;
            }
        }

        private void InitializeComponent()
        {
            lookUpEdit_MP = new LookUpEdit() { Name = "lookUpEdit_MP", Dock = DockStyle.Fill };
            simpleButton_Adicionar = new SimpleButton() { Name = "simpleButton_Adicionar", Text = "Adicionar", Dock = DockStyle.Right, Width = 100 };
            simpleButton_Remover = new SimpleButton() { Name = "simpleButton_Remover", Text = "Remover", Dock = DockStyle.Right, Width = 100 };
            PanelControl panelControl_MP = new PanelControl() { Name = "panelControl_MP", Dock = DockStyle.Top, Height = 30 };
            gridControl_Itens = new GridControl() { Name = "gridControl_Itens", Dock = DockStyle.Fill };
            gridView_Itens = new GridView() { Name = "gridView_Itens" };
            SuspendLayout();

            panelControl_MP.Controls.Add(lookUpEdit_MP);
            panelControl_MP.Controls.Add(simpleButton_Adicionar);
            panelControl_MP.Controls.Add(simpleButton_Remover);

            string[,] colunas =
            {
                { nameof(Info_Produto_Item.Descricao), "Descrição" },
                { nameof(Info_Produto_Item.UN), "UN" },
                { nameof(Info_Produto_Item.Quantidade), "Qtde." },
                { nameof(Info_Produto_Item.UND), "UND" },
                { nameof(Info_Produto_Item.MTS), "MTS" },
                { nameof(Info_Produto_Item.Preco_Tabela), "Preço Tabela" },
                { nameof(Info_Produto_Item.Acrescimo_Perc), "% Acréscimo" },
                { nameof(Info_Produto_Item.Desconto_Perc), "% Desconto" },
                { nameof(Info_Produto_Item.Unitario), "Unitário" },
                { nameof(Info_Produto_Item.SubTotal), "SubTotal" },
                { nameof(Info_Produto_Item.Peso_Total), "Peso Total" },
            };
            for (int i = 0; i < colunas.GetLength(0); i++)
            {
                GridColumn coluna = new GridColumn() { FieldName = colunas[i, 0], Caption = colunas[i, 1], Visible = true, VisibleIndex = i };
                coluna.OptionsColumn.AllowEdit = colunas[i, 0] == nameof(Info_Produto_Item.Quantidade)
                                              || colunas[i, 0] == nameof(Info_Produto_Item.Acrescimo_Perc)
                                              || colunas[i, 0] == nameof(Info_Produto_Item.Desconto_Perc);
                gridView_Itens.Columns.Add(coluna);
            }
            gridView_Itens.GridControl = gridControl_Itens;
            gridControl_Itens.MainView = gridView_Itens;
            gridControl_Itens.ViewCollection.Add(gridView_Itens);

            Controls.Add(gridControl_Itens);
            Controls.Add(panelControl_MP);
            Name = "uscZALTAZO_Gerador_Itens";
            ResumeLayout(false);
        }
    }
}
