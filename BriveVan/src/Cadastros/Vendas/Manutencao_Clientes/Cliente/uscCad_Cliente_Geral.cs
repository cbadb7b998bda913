/*
 * Edits the general data of a client record: the commercial address through an embedded address
 * control, phones, e-mail, site, two postal boxes, four salesperson lookups, region and activity
 * combos, carrier, payment condition and movement type. The constructor loads every lookup list
 * from the database, and the Tipo_Cliente setter decides which address fields the validator
 * requires. Cliente must be set before Carregar, Salvar or Validar, since all three read myCliente
 * without a null check. Carregar copies the client into the controls, Salvar copies them back, and
 * Limpar resets them. Validar compares the stored salespersons against the on-screen choices, so
 * it has to run before Salvar overwrites them.
 */
using CALTARIX.Extensions;
using static BriveVan._Componentes._Util;
using BriveVan.Componentes.CALTARIXCadastroCRUD;
using BriveVan.Componentes.Extensoes;
using BriveVan.Componentes;
using BriveVan.Idiomas;
using BriveVan.Negocios;
using BriveVan.Negocios.Fiscal.Tipo_Movimento;
using BriveVan.Objetos;
using DevExpress.XtraEditors;
using System;
using System.Windows.Forms;

namespace BriveVan.Cadastros.Vendas.Manutencao_Clientes.Cliente
{
    public partial class uscCad_Cliente_Geral : UserControl, I_uscCad_Cliente
    {
        /// <summary>
        /// Client being edited; Carregar reads from it, Salvar writes into it and Validar compares
        /// against it, so it must be assigned first.
        /// </summary>
        private clsCliente myCliente;
        /// <summary>
        /// When null, none of the address, city or UF fields is required.
        /// </summary>
        private clsTipo_Cliente myTipo_Cliente;
        /// <summary>
        /// Created at field initialization so it already exists when the constructor hooks its
        /// event and when Inicializar_Componentes places it in the panel.
        /// </summary>
        private CALTARIXEndereco_Completo myEndereco_Comercial = new CALTARIXEndereco_Completo();

        /// <summary>
        /// Write-only and does not refresh the controls; the caller must call Carregar to show the
        /// new client.
        /// </summary>
        public clsCliente Cliente { set { myCliente = value; } }

        /// <summary>
        /// Setting the type immediately re-applies the required-field rules, without reloading any
        /// data.
        /// </summary>
        public clsTipo_Cliente Tipo_Cliente { set { myTipo_Cliente = value; Ajustar_Obrigatoriedades(); } }

        public CALTARIXCadastroCRUD caltarixCadastroCRUD_Cliente { get; set; }

        /// <summary>
        /// Returns the embedded address control instance itself, not a copy of its values.
        /// </summary>
        public CALTARIXEndereco_Completo Endereco_Comercial => myEndereco_Comercial;

        /// <summary>
        /// Raised whenever the embedded address control raises its own event of the same name,
        /// passing that control's sender and arguments.
        /// </summary>
        public event EventHandler<CALTARIXEndereco_Completo.CALTARIX_Estado_Mudou_EventArgs> CALTARIX_Estado_Mudou;

        public uscCad_Cliente_Geral()
        {
            InitializeComponent();

            // Forwards the address control's sender and arguments unchanged; with no subscribers
            // the ?. call does nothing.
            myEndereco_Comercial.CALTARIX_Estado_Mudou += (s, e) => { CALTARIX_Estado_Mudou?.Invoke(s, e); };

            // Has to run after InitializeComponent because it configures and fills the
            // designer-created controls.
            Inicializar_Componentes();
        }

