// Written from its callers (the two halves uscOrdem_Servico_Geral.cs and .2.cs): no part holds this tab's designer half.
// It creates the controls the halves declare and use, in one layout: the order (number, branch, dates, type and
// status), the client and its address and contacts, the product, the people and the commercial terms with the totals.
using System.Windows.Forms;
using BriveVan.Componentes;
using BriveVan.Componentes.Filtros;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;

namespace BriveVan.Servicos.Manutencao_Ordem_Servico
{
    public partial class uscOrdem_Servico_Geral
    {
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            caltarixValidacao = new CALTARIXValidacao(components);
            layoutControl_Principal = new LayoutControl { Dock = DockStyle.Fill, Name = "layoutControl_Principal" };
            Root = layoutControl_Principal.Root;

            textEdit_Codigo = new TextEdit { Name = "textEdit_Codigo" };
            caltarixFiltro_Filial_searchLookUpEdit_Filial = new CALTARIXFiltro_Filial_searchLookUpEdit { Name = "caltarixFiltro_Filial_searchLookUpEdit_Filial" };
            dateEdit_Abertura = new DateEdit { Name = "dateEdit_Abertura" };
            dateEdit_Previsao_Atendimento = new DateEdit { Name = "dateEdit_Previsao_Atendimento" };
            dateEdit_Encerramento = new DateEdit { Name = "dateEdit_Encerramento" };
            comboBoxEdit_Tipo = new ComboBoxEdit { Name = "comboBoxEdit_Tipo", Dock = DockStyle.Fill };
            labelControl1 = new LabelControl { Name = "labelControl1", Text = "Tipo de OS", Dock = DockStyle.Top };
            panelControl2 = new PanelControl { Name = "panelControl2", Height = 44 };
            panelControl2.Controls.Add(comboBoxEdit_Tipo);
            panelControl2.Controls.Add(labelControl1);
            comboBoxEdit_Status = new ComboBoxEdit { Name = "comboBoxEdit_Status", Dock = DockStyle.Fill };
            labelControl2 = new LabelControl { Name = "labelControl2", Text = "Status da OS", Dock = DockStyle.Top };
            panelControl_Status = new PanelControl { Name = "panelControl_Status", Height = 44 };
            panelControl_Status.Controls.Add(comboBoxEdit_Status);
            panelControl_Status.Controls.Add(labelControl2);

            caltarixFiltro_Cliente_Persistencia_Single = new CALTARIXFiltro_Cliente_Persistencia_Single { Name = "caltarixFiltro_Cliente_Persistencia_Single" };
            simpleButton_Detalhar_Cliente = new SimpleButton { Name = "simpleButton_Detalhar_Cliente", Text = "Detalhar Cliente" };
            simpleButton_Copiar_Endereco = new SimpleButton { Name = "simpleButton_Copiar_Endereco", Text = "Copiar Endereço" };
            textEdit_Razao_Social = new TextEdit { Name = "textEdit_Razao_Social" };
            textEdit_Fantasia = new TextEdit { Name = "textEdit_Fantasia" };
            textEdit_Docu_01 = new TextEdit { Name = "textEdit_Docu_01" };
            textEdit_Endereco_Logradouro = new TextEdit { Name = "textEdit_Endereco_Logradouro" };
            textEdit_Endereco_Numero = new TextEdit { Name = "textEdit_Endereco_Numero" };
            textEdit_Endereco_Complemento = new TextEdit { Name = "textEdit_Endereco_Complemento" };
            textEdit_Endereco_CEP = new TextEdit { Name = "textEdit_Endereco_CEP" };
            textEdit_Endereco_Bairro = new TextEdit { Name = "textEdit_Endereco_Bairro" };
            textEdit_Endereco_Cidade = new TextEdit { Name = "textEdit_Endereco_Cidade" };
            comboBoxEdit_UF = new ComboBoxEdit { Name = "comboBoxEdit_UF" };
            textEdit_Endereco_Pais = new TextEdit { Name = "textEdit_Endereco_Pais" };
            textEdit_Email = new TextEdit { Name = "textEdit_Email" };
            textEdit_Telefone = new TextEdit { Name = "textEdit_Telefone" };
            textEdit_Celular = new TextEdit { Name = "textEdit_Celular" };
            textEdit_Solicitante = new TextEdit { Name = "textEdit_Solicitante" };
            comboBoxEdit_Contato = new ComboBoxEdit { Name = "comboBoxEdit_Contato" };
            textEdit_Pedido_Cliente = new TextEdit { Name = "textEdit_Pedido_Cliente" };
            textEdit_Ponto_Referencia = new TextEdit { Name = "textEdit_Ponto_Referencia" };
            comboBoxEdit_Veiculo = new ComboBoxEdit { Name = "comboBoxEdit_Veiculo" };

