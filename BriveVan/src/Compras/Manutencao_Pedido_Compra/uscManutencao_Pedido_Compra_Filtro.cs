/*
 * Builds a filter panel of labelled editors inside a CALTARIXMenu_Navegacao_Filtro_Container and
 * exposes each editor's value as a read-only property already converted for Pedidos_Compra_Filtro.
 * Text comes back trimmed, numbers parsed, radio indexes mapped to that filter's enums, and the
 * order type as a clsTipo_Pedido_Compra. The container's refresh command is re-raised as this
 * control's CALTARIX_Atualizar_Grid. Its clear command only resets the editors through
 * Limpar_Filtros and does not refresh. Defaults are set in the constructor, and the properties
 * read the editors at call time, so the owner reads them while handling the event.
 */
using System;
using System.Windows.Forms;
using CALTARIX.Extensions;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using BriveVan.Componentes.Extensoes;
using BriveVan.Componentes.Filtros;
using BriveVan.Objetos;
using Pedidos_Compra_Filtro = BriveVan.Negocios.Compras.Pedido_Compra.Pedidos_Compra_Filtro;

namespace BriveVan.Compras.Manutencao_Pedido_Compra
{
    /// <summary>
    /// Written from its callers: the filter panel of frmManutencao_Pedido_Compra, which copies each of its values into
    /// Negocios' Pedidos_Compra_Filtro (the filter of Manutencao_Pedidos_Compra_Sintetico / _Analitico) and reloads the
    /// selected view on CALTARIX_Atualizar_Grid. Laid out as the other list filters (Borderos): a
    /// CALTARIXMenu_Navegacao_Filtro_Container whose "Atualizar" raises CALTARIX_Atualizar_Grid and whose "Limpar"
    /// restores the defaults (issue date of the last 30 days, every other value meaning "no restriction", as
    /// Pedidos_Compra_Filtro's own defaults). The branch and buyer lists load when the panel is first shown.
    /// </summary>
    public class uscManutencao_Pedido_Compra_Filtro : XtraUserControl
    {
        /// <summary>
        /// Days back from the current moment for the default period; the start and end keep the
        /// current time of day.
        /// </summary>
        private const int cntDias_Periodo_Padrao = 30;