        /// <summary>
        /// Opens one connection, uses it for every lookup load below and then closes it. During
        /// construction myTipo_Cliente is still null, so the final call removes every address
        /// check.
        /// </summary>
        private void Inicializar_Componentes()
        {
            this.Dock = DockStyle.Fill;

            myEndereco_Comercial.CALTARIX_Habilitar_Mascara_EX = true;
            // Empties the designer's placeholder panel before hosting the address control, so the
            // panel holds only that control.
            xtraUserControl_Endereco_Comercial.Controls.Clear();
            xtraUserControl_Endereco_Comercial.Controls.Add(myEndereco_Comercial);

            // This single connection is shared by all the loads below and closed only after the
            // last one.
            CALTARIX.ConexaoSqlClient myConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

            // Turns off the "all" entry so each lookup offers only concrete salespersons; the same
            // is done for every lookup below.
            uscFiltro_Vendedor_V1.CALTARIX_Permitir_Opcao_Todos = false;
            uscFiltro_Vendedor_V1.CALTARIX_Carregar(myConexao);

            uscFiltro_Vendedor_V2.CALTARIX_Permitir_Opcao_Todos = false;
            uscFiltro_Vendedor_V2.CALTARIX_Carregar(myConexao);

            uscFiltro_Vendedor_V3.CALTARIX_Permitir_Opcao_Todos = false;
            uscFiltro_Vendedor_V3.CALTARIX_Carregar(myConexao);

            uscFiltro_Vendedor_V4.CALTARIX_Permitir_Opcao_Todos = false;
            uscFiltro_Vendedor_V4.CALTARIX_Carregar(myConexao);

            // The designer enabled the "all" entry on this lookup; this line overrides it.
            uscFiltro_Tipo_Movimento_ComboBoxEdit_Mov.CALTARIX_Permitir_Opcao_Todos = false;
            // The filters are set before CALTARIX_Carregar so the loaded list holds only movement
            // types that generate a note, are outgoing, and include sales movements.
            uscFiltro_Tipo_Movimento_ComboBoxEdit_Mov.CALTARIX_Filtros.Gera_Nota = Manutencao_Tipos_Movimento_Filtro.eMV_Boolean.Sim;
            uscFiltro_Tipo_Movimento_ComboBoxEdit_Mov.CALTARIX_Filtros.Tipo = Manutencao_Tipos_Movimento_Filtro.eMV_Tipo.Saida;
            uscFiltro_Tipo_Movimento_ComboBoxEdit_Mov.CALTARIX_Filtros.Permitir_Opcao_Movimentos_Venda = true;
            uscFiltro_Tipo_Movimento_ComboBoxEdit_Mov.CALTARIX_Carregar(myConexao, true);

            // The rest of the class treats index 0 of these combos as "no value": Limpar selects
            // it, Carregar falls back to it, and Salvar maps it to null.
            _ComboBoxEdit.Carregar_Regiao(myConexao, comboBoxEdit_Regiao, true, "<NÃO DEFINIDO>");
            _ComboBoxEdit.Carregar_Ramo_Atividade(myConexao, comboBoxEdit_Ramo, true, "<NÃO DEFINIDO>");

            uscFiltro_Condicao_Pagto_Persistencia_Simples_Cond.CALTARIX_Permitir_Opcao_Todos = false;
            uscFiltro_Condicao_Pagto_Persistencia_Simples_Cond.CALTARIX_Carregar(myConexao);

            uscFiltro_Transportadora_Persistencia_Simples_Transp.CALTARIX_Permitir_Opcao_Todos = false;
            uscFiltro_Transportadora_Persistencia_Simples_Transp.CALTARIX_Carregar(myConexao);

            myConexao.Fechar();

            // At this point the type is still null, so all address checks are removed and
            // validation runs against an empty set of rules.
            Ajustar_Obrigatoriedades();
        }