            radioGroup_Produto = new RadioGroup { Name = "radioGroup_Produto" };
            radioGroup_Produto.Properties.Items.Add(new DevExpress.XtraEditors.Controls.RadioGroupItem("PROPRIO", "Produto Próprio"));
            radioGroup_Produto.Properties.Items.Add(new DevExpress.XtraEditors.Controls.RadioGroupItem("TERCEIROS", "Produto de Terceiros"));
            radioGroup_Produto.EditValue = "PROPRIO";
            caltarixFiltro_Produto_Persistencia_Single = new CALTARIXFiltro_Produto_Persistencia_Single { Name = "caltarixFiltro_Produto_Persistencia_Single" };
            textEdit_Produto_Descricao = new TextEdit { Name = "textEdit_Produto_Descricao" };
            textEdit_Quantidade = new TextEdit { Name = "textEdit_Quantidade" };
            textEdit_Numero_Serie = new TextEdit { Name = "textEdit_Numero_Serie" };
            textEdit_Lote = new TextEdit { Name = "textEdit_Lote" };
            textEdit_Ref_Forn = new TextEdit { Name = "textEdit_Ref_Forn" };
            checkEdit_Garantia = new CheckEdit { Name = "checkEdit_Garantia", Text = "Em Garantia" };
            checkEdit_Garantia.Checked = false;
            simpleButton_Garantia = new SimpleButton { Name = "simpleButton_Garantia", Text = "Garantia" };
            dateEdit_Data_Retirada = new DateEdit { Name = "dateEdit_Data_Retirada" };

            caltarixFiltro_Funcionario_searchLookUpEdit_Emitido = new CALTARIXFiltro_Funcionario_searchLookUpEdit { Name = "caltarixFiltro_Funcionario_searchLookUpEdit_Emitido" };
            caltarixFiltro_Funcionario_searchLookUpEdit_Responsavel = new CALTARIXFiltro_Funcionario_searchLookUpEdit { Name = "caltarixFiltro_Funcionario_searchLookUpEdit_Responsavel" };
            caltarixFiltro_Vendedor_searchLookUpEdit = new CALTARIXFiltro_Vendedor_searchLookUpEdit { Name = "caltarixFiltro_Vendedor_searchLookUpEdit" };
            caltarixFiltro_Condicao_Pagto_searchLookUpEdit = new CALTARIXFiltro_Condicao_Pagto_searchLookUpEdit { Name = "caltarixFiltro_Condicao_Pagto_searchLookUpEdit" };
            comboBoxEdit_Tipo_Frete = new ComboBoxEdit { Name = "comboBoxEdit_Tipo_Frete" };
            textEdit_Total_Produto = new TextEdit { Name = "textEdit_Total_Produto" };
            textEdit_Total_Servico = new TextEdit { Name = "textEdit_Total_Servico" };
            textEdit_Desconto = new TextEdit { Name = "textEdit_Desconto" };
            textEdit_Total = new TextEdit { Name = "textEdit_Total" };

            layoutControlGroup1 = Root.AddGroup();
            layoutControlGroup1.Text = "Ordem de Serviço";
            layoutControlGroup1.AddItem("Número", textEdit_Codigo);
            layoutControlGroup1.AddItem("Filial", caltarixFiltro_Filial_searchLookUpEdit_Filial);
            layoutControlGroup1.AddItem("Abertura", dateEdit_Abertura);
            layoutControlGroup1.AddItem("Previsão de Atendimento", dateEdit_Previsao_Atendimento);
            layoutControlGroup1.AddItem("Encerramento", dateEdit_Encerramento);
            layoutControlGroup1.AddItem(string.Empty, panelControl2);
            layoutControlGroup1.AddItem(string.Empty, panelControl_Status);

            layoutControlGroup2 = Root.AddGroup();
            layoutControlGroup2.Text = "Cliente";
            layoutControlGroup2.AddItem("Cliente", caltarixFiltro_Cliente_Persistencia_Single);
            layoutControlGroup2.AddItem(string.Empty, simpleButton_Detalhar_Cliente);
            layoutControlGroup2.AddItem(string.Empty, simpleButton_Copiar_Endereco);
            layoutControlGroup2.AddItem("Razão Social", textEdit_Razao_Social);
            layoutControlGroup2.AddItem("Fantasia", textEdit_Fantasia);
            layoutControlItem_Docu_01 = layoutControlGroup2.AddItem("CPF/CNPJ", textEdit_Docu_01);