        private readonly Componentes.CALTARIXMenu_Navegacao_Filtro_Container caltarixMenu_Navegacao_Filtro_Container_Principal = new Componentes.CALTARIXMenu_Navegacao_Filtro_Container { Dock = DockStyle.Fill, Name = "caltarixMenu_Navegacao_Filtro_Container_Principal" };
        private readonly FlowLayoutPanel flowLayoutPanel_Filtros = new FlowLayoutPanel { Dock = DockStyle.Fill, AutoScroll = true, Name = "flowLayoutPanel_Filtros" };
        private readonly CALTARIXFiltro_Filial_searchLookUpEdit caltarixFiltro_Filial = new CALTARIXFiltro_Filial_searchLookUpEdit { Width = 220, Name = "caltarixFiltro_Filial" };
        private readonly CALTARIXFiltro_Fornecedor_Persistencia_Multi caltarixFiltro_Fornecedores = new CALTARIXFiltro_Fornecedor_Persistencia_Multi { Width = 260, Name = "caltarixFiltro_Fornecedores" };
        private readonly CALTARIXFiltro_Produto_Persistencia_Single caltarixFiltro_Produto = new CALTARIXFiltro_Produto_Persistencia_Single { Width = 260, Name = "caltarixFiltro_Produto" };
        private readonly CALTARIXFiltro_Comprador_searchLookUpEdit caltarixFiltro_Comprador = new CALTARIXFiltro_Comprador_searchLookUpEdit { Width = 220, Name = "caltarixFiltro_Comprador" };
        private readonly ComboBoxEdit comboBoxEdit_Tipo_Pedido = new ComboBoxEdit { Width = 200, Name = "comboBoxEdit_Tipo_Pedido" };
        /// <summary>
        /// Item values are the indexes 0 and 1; Tipo_Data maps index 1 to Entrega and any other
        /// index to Emissao.
        /// </summary>
        private readonly RadioGroup radioGroup_Tipo_Data = Opcoes("radioGroup_Tipo_Data", new[] { "Emissão", "Entrega" });
        private readonly Componentes.CALTARIXPeriodo.CALTARIXPeriodo caltarixPeriodo = new Componentes.CALTARIXPeriodo.CALTARIXPeriodo { Name = "caltarixPeriodo" };
        private readonly Componentes.CALTARIXPeriodo.CALTARIXPeriodo caltarixPeriodo_Criacao = new Componentes.CALTARIXPeriodo.CALTARIXPeriodo { Name = "caltarixPeriodo_Criacao" };
        private readonly TextEdit textEdit_Pedido = Texto("textEdit_Pedido");
        private readonly TextEdit textEdit_Nota_Entrada = Texto("textEdit_Nota_Entrada");
        private readonly TextEdit textEdit_Documento_Atendido = Texto("textEdit_Documento_Atendido");
        private readonly TextEdit textEdit_Solicitacao_Cotacao = Texto("textEdit_Solicitacao_Cotacao");
        private readonly TextEdit textEdit_ID_Cotacao = Texto("textEdit_ID_Cotacao");
        private readonly TextEdit textEdit_Descricao_Parcial = Texto("textEdit_Descricao_Parcial");
        private readonly CheckEdit checkEdit_Uso_Venda = Marca("checkEdit_Uso_Venda", "Uso: Venda");
        private readonly CheckEdit checkEdit_Uso_Estoque = Marca("checkEdit_Uso_Estoque", "Uso: Estoque");
        private readonly CheckEdit checkEdit_Uso_Interno = Marca("checkEdit_Uso_Interno", "Uso: Interno");
        private readonly CheckEdit checkEdit_Entrega_Parcial = Marca("checkEdit_Entrega_Parcial", "Pendentes ou Entregues Parcialmente");
        private readonly CheckEdit checkEdit_Entrega_Total = Marca("checkEdit_Entrega_Total", "Totalmente Entregues");
        private readonly CheckEdit checkEdit_Pendentes = Marca("checkEdit_Pendentes", "Totalmente Pendentes");
        private readonly CheckEdit checkEdit_Origem_Nacional = Marca("checkEdit_Origem_Nacional", "Origem Nacional");
        private readonly CheckEdit checkEdit_Origem_Importado = Marca("checkEdit_Origem_Importado", "Origem Importado");
        private readonly CheckEdit checkEdit_Aprovacao_Aguardando = Marca("checkEdit_Aprovacao_Aguardando", "Aprovação Aguardando");
        private readonly CheckEdit checkEdit_Aprovacao_Aprovados = Marca("checkEdit_Aprovacao_Aprovados", "Aprovados");
        private readonly CheckEdit checkEdit_Aprovacao_Rejeitados = Marca("checkEdit_Aprovacao_Rejeitados", "Rejeitados");
        /// <summary>
        /// The item order is fixed: Tipo_Confirmacao relies on index 1 meaning Não Confirmados and
        /// index 2 meaning Confirmados.
        /// </summary>
        private readonly RadioGroup radioGroup_Confirmacao = Opcoes("radioGroup_Confirmacao", new[] { "Ambos", "Não Confirmados", "Confirmados" });
        /// <summary>
        /// Exibir_Consumo relies on this item order: index 1 is Consumo and index 2 is Não Consumo.
        /// </summary>
        private readonly RadioGroup radioGroup_Consumo = Opcoes("radioGroup_Consumo", new[] { "Ambos", "Consumo", "Não Consumo" });
        /// <summary>
        /// Set by Carregar_Listas so the database lists are read only once, even if Load is raised
        /// again.
        /// </summary>
        private bool myListas_Carregadas;

        /// <summary>
        /// Raised with this control as sender whenever the container's Atualizar command fires.
        /// </summary>
        public event EventHandler<EventArgs> CALTARIX_Atualizar_Grid;

