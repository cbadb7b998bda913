/*
 * Shows the items of a quote generated from a service order in a grid bound directly to the
 * caller's list, with only the Unitario and Prazo_Entrega_Dias fields offered for editing. The
 * caller binds the list with Carregar and listens to CALTARIX_Total_Alterado to update its own
 * totals when a unit price changes. It calls Descarregar before reading the list back, so that a
 * cell still being edited is written into it.
 */
using CALTARIX;

using BriveVan.Componentes.Extensoes;
using BriveVan.Negocios.Vendas.Orcamento;

using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Base;

using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace BriveVan.Servicos.Manutencao_Ordem_Servico
{
    public partial class uscOS_Gerar_Orcamento_Itens : XtraUserControl
    {
        public uscOS_Gerar_Orcamento_Itens()
        {
            InitializeComponent();
            ExtGridView.GridView_Atributos xAtributos = new ExtGridView.GridView_Atributos
            {
                Editavel = DefaultBoolean.False,
                Quebrar_Linha_Header = DefaultBoolean.False,
                Quebrar_Linha_Row = false,
                Exibir_Auto_Filtro = DefaultBoolean.True,
                Exibir_Indicador_Registro = DefaultBoolean.True,
                Exibir_Linhas_Horizontais = DefaultBoolean.False,
                Exibir_Linhas_Verticais = DefaultBoolean.True,
                Exibir_Linhas_Zebradas = DefaultBoolean.False,
                Exibir_Rodape = DefaultBoolean.False,
                Exibir_Painel_Agrupamento = DefaultBoolean.True,
                Exibir_Checkbox_Selecao = false,
                Exibir_Foco_Na_Selecao = true,
                Exibir_Painel_Busca = false
            };

            ExtGridView.CALTARIX_Ajustar_UI(gridView_Itens, xAtributos);

            // The field names must match the item's property names exactly, as the FieldName
            // values set on the grid columns do.
            ExtGridView.CALTARIX_Definir_Campos_Editaveis(gridView_Itens,
                                                "Unitario",
                                                "Prazo_Entrega_Dias");

            // With sorting off, the rows stay in the order of the bound list.
            gridView_Itens.OptionsCustomization.AllowSort = false;

            gridView_Itens.CellValueChanged += (s, e) =>
            {
                // Only a unit price edit refreshes the rows and raises the event. Changing the
                // delivery time in days does not touch the totals and raises nothing.
                if (e.Column.FieldName == "Unitario")
                {
                    gridView_Itens.RefreshData();   // recalcula Total
                    CALTARIX_Total_Alterado?.Invoke(this, EventArgs.Empty);
                }
            };
        }

        public event EventHandler CALTARIX_Total_Alterado;

        public void Carregar(List<Orcamento_Gerar_OS.Item_Gerado> itens)
        {
            gridControl_Itens.DataSource = itens;
            gridControl_Itens.RefreshDataSource();
        }

        // Descarregar: commita a célula em edição para o DataSource
        public void Descarregar()
        {
            gridView_Itens.CloseEditor();
            gridView_Itens.UpdateCurrentRow();
        }
    }
}