        /// <summary>
        /// Keeps the validator in step with three independent flags on the client type: street,
        /// number, district and CEP as one group, then city, then UF. Each flag either adds its
        /// controls with their messages or removes them, and a null type removes all of them.
        /// </summary>
        private void Ajustar_Obrigatoriedades()
        {
            if (myTipo_Cliente != null && myTipo_Cliente.Obrigar_Preenchimento_Endereco)
            {
                caltarixValidacao.CALTARIX_Adicionar_Controle(myEndereco_Comercial.TextEdit_Logradouro, Mensagens_Telas.uscCad_Cliente_Geral__Val_Logradouro);
                caltarixValidacao.CALTARIX_Adicionar_Controle(myEndereco_Comercial.TextEdit_Numero, Mensagens_Telas.uscCad_Cliente_Geral__Val_Numero);
                caltarixValidacao.CALTARIX_Adicionar_Controle(myEndereco_Comercial.TextEdit_Bairro, Mensagens_Telas.uscCad_Cliente_Geral__Val_Bairro);
                caltarixValidacao.CALTARIX_Adicionar_Controle(myEndereco_Comercial.TextEdit_CEP, Mensagens_Telas.uscCad_Cliente_Geral__Val_CEP);
            }
            else
            {
                caltarixValidacao.CALTARIX_Remover_Controle(myEndereco_Comercial.TextEdit_Logradouro);
                caltarixValidacao.CALTARIX_Remover_Controle(myEndereco_Comercial.TextEdit_Numero);
                caltarixValidacao.CALTARIX_Remover_Controle(myEndereco_Comercial.TextEdit_Bairro);
                caltarixValidacao.CALTARIX_Remover_Controle(myEndereco_Comercial.TextEdit_CEP);
            }

            if (myTipo_Cliente != null && myTipo_Cliente.Obrigar_Preenchimento_Cidade)
                caltarixValidacao.CALTARIX_Adicionar_Controle(myEndereco_Comercial.TextEdit_Cidade, Mensagens_Telas.uscCad_Cliente_Geral__Val_Cidade);
            else
            {
                caltarixValidacao.CALTARIX_Remover_Controle(myEndereco_Comercial.TextEdit_Cidade);
            }

            if (myTipo_Cliente != null && myTipo_Cliente.Obrigar_Preenchimento_UF)
                caltarixValidacao.CALTARIX_Adicionar_Controle(myEndereco_Comercial.ComboBoxEdit_UF, Mensagens_Telas.uscCad_Cliente_Geral__Val_UF);
            else
            {
                caltarixValidacao.CALTARIX_Remover_Controle(myEndereco_Comercial.ComboBoxEdit_UF);
            }

            // Re-runs validation so the result matches the rule set just changed.
            caltarixValidacao.CALTARIX_Executar_Validacao(false);
        }

        /// <summary>
        /// Resets generic editors by type through the extension helpers, then the address, combos
        /// and lookups, and finally re-validates so errors reflect the blank state.
        /// </summary>
        public void Limpar()
        {
            ExtControl.CALTARIX_Limpar_Controles_TextEdit(this);
            ExtControl.CALTARIX_Limpar_Controles_CheckEdit(this);
            ExtControl.CALTARIX_Limpar_Controles_ToggleSwitch(this);
            Util.Diversos.Limpar_Controles_CALTARIXTextEditNumero(this);

            myEndereco_Comercial.Limpar();

            // Index 0 rather than -1 keeps the combo on its "no value" entry, which Salvar turns
            // into null.
            comboBoxEdit_Regiao.SelectedIndex = 0;
            comboBoxEdit_Ramo.SelectedIndex = 0;

            // Clears the selected objects directly; the loaded lookup lists stay in place.
            uscFiltro_Vendedor_V1.CALTARIX_Vendedor = null;
            uscFiltro_Vendedor_V2.CALTARIX_Vendedor = null;
            uscFiltro_Vendedor_V3.CALTARIX_Vendedor = null;
            uscFiltro_Vendedor_V4.CALTARIX_Vendedor = null;
            uscFiltro_Transportadora_Persistencia_Simples_Transp.Transportadora = null;
            uscFiltro_Tipo_Movimento_ComboBoxEdit_Mov.CALTARIX_Tipo_Movimento = null;
            uscFiltro_Condicao_Pagto_Persistencia_Simples_Cond.Condicao_Pagamento = null;

            caltarixValidacao.CALTARIX_Executar_Validacao(false);
        }