        public uscManutencao_Pedido_Compra_Filtro()
        {
            Name = "uscManutencao_Pedido_Compra_Filtro";
            // Lets the branch editor offer an entry for every branch.
            caltarixFiltro_Filial.CALTARIX_Permitir_Opcao_Todos = true;
            // The array order is the on-screen order; check boxes carry their own text, so they
            // are added without a label panel.
            flowLayoutPanel_Filtros.Controls.AddRange(new Control[]
            {
                Rotulado("Filial", caltarixFiltro_Filial), Rotulado("Fornecedores", caltarixFiltro_Fornecedores), Rotulado("Produto", caltarixFiltro_Produto),
                Rotulado("Descrição Parcial", textEdit_Descricao_Parcial), Rotulado("Comprador", caltarixFiltro_Comprador), Rotulado("Tipo de Pedido", comboBoxEdit_Tipo_Pedido),
                Rotulado("Data", radioGroup_Tipo_Data), Rotulado("Período", caltarixPeriodo), Rotulado("Criação", caltarixPeriodo_Criacao),
                Rotulado("Pedido", textEdit_Pedido), Rotulado("Nota de Entrada", textEdit_Nota_Entrada), Rotulado("Documento Atendido", textEdit_Documento_Atendido),
                Rotulado("Solicitação de Cotação", textEdit_Solicitacao_Cotacao), Rotulado("ID Cotação", textEdit_ID_Cotacao),
                checkEdit_Uso_Venda, checkEdit_Uso_Estoque, checkEdit_Uso_Interno, checkEdit_Entrega_Parcial, checkEdit_Entrega_Total, checkEdit_Pendentes,
                checkEdit_Origem_Nacional, checkEdit_Origem_Importado, checkEdit_Aprovacao_Aguardando, checkEdit_Aprovacao_Aprovados, checkEdit_Aprovacao_Rejeitados,
                Rotulado("Confirmação do Fornecedor", radioGroup_Confirmacao), Rotulado("Produto de Consumo", radioGroup_Consumo),
            });
            caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel.Controls.Add(flowLayoutPanel_Filtros);
            Controls.Add(caltarixMenu_Navegacao_Filtro_Container_Principal);

            // Runs before the handlers are attached, so setting the defaults here raises nothing
            // to the owner.
            Limpar_Filtros();

            // Only the sender changes: the owner receives this control instead of the inner
            // container, with the same arguments.
            caltarixMenu_Navegacao_Filtro_Container_Principal.CALTARIX_Atualizar_Grid += (s, e) => { CALTARIX_Atualizar_Grid?.Invoke(this, e); };
            // Clearing resets the editors but does not reload the grid; the user still has to
            // press Atualizar.
            caltarixMenu_Navegacao_Filtro_Container_Principal.CALTARIX_Limpar_Filtros += (s, e) => { Limpar_Filtros(); };
            // The lists need a connection, so they are loaded on Load rather than in the
            // constructor.
            Load += (s, e) => Carregar_Listas();
        }

        private static TextEdit Texto(string sNome) => new TextEdit { Name = sNome, Width = 120 };
        private static CheckEdit Marca(string sNome, string sTexto) => new CheckEdit { Name = sNome, Text = sTexto, Width = 220 };
        private static RadioGroup Opcoes(string sNome, string[] sTextos)
        {
            // Each option gets 110 pixels, so three options make a 330-pixel group; the item
            // values equal their indexes.
            RadioGroup objRadio = new RadioGroup { Name = sNome, Width = 110 * sTextos.Length, Height = 26 };
            for (int i = 0; i < sTextos.Length; i++) objRadio.Properties.Items.Add(new RadioGroupItem(i, sTextos[i]));
            return objRadio;
        }
        private static Control Rotulado(string sTexto, Control objControle)
        {
            // TopDown with no wrapping puts the caption directly above its editor, and AutoSize
            // fits the pair.
            FlowLayoutPanel objPainel = new FlowLayoutPanel { FlowDirection = FlowDirection.TopDown, AutoSize = true, WrapContents = false };
            objPainel.Controls.Add(new LabelControl { Text = sTexto });
            objPainel.Controls.Add(objControle);
            return objPainel;
        }

