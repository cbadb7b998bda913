/*
 * A user control that shows a proposal's client, lets the user choose where a quote's products
 * come from, and lists the proposal's service orders with warnings. The combo holds two keyed
 * items, and CALTARIX_Origem converts between the selected key and eOrigem. The myCarregando flag,
 * set by both the constructor and the setter, stops CALTARIX_Origem_Alterada from firing while
 * code changes the combo. Carregar fills the client box and rebuilds the grid from a proposal,
 * replacing any earlier rows.
 */
using CALTARIX.Extensions;
using BriveVan.Componentes.Extensoes;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraLayout;
using System;
using System.Collections.Generic;
using System.Linq;

namespace BriveVan.Servicos.Manutencao_Ordem_Servico
{
    public partial class uscOS_Gerar_Orcamento_OS : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// These keys are stored in the combo and mapped to eOrigem by CALTARIX_Origem.
        /// </summary>
        private const string cntORIGEM_CABECALHO = "C";
        private const string cntORIGEM_ITENS = "I";
        /// <summary>
        /// True while code fills or positions the combo; the EditValueChanged handler checks it
        /// before notifying.
        /// </summary>
        private bool myCarregando;

        public BriveVan.Negocios.Vendas.Orcamento.Orcamento_Gerar_OS.eOrigem CALTARIX_Origem
        {
            get
            {
                CALTARIX.Dicionario? mDictionary = comboBoxEdit_Origem.CALTARIX_Pegar_Item();
                // Only the items key gives Itens_OS; any other key, or no selection at all, falls
                // back to Cabecalho_OS.
                return (mDictionary is not null && mDictionary.Chave == cntORIGEM_ITENS) ? BriveVan.Negocios.Vendas.Orcamento.Orcamento_Gerar_OS.eOrigem.Itens_OS : BriveVan.Negocios.Vendas.Orcamento.Orcamento_Gerar_OS.eOrigem.Cabecalho_OS;
            }
            set
            {
                // The flag keeps a programmatic change from raising CALTARIX_Origem_Alterada, so
                // only the user's own choice notifies listeners.
                myCarregando = true;
                comboBoxEdit_Origem.CALTARIX_Posicionar_Item(value == BriveVan.Negocios.Vendas.Orcamento.Orcamento_Gerar_OS.eOrigem.Itens_OS ? cntORIGEM_ITENS : cntORIGEM_CABECALHO);
                myCarregando = false;
            }
        }

        public event EventHandler? CALTARIX_Origem_Alterada;

        public uscOS_Gerar_Orcamento_OS()
        {
            InitializeComponent();
            // Makes the order grid read-only, with no filter row, footer, grouping panel or search
            // panel.
            var mGridOS = new BriveVan.Componentes.Extensoes.ExtGridView.GridView_Atributos
            {
                Editavel = DevExpress.Utils.DefaultBoolean.False,
                Quebrar_Linha_Header = DevExpress.Utils.DefaultBoolean.True,
                Quebrar_Linha_Row = false,
                Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Horizontais = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Linhas_Verticais = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Rodape = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Checkbox_Selecao = false,
                Exibir_Foco_Na_Selecao = true,
                Exibir_Painel_Busca = false
            };
            BriveVan.Componentes.Extensoes.ExtGridView.CALTARIX_Ajustar_UI(gridView_OS, mGridOS);
            myCarregando = true;
            comboBoxEdit_Origem.CALTARIX_Adicionar_Item(cntORIGEM_CABECALHO, "Produto e quantidade do cabeçalho da OS");
            comboBoxEdit_Origem.CALTARIX_Adicionar_Item(cntORIGEM_ITENS, "Itens da OS");
            // Index 0 is the cabeçalho item, so a new control starts on Cabecalho_OS.
            comboBoxEdit_Origem.SelectedIndex = 0;
            myCarregando = false;
            // The handler is attached only after the items are filled, and it raises the event
            // only while no load is in progress.
            comboBoxEdit_Origem.EditValueChanged += (s, e) =>
            {
                if (!myCarregando)
                {
                    CALTARIX_Origem_Alterada?.Invoke(this, EventArgs.Empty);
                }
            };
        }

        public void Carregar(BriveVan.Negocios.Vendas.Orcamento.Orcamento_Gerar_OS proposta)
        {
            // A blank Cliente_ID leaves the box empty; otherwise it shows ID and name, e.g. "12 -
            // Name".
            textEdit_Cliente.Text = proposta.Cliente_ID.IsNullOrWhiteSpace() ? string.Empty : (proposta.Cliente_ID + " - " + proposta.Cliente_Nome);
            var mLinhas = new List<OS_Linha>();
            foreach (BriveVan.Negocios.Vendas.Orcamento.Orcamento_Gerar_OS.OS_Origem mOS in proposta.OS)
            {
                var mAvisos = new List<string>();
                if (!mOS.Orcamentos_Anteriores.IsNullOrWhiteSpace())
                {
                    mAvisos.Add("Já gerou o(s) orçamento(s) " + mOS.Orcamentos_Anteriores + ".");
                }
                // An order with no proposal item whose OS_ID matches gets a warning, since the
                // quote would have nothing from it.
                if (!proposta.Itens.Any(i => i.OS_ID == mOS.ID))
                {
                    mAvisos.Add("Sem item para o orçamento.");
                }
                mLinhas.Add(new OS_Linha
                {
                    Numero = mOS.Numero,
                    Filial_Nome = mOS.Filial_ID + " - " + mOS.Filial_Nome,
                    Aviso = string.Join(" ", mAvisos)
                });
            }
            // Assigning a new list replaces the rows from any earlier call.
            gridControl_OS.DataSource = mLinhas;
            gridControl_OS.RefreshDataSource();
        }

        /// <summary>
        /// The property names must match the grid columns' FieldName values (Numero, Filial_Nome,
        /// Aviso); renaming one leaves its column blank.
        /// </summary>
        public class OS_Linha
        {
            public string Numero { get; set; } = string.Empty;
            public string Filial_Nome { get; set; } = string.Empty;
            public string Aviso { get; set; } = string.Empty;
        }
    }
}