        /// <summary>
        /// Unlike Preencher_Do_Fornecedor, this dereferences Endereco_Comercial, Cidade, UF and
        /// Pais without checks, so each must be non-null on the client.
        /// </summary>
        public void Carregar()
        {
            myEndereco_Comercial.Logradouro = myCliente.Endereco_Comercial.Logradouro;
            myEndereco_Comercial.Numero = myCliente.Endereco_Comercial.Numero;
            myEndereco_Comercial.Bairro = myCliente.Endereco_Comercial.Bairro;
            myEndereco_Comercial.Complemento = myCliente.Endereco_Comercial.Complemento;
            myEndereco_Comercial.CEP = myCliente.Endereco_Comercial.CEP;
            myEndereco_Comercial.Cidade = myCliente.Endereco_Comercial.Cidade.Nome;
            myEndereco_Comercial.UF = myCliente.Endereco_Comercial.Cidade.UF.Sigla;
            myEndereco_Comercial.Pais = myCliente.Endereco_Comercial.Cidade.Pais.Nome;
            myEndereco_Comercial.Ponto_de_Referencia = myCliente.Endereco_Comercial.Ponto_de_Referencia;
            myEndereco_Comercial.Latitude = myCliente.Endereco_Comercial.Latitude;
            myEndereco_Comercial.Longitude = myCliente.Endereco_Comercial.Longitude;

            textEdit_Telefone_1.Text = myCliente.Telefone_01;
            textEdit_Telefone_2.Text = myCliente.Telefone_02;
            textEdit_FAX.Text = myCliente.FAX;
            textEdit_Celular.Text = myCliente.Celular;
            textEdit_Email_Comercial.Text = myCliente.Email_Comercial;
            textEdit_Site.Text = myCliente.Site;
            evranoTextEditNumero_CX_Postal_1.Valor = myCliente.Caixa_Postal_1;
            evranoTextEditNumero_CX_Postal_2.Valor = myCliente.Caixa_Postal_2;

            uscFiltro_Vendedor_V1.CALTARIX_Vendedor = myCliente.Vendedor_1;
            uscFiltro_Vendedor_V2.CALTARIX_Vendedor = myCliente.Vendedor_2;
            uscFiltro_Vendedor_V3.CALTARIX_Vendedor = myCliente.Vendedor_3;
            uscFiltro_Vendedor_V4.CALTARIX_Vendedor = myCliente.Vendedor_4;

            // A client whose Regiao is null shows index 0, and Salvar then writes null back, so a
            // load-save round trip keeps it null.
            if (myCliente.Regiao != null)
                comboBoxEdit_Regiao.CALTARIX_Posicionar_Item(myCliente.Regiao.ID);
            else
                comboBoxEdit_Regiao.SelectedIndex = 0;

            if (myCliente.Ramo_Atividade != null)
                comboBoxEdit_Ramo.CALTARIX_Posicionar_Item(myCliente.Ramo_Atividade.ID);
            else
                comboBoxEdit_Ramo.SelectedIndex = 0;

            uscFiltro_Transportadora_Persistencia_Simples_Transp.Transportadora = myCliente.Transportadora;
            uscFiltro_Condicao_Pagto_Persistencia_Simples_Cond.Condicao_Pagamento = myCliente.Condicao_Pagamento;
            uscFiltro_Tipo_Movimento_ComboBoxEdit_Mov.CALTARIX_Tipo_Movimento = myCliente.Tipo_Movimento;

            caltarixValidacao.CALTARIX_Executar_Validacao(false);
        }

        /// <summary>
        /// Copies a supplier's contact data into this screen; the address is skipped when null, and
        /// city, UF and country fall back to empty strings. Second phone, postal boxes,
        /// salespersons and the other lookups keep their current values.
        /// </summary>
        public void Preencher_Do_Fornecedor(clsFornecedor fornecedor)
        {
            clsEndereco endereco = fornecedor.Endereco_Comercial;
            if (endereco != null)
            {
                myEndereco_Comercial.Logradouro = endereco.Logradouro;
                myEndereco_Comercial.Numero = endereco.Numero;
                myEndereco_Comercial.Bairro = endereco.Bairro;
                myEndereco_Comercial.Complemento = endereco.Complemento;
                myEndereco_Comercial.CEP = endereco.CEP;
                myEndereco_Comercial.Cidade = endereco.Cidade?.Nome ?? string.Empty;
                myEndereco_Comercial.UF = endereco.Cidade?.UF?.Sigla ?? string.Empty;
                myEndereco_Comercial.Pais = endereco.Cidade?.Pais?.Nome ?? string.Empty;
                myEndereco_Comercial.Ponto_de_Referencia = endereco.Ponto_de_Referencia;
                myEndereco_Comercial.Latitude = endereco.Latitude;
                myEndereco_Comercial.Longitude = endereco.Longitude;
            }

            textEdit_Telefone_1.Text = fornecedor.Telefone_01;
            textEdit_FAX.Text = fornecedor.FAX;
            textEdit_Celular.Text = fornecedor.Celular;
            textEdit_Email_Comercial.Text = fornecedor.Email_Comercial;
            textEdit_Site.Text = fornecedor.Site;

            caltarixValidacao.CALTARIX_Executar_Validacao(false);
        }