        /// <summary>The branch, buyer and order-type lists; read once, when the panel is first shown.</summary>
        private void Carregar_Listas()
        {
            if (myListas_Carregadas) return;
            // The flag is set before the queries run, so a failed load is not retried when the
            // panel is shown again.
            myListas_Carregadas = true;
            CALTARIX.ConexaoSqlClient objConexao = null;
            try
            {
                objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
                // All three lists share one connection; an exception in one skips the ones after
                // it.
                caltarixFiltro_Filial.CALTARIX_Carregar(objConexao);
                caltarixFiltro_Comprador.CALTARIX_Carregar(objConexao);
                comboBoxEdit_Tipo_Pedido.CALTARIX_Carregar_Tipo_Pedido_Compra(objConexao, true);
            }
            catch (Exception ex)
            {
                // The error is reported and the panel stays usable, with whatever lists had
                // loaded.
                Util.Erros.Processar_Erro(ex);
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == System.Data.ConnectionState.Open) objConexao.Fechar();
            }
        }

        /// <summary>Issue dates of the last 30 days; every other value at "no restriction".</summary>
        public void Limpar_Filtros()
        {
            foreach (TextEdit objTexto in new[] { textEdit_Pedido, textEdit_Nota_Entrada, textEdit_Documento_Atendido, textEdit_Solicitacao_Cotacao, textEdit_ID_Cotacao, textEdit_Descricao_Parcial })
                objTexto.Text = string.Empty;
            foreach (CheckEdit objMarca in new[] { checkEdit_Uso_Venda, checkEdit_Uso_Estoque, checkEdit_Uso_Interno, checkEdit_Entrega_Parcial, checkEdit_Entrega_Total, checkEdit_Pendentes,
                checkEdit_Origem_Nacional, checkEdit_Origem_Importado, checkEdit_Aprovacao_Aguardando, checkEdit_Aprovacao_Aprovados, checkEdit_Aprovacao_Rejeitados })
                objMarca.Checked = false;
            // Index 0 selects Emissão for the date type and Ambos for both confirmation and
            // consumption.
            radioGroup_Tipo_Data.SelectedIndex = 0;
            radioGroup_Confirmacao.SelectedIndex = 0;
            radioGroup_Consumo.SelectedIndex = 0;
            // No selection makes Tipo_de_Pedido return null.
            comboBoxEdit_Tipo_Pedido.SelectedIndex = -1;
            // The issue period is active by default, while the creation period is switched off.
            caltarixPeriodo.CALTARIX_Data_Preenchida = true;
            caltarixPeriodo.CALTARIX_Data_Inicial = DateTime.Now.AddDays(-cntDias_Periodo_Padrao);
            caltarixPeriodo.CALTARIX_Data_Final = DateTime.Now;
            caltarixPeriodo_Criacao.CALTARIX_Data_Preenchida = false;
        }

        public clsFilial Filial => caltarixFiltro_Filial.Filial;
        public string Fornecedores_SQL_IN => caltarixFiltro_Fornecedores.CALTARIX_Fornecedores_SQL_IN;
        public clsProduto Produto => caltarixFiltro_Produto.CALTARIX_Produto;
        public clsFuncionario Comprador => caltarixFiltro_Comprador.Funcionario;

        /// <summary>The chosen order type; null for the empty entry or none.</summary>
        public clsTipo_Pedido_Compra Tipo_de_Pedido
        {
            get
            {
                // With nothing selected the key is empty; otherwise Pegar_Chave extracts it from
                // the selected item.
                string sChave = comboBoxEdit_Tipo_Pedido.SelectedItem == null ? string.Empty : CALTARIX.Dicionario.Pegar_Chave(comboBoxEdit_Tipo_Pedido.SelectedItem);
                // Only the ID is filled in; the returned object is built here, not loaded from the
                // database.
                return sChave.IsNullOrWhiteSpace() ? null : new clsTipo_Pedido_Compra(null) { ID = sChave };
            }
        }

        public bool Obs_Item_Uso_Venda => checkEdit_Uso_Venda.Checked;
        public bool Obs_Item_Uso_Estoque => checkEdit_Uso_Estoque.Checked;
        public bool Obs_Item_Uso_Interno => checkEdit_Uso_Interno.Checked;

