// Written from its caller (uscOP_Desmontagem_Itens, "por item / custo médio"): the dialog that lists the components
// to come out of a disassembly order (Negocios Ordem_Producao.Pegar_Itens_a_Desmontar), lets the unit or required
// quantities be changed and, on OK, writes them as the order's components with the chosen cost type
// (Desmontagem_Importar_Itens_por_Listagem); no part holds it.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using BriveVan.Componentes.Extensoes;
using OP = BriveVan.Negocios.Producao.OP;

namespace BriveVan.Producao.Manutencao_OP.Ordem_Desmontagem
{
    public class frmOP_Desmontagem_Por_Itens : XtraForm
    {
        private readonly GridControl gridControl_Itens = new GridControl { Dock = DockStyle.Fill };
        private readonly GridView gridView_Itens = new GridView();
        private List<OP.Ordem_Producao.ItensDesmontados> myItens = new List<OP.Ordem_Producao.ItensDesmontados>();

        public OP.Ordem_Producao.eDesmontagem_Tipo_Custo Tipo_Custo { get; set; } = OP.Ordem_Producao.eDesmontagem_Tipo_Custo.Custo_Medio;
        public OP.Ordem_Producao Ordem_Producao { get; set; }

        public frmOP_Desmontagem_Por_Itens()
        {
            Text = "Desmontagem por Itens";
            Width = 760;
            Height = 460;
            StartPosition = FormStartPosition.CenterParent;
            gridControl_Itens.MainView = gridView_Itens;
            gridControl_Itens.ViewCollection.Add(gridView_Itens);
            gridView_Itens.GridControl = gridControl_Itens;
            gridView_Itens.OptionsView.ShowGroupPanel = false;
            int i = 0;
            foreach (var (sTitulo, sCampo, bEditavel) in new (string, string, bool)[]
            {
                ("Código", "GridGol_Codigo", false), ("Descrição", "GridGol_Descricao", false), ("UN", "GridGol_UN", false),
                ("Qtde unitária", "GridGol_MP_Qtde_Unitaria", true), ("Qtde requerida", "GridGol_MP_Qtde_Requerida", true)
            })
                gridView_Itens.Columns.Add(new GridColumn { Caption = sTitulo, FieldName = sCampo, Visible = true, VisibleIndex = i++, OptionsColumn = { AllowEdit = bEditavel } });
            Controls.Add(gridControl_Itens);

            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(ExtXtraForm.eTP_Conf.Processar, Confirmar, false);
        }

        public void Carregar()
        {
            Exception objErro = Ordem_Producao.Pegar_Itens_a_Desmontar(out myItens);
            if (objErro != null) Util.Erros.Processar_Erro(objErro);
            gridControl_Itens.DataSource = myItens;
        }

        /// <summary>At least one item must have a required quantity; the order's components are then replaced.</summary>
        private void Confirmar()
        {
            gridView_Itens.CloseEditor();
            gridView_Itens.UpdateCurrentRow();
            if (!myItens.Any(i => i.GridGol_MP_Qtde_Requerida > 0m))
            {
                Util.Mensagem.Exibir_Aviso("Nenhum item com quantidade a desmontar.");
                return;
            }
            Util.Trabalho.Iniciar(true);
            Exception objErro = Ordem_Producao.Desmontagem_Importar_Itens_por_Listagem(myItens, Tipo_Custo);
            Util.Trabalho.Descansar();
            if (objErro != null)
            {
                Util.Erros.Processar_Erro(objErro);
                return;
            }
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