        /// <summary>
        /// Writes every control back into myCliente, which must already have a non-null
        /// Endereco_Comercial. Region and activity become new objects carrying only the selected
        /// key as ID.
        /// </summary>
        public void Salvar()
        {
            myCliente.Endereco_Comercial.Logradouro = myEndereco_Comercial.Logradouro;
            myCliente.Endereco_Comercial.Numero = myEndereco_Comercial.Numero;
            myCliente.Endereco_Comercial.Bairro = myEndereco_Comercial.Bairro;
            myCliente.Endereco_Comercial.Complemento = myEndereco_Comercial.Complemento;
            myCliente.Endereco_Comercial.CEP = myEndereco_Comercial.CEP;
            // Replaces the city with new objects holding only the city name, UF abbreviation and
            // country name, each built with a null session; anything else on the previous Cidade
            // is dropped.
            myCliente.Endereco_Comercial.Cidade = new clsCidade((BriveVan.Objetos.clsSessao)null) { Nome = myEndereco_Comercial.Cidade, UF = new clsUF((BriveVan.Objetos.clsSessao)null) { Sigla = myEndereco_Comercial.UF }, Pais = new clsPais((BriveVan.Objetos.clsSessao)null) { Nome = myEndereco_Comercial.Pais } };
            myCliente.Endereco_Comercial.Ponto_de_Referencia = myEndereco_Comercial.Ponto_de_Referencia;
            myCliente.Endereco_Comercial.Latitude = myEndereco_Comercial.Latitude;
            myCliente.Endereco_Comercial.Longitude = myEndereco_Comercial.Longitude;

            myCliente.Telefone_01 = textEdit_Telefone_1.Text;
            myCliente.Telefone_02 = textEdit_Telefone_2.Text;
            myCliente.FAX = textEdit_FAX.Text;
            myCliente.Celular = textEdit_Celular.Text;
            myCliente.Email_Comercial = textEdit_Email_Comercial.Text;
            myCliente.Site = textEdit_Site.Text;
            // Convert.ToInt32 on a decimal rounds to the nearest whole number. The designer mask
            // "#####0" accepts six digits, which the Int32 properties hold.
            myCliente.Caixa_Postal_1 = Convert.ToInt32(evranoTextEditNumero_CX_Postal_1.Valor);
            myCliente.Caixa_Postal_2 = Convert.ToInt32(evranoTextEditNumero_CX_Postal_2.Valor);

            myCliente.Vendedor_1 = uscFiltro_Vendedor_V1.CALTARIX_Vendedor;
            myCliente.Vendedor_2 = uscFiltro_Vendedor_V2.CALTARIX_Vendedor;
            myCliente.Vendedor_3 = uscFiltro_Vendedor_V3.CALTARIX_Vendedor;
            myCliente.Vendedor_4 = uscFiltro_Vendedor_V4.CALTARIX_Vendedor;

            // A selection above 0 is a real entry whose Chave becomes the ID of a new clsRegiao;
            // index 0 stores null.
            if (comboBoxEdit_Regiao.SelectedIndex > 0)
                myCliente.Regiao = new clsRegiao((BriveVan.Objetos.clsSessao)null) { ID = comboBoxEdit_Regiao.CALTARIX_Pegar_Item().Chave };
            else
                myCliente.Regiao = null;

            if (comboBoxEdit_Ramo.SelectedIndex > 0)
                myCliente.Ramo_Atividade = new clsRamo_Atividade((BriveVan.Objetos.clsSessao)null) { ID = comboBoxEdit_Ramo.CALTARIX_Pegar_Item().Chave };
            else
                myCliente.Ramo_Atividade = null;

            myCliente.Transportadora = uscFiltro_Transportadora_Persistencia_Simples_Transp.Transportadora;
            myCliente.Condicao_Pagamento = uscFiltro_Condicao_Pagto_Persistencia_Simples_Cond.Condicao_Pagamento;
            myCliente.Tipo_Movimento = uscFiltro_Tipo_Movimento_ComboBoxEdit_Mov.CALTARIX_Tipo_Movimento;
        }