        /// <summary>The quotation number typed; zero (no filter) when blank or not a number.</summary>
        public decimal ID_Cotacao => decimal.TryParse(textEdit_ID_Cotacao.Text.Trim(), out decimal dID) ? dID : decimal.Zero;
        public string Solicitacao_Cotacao => textEdit_Solicitacao_Cotacao.Text.Trim();

        public Pedidos_Compra_Filtro.eTipo_Data Tipo_Data => radioGroup_Tipo_Data.SelectedIndex == 1 ? Pedidos_Compra_Filtro.eTipo_Data.Entrega : Pedidos_Compra_Filtro.eTipo_Data.Emissao;
        public bool Data_Preenchida => caltarixPeriodo.CALTARIX_Data_Preenchida;
        /// <summary>
        /// The dates are returned even when Data_Preenchida is false, so the consumer checks that
        /// flag before using them.
        /// </summary>
        public DateTime Data_Inicial => caltarixPeriodo.CALTARIX_Data_Inicial;
        public DateTime Data_Final => caltarixPeriodo.CALTARIX_Data_Final;
        public bool Data_Criacao_Preenchida => caltarixPeriodo_Criacao.CALTARIX_Data_Preenchida;
        /// <summary>
        /// Like the issue period, these dates count only when Data_Criacao_Preenchida is true.
        /// </summary>
        public DateTime Data_Criacao_Inicial => caltarixPeriodo_Criacao.CALTARIX_Data_Inicial;
        public DateTime Data_Criacao_Final => caltarixPeriodo_Criacao.CALTARIX_Data_Final;

        public string Pedido => textEdit_Pedido.Text.Trim();
        public string Nota_Entrada => textEdit_Nota_Entrada.Text.Trim();
        public string Documento_Atendido => textEdit_Documento_Atendido.Text.Trim();
        public string Descricao_Parcial => textEdit_Descricao_Parcial.Text.Trim();

        /// <summary>
        /// These check boxes are independent: several, or none, may be checked at once, and this
        /// control does not reconcile them.
        /// </summary>
        public bool Apenas_Itens_Pendentes_ou_Entregues_Parcialmente => checkEdit_Entrega_Parcial.Checked;
        public bool Apenas_Itens_Totalmente_Entregues => checkEdit_Entrega_Total.Checked;
        public bool Apenas_Itens_Totalmente_Pendentes => checkEdit_Pendentes.Checked;
        public bool Apenas_Origem_Nacional => checkEdit_Origem_Nacional.Checked;
        public bool Apenas_Origem_Importado => checkEdit_Origem_Importado.Checked;
        public bool Apenas_Aprovacao_Aguardando => checkEdit_Aprovacao_Aguardando.Checked;
        public bool Apenas_Aprovacao_Aprovados => checkEdit_Aprovacao_Aprovados.Checked;
        public bool Apenas_Aprovacao_Rejeitados => checkEdit_Aprovacao_Rejeitados.Checked;

        /// <summary>The options in the order Ambos, Não Confirmados, Confirmados.</summary>
        public Pedidos_Compra_Filtro.eTipo_Confirmacao Tipo_Confirmacao =>
            radioGroup_Confirmacao.SelectedIndex == 1 ? Pedidos_Compra_Filtro.eTipo_Confirmacao.Nao_Confirmados
            : radioGroup_Confirmacao.SelectedIndex == 2 ? Pedidos_Compra_Filtro.eTipo_Confirmacao.Confirmados
            : Pedidos_Compra_Filtro.eTipo_Confirmacao.Ambos;

        /// <summary>The options in the order Ambos, Consumo, Não Consumo.</summary>
        public Pedidos_Compra_Filtro.eTipo_Consumo Exibir_Consumo =>
            radioGroup_Consumo.SelectedIndex == 1 ? Pedidos_Compra_Filtro.eTipo_Consumo.Consumo
            : radioGroup_Consumo.SelectedIndex == 2 ? Pedidos_Compra_Filtro.eTipo_Consumo.Nao_Consumo
            : Pedidos_Compra_Filtro.eTipo_Consumo.Ambos;
    }
}