            layoutControlGroup3 = Root.AddGroup();
            layoutControlGroup3.Text = "Endereço";
            layoutControlGroup3.AddItem("Logradouro", textEdit_Endereco_Logradouro);
            layoutControlGroup3.AddItem("Número", textEdit_Endereco_Numero);
            layoutControlGroup3.AddItem("Complemento", textEdit_Endereco_Complemento);
            layoutControlGroup3.AddItem("CEP", textEdit_Endereco_CEP);
            layoutControlGroup3.AddItem("Bairro", textEdit_Endereco_Bairro);
            layoutControlGroup3.AddItem("Cidade", textEdit_Endereco_Cidade);
            layoutControlGroup3.AddItem("UF", comboBoxEdit_UF);
            layoutControlGroup3.AddItem("País", textEdit_Endereco_Pais);

            layoutControlGroup4 = Root.AddGroup();
            layoutControlGroup4.Text = "Contato";
            layoutControlGroup4.AddItem("E-mail", textEdit_Email);
            layoutControlGroup4.AddItem("Telefone", textEdit_Telefone);
            layoutControlGroup4.AddItem("Celular", textEdit_Celular);
            layoutControlGroup4.AddItem("Solicitante", textEdit_Solicitante);
            layoutControlGroup4.AddItem("Contato", comboBoxEdit_Contato);
            layoutControlGroup4.AddItem("Pedido do Cliente", textEdit_Pedido_Cliente);
            layoutControlGroup4.AddItem("Ponto de Referência", textEdit_Ponto_Referencia);
            layoutControlGroup4.AddItem("Veículo", comboBoxEdit_Veiculo);

            layoutControlGroup5 = Root.AddGroup();
            layoutControlGroup5.Text = "Produto";
            layoutControlGroup5.AddItem(string.Empty, radioGroup_Produto);
            layoutControlItem_Produto_Proprio = layoutControlGroup5.AddItem("Produto", caltarixFiltro_Produto_Persistencia_Single);
            layoutControlItem_Produto_Terceiros = layoutControlGroup5.AddItem("Descrição", textEdit_Produto_Descricao);
            layoutControlItem_Produto_Terceiros.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            layoutControlGroup5.AddItem("Quantidade", textEdit_Quantidade);
            layoutControlGroup5.AddItem("Nº Série", textEdit_Numero_Serie);
            layoutControlGroup5.AddItem("Lote", textEdit_Lote);
            layoutControlGroup5.AddItem("Ref. Fornecedor", textEdit_Ref_Forn);
            layoutControlGroup5.AddItem(string.Empty, checkEdit_Garantia);
            layoutControlGroup5.AddItem(string.Empty, simpleButton_Garantia);
            layoutControlGroup5.AddItem("Data de Retirada", dateEdit_Data_Retirada);

            layoutControlGroup6 = Root.AddGroup();
            layoutControlGroup6.Text = "Responsáveis";
            layoutControlGroup6.AddItem("Emitido Por", caltarixFiltro_Funcionario_searchLookUpEdit_Emitido);
            layoutControlGroup6.AddItem("Responsável", caltarixFiltro_Funcionario_searchLookUpEdit_Responsavel);
            layoutControlGroup6.AddItem("Vendedor", caltarixFiltro_Vendedor_searchLookUpEdit);

            layoutControlGroup8 = Root.AddGroup();
            layoutControlGroup8.Text = "Condições Comerciais";
            layoutControlGroup8.AddItem("Condição de Pagamento", caltarixFiltro_Condicao_Pagto_searchLookUpEdit);
            layoutControlGroup8.AddItem("Tipo de Frete", comboBoxEdit_Tipo_Frete);
            layoutControlGroup8.AddItem("Total Produtos", textEdit_Total_Produto);
            layoutControlGroup8.AddItem("Total Serviços", textEdit_Total_Servico);
            layoutControlGroup8.AddItem("Desconto", textEdit_Desconto);
            layoutControlGroup8.AddItem("Total", textEdit_Total);

            Controls.Add(layoutControl_Principal);
            Name = "uscOrdem_Servico_Geral";
            Size = new System.Drawing.Size(900, 700);
        }
    }
}