        /// <summary>
        /// Adds the validator's result to the restrictions, then, for an existing client only, adds
        /// one restriction for each salesperson slot whose selection differs from the stored one,
        /// each tied to the same permission code.
        /// </summary>
        public void Validar(BriveVan._Util.Seguranca.clsRestricoes objRestricoes)
        {
            caltarixValidacao.CALTARIX_Executar_Validacao(false);

            objRestricoes.Adicionar(caltarixValidacao);

            // A new client has a blank ID and skips the salesperson check, so any salespersons may
            // be chosen.
            if (!myCliente.ID.IsNullOrWhiteSpace())
            {
                string id1 = string.Empty;
                string id2 = string.Empty;

                // A null salesperson on either side counts as an empty ID. Example: stored slot 1
                // null and lookup set to ID "7" gives "" versus "7", so a restriction with slot
                // number 1 is added; both null gives "" equal to "", and none is added.
                id1 = myCliente.Vendedor_1 == null ? string.Empty : myCliente.Vendedor_1.ID;
                id2 = uscFiltro_Vendedor_V1.CALTARIX_Vendedor == null ? string.Empty : uscFiltro_Vendedor_V1.CALTARIX_Vendedor.ID;

                if (id1 != id2)
                    objRestricoes.Adicionar(string.Format(Mensagens_Telas.uscCad_Cliente_Geral__Aut_Vendedor, 1), "DRTV_CADCLI_EDITAR_VENDEDOR");

                id1 = myCliente.Vendedor_2 == null ? string.Empty : myCliente.Vendedor_2.ID;
                id2 = uscFiltro_Vendedor_V2.CALTARIX_Vendedor == null ? string.Empty : uscFiltro_Vendedor_V2.CALTARIX_Vendedor.ID;

                if (id1 != id2)
                    objRestricoes.Adicionar(string.Format(Mensagens_Telas.uscCad_Cliente_Geral__Aut_Vendedor, 2), "DRTV_CADCLI_EDITAR_VENDEDOR");

                id1 = myCliente.Vendedor_3 == null ? string.Empty : myCliente.Vendedor_3.ID;
                id2 = uscFiltro_Vendedor_V3.CALTARIX_Vendedor == null ? string.Empty : uscFiltro_Vendedor_V3.CALTARIX_Vendedor.ID;

                if (id1 != id2)
                    objRestricoes.Adicionar(string.Format(Mensagens_Telas.uscCad_Cliente_Geral__Aut_Vendedor, 3), "DRTV_CADCLI_EDITAR_VENDEDOR");

                id1 = myCliente.Vendedor_4 == null ? string.Empty : myCliente.Vendedor_4.ID;
                id2 = uscFiltro_Vendedor_V4.CALTARIX_Vendedor == null ? string.Empty : uscFiltro_Vendedor_V4.CALTARIX_Vendedor.ID;

                if (id1 != id2)
                    objRestricoes.Adicionar(string.Format(Mensagens_Telas.uscCad_Cliente_Geral__Aut_Vendedor, 4), "DRTV_CADCLI_EDITAR_VENDEDOR");
            }
        }

        /// <summary>
        /// Delegates to the embedded address control, which holds the state and country fields.
        /// </summary>
        public void Ajustar_Estado_Pais()
        {
            myEndereco_Comercial.Ajustar_Estado_Pais();
        }
    }
}
