/*
 * A user control that edits a client's general data: commercial address, phones, email, site, two
 * postal boxes, four vendors, region, line of business, carrier, payment condition and movement
 * type. The constructor builds the designer controls, embeds an address editor and fills every
 * selector from one database connection. Callers first assign Cliente (and optionally
 * Tipo_Cliente), then call Carregar to copy the client into the controls, Validar to collect
 * restrictions, and Salvar to copy the controls back into the same client object. Tipo_Cliente
 * decides which address fields the validator treats as required.
 */
using CALTARIX;
using CALTARIX.Dominio;
using CALTARIX.Extensions;
using CALTARIX.Winforms.Componentes;
using BriveVan._Componentes._Util;
using BriveVan._Componentes.EdicaoLinhaTexto.UscED_Controle_Texto;
using BriveVan._Util.Seguranca;
using BriveVan.Componentes;
using BriveVan.Componentes.Dados;
using BriveVan.Componentes.Desenho;
using BriveVan.Componentes.Enums;
using BriveVan.Componentes.Extensoes;
using BriveVan.Componentes.Janelas;
using BriveVan.Consultas.Dados;
using BriveVan.Consultas.Filtros;
using BriveVan.Enumeradores;
using BriveVan.Idiomas;
using BriveVan.Objetos;
using BriveVan.Objetos.RelacionamentoFakes;
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraCharts.Native;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraLayout;
using DevExpress.XtraTab;
using Microsoft.Win32;
using System;
using System.Windows.Forms;

namespace BriveVan.Cadastros.Vendas.Manutencao_Clientes.Cliente
{
    public partial class uscCad_Cliente_Geral : UserControl, I_uscCad_Cliente
    {
        #region Atributos
        /// <summary>
        /// Client being edited; Carregar reads from it, Salvar writes into it, and Validar compares
        /// it against the screen, so it must be assigned before any of them runs.
        /// </summary>
        private clsCliente myCliente;
        /// <summary>
        /// Client type that drives the required address fields; while it is null,
        /// Ajustar_Obrigatoriedades removes every address rule.
        /// </summary>
        private clsTipo_Cliente myTipo_Cliente;

        /// <summary>
        /// Re-raised from the embedded address editor with that editor's sender and arguments, so
        /// listeners never subscribe to the inner control directly.
        /// </summary>
        public event EventHandler<CALTARIXEndereco_Completo.CALTARIX_Estado_Mudou_EventArgs> CALTARIX_Estado_Mudou;
        #endregion

        #region Propriedades
        /// <summary>
        /// Write-only; assigning it does not refresh the screen, so Carregar must be called
        /// afterwards.
        /// </summary>
        public clsCliente Cliente
        {
            set
            {
                myCliente = value;
            }
        }

        /// <summary>
        /// Write-only; the setter reapplies the required-field rules immediately, so changing the
        /// type while editing updates validation at once.
        /// </summary>
        public clsTipo_Cliente Tipo_Cliente
        {
            set
            {
                myTipo_Cliente = value;
                this.Ajustar_Obrigatoriedades();
            }
        }

        public CALTARIXCadastroCRUD.CALTARIXCadastroCRUD caltarixCadastroCRUD_Cliente { get; set; }

        /// <summary>
        /// Exposes the embedded address editor itself, not a copy of its values.
        /// </summary>
        public CALTARIXEndereco_Completo Endereco_Comercial
        {
            get
            {
                return myEndereco_Comercial;
            }
        }

        #endregion

        #region Métodos Construtores
        /// <summary>
        /// The field initializer for myEndereco_Comercial runs before this body, so the address
        /// editor exists when the event is wired and when Inicializar_Componentes places it on the
        /// form.
        /// </summary>
        public uscCad_Cliente_Geral()
        {
            InitializeComponent();

            // Subscribed only after InitializeComponent, so the forwarding lambda lives as long as
            // this control and passes the original sender through unchanged.
            myEndereco_Comercial.CALTARIX_Estado_Mudou += (s, e) => { this.CALTARIX_Estado_Mudou?.Invoke(s, e); };

            Inicializar_Componentes();
        }

        #endregion

        #region Métodos
        /// <summary>
        /// Created once per control and reused for every client loaded; Limpar clears it instead of
        /// replacing it.
        /// </summary>
        private CALTARIXEndereco_Completo myEndereco_Comercial = new CALTARIXEndereco_Completo();

        /// <summary>
        /// Places the address editor, fills all database-backed selectors over one shared
        /// connection, then applies the initial required-field rules.
        /// </summary>
        private void Inicializar_Componentes()
        {
            this.Dock = DockStyle.Fill;
            myEndereco_Comercial.CALTARIX_Habilitar_Mascara_EX = true;

            // Clearing first keeps the host panel holding only the address editor, whatever the
            // designer left in it.
            xtraUserControl_Endereco_Comercial.Controls.Clear();
            xtraUserControl_Endereco_Comercial.Controls.Add(myEndereco_Comercial);
            // One connection serves all the loads below and is closed at the end, so any new
            // loader added here must come before Fechar.
            ConexaoSqlClient mConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

            // Each vendor selector drops the "all" option before loading, because a client stores
            // one concrete vendor per slot, or none.
            this.uscFiltro_Vendedor_V1.Permitir_Opcao_Todos = false;
            this.uscFiltro_Vendedor_V1.Carregar(mConexao);
            this.uscFiltro_Vendedor_V2.Permitir_Opcao_Todos = false;
            this.uscFiltro_Vendedor_V2.Carregar(mConexao);
            this.uscFiltro_Vendedor_V3.Permitir_Opcao_Todos = false;
            this.uscFiltro_Vendedor_V3.Carregar(mConexao);
            this.uscFiltro_Vendedor_V4.Permitir_Opcao_Todos = false;
            this.uscFiltro_Vendedor_V4.Carregar(mConexao);

            // The designer enables every movement option; these three are switched off before
            // Carregar so the list is built without them, leaving sales movements enabled.
            uscFiltro_Tipo_Movimento_ComboBoxEdit_Mov.CALTARIX_Permitir_Opcao_Movimentos_Devolucao_Venda = false;
            uscFiltro_Tipo_Movimento_ComboBoxEdit_Mov.CALTARIX_Permitir_Opcao_Movimentos_Vendas_e_Devolucao_Venda = false;
            uscFiltro_Tipo_Movimento_ComboBoxEdit_Mov.CALTARIX_Permitir_Opcao_Todos = false;

            uscFiltro_Tipo_Movimento_ComboBoxEdit_Mov.Carregar(mConexao, uscFiltro_Tipo_Movimento_ComboBoxEdit.eOpcao_TM.Sim, uscFiltro_Tipo_Movimento_ComboBoxEdit.eOpcao_TM_ES.Saida);

            // Both combos receive a placeholder entry; the rest of this class treats index 0 as
            // "no region" or "no line of business", so the placeholder must stay first.
            _ComboBoxEdit.Carregar_Regiao(mConexao, comboBoxEdit_Regiao, true, "<NÃO DEFINIDO>");
            _ComboBoxEdit.Carregar_Ramo_Atividade(mConexao, comboBoxEdit_Ramo, true, "<NÃO DEFINIDO>");

            mConexao.Fechar();

            // At construction myTipo_Cliente is still null, so this call only removes address
            // rules and refreshes the validator.
            this.Ajustar_Obrigatoriedades();
        }

        /// <summary>
        /// For each of three groups, either registers the address controls with their messages or
        /// removes them. Example: Obrigar_Preenchimento_Endereco true, Cidade false, UF true makes
        /// Logradouro, Numero, Bairro, CEP and UF required while Cidade is dropped.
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
            {
                caltarixValidacao.CALTARIX_Adicionar_Controle(myEndereco_Comercial.TextEdit_Cidade, Mensagens_Telas.uscCad_Cliente_Geral__Val_Cidade);
            }
            else
            {
                caltarixValidacao.CALTARIX_Remover_Controle(myEndereco_Comercial.TextEdit_Cidade);
            }

            if (myTipo_Cliente != null && myTipo_Cliente.Obrigar_Preenchimento_UF)
            {
                caltarixValidacao.CALTARIX_Adicionar_Controle(myEndereco_Comercial.ComboBoxEdit_UF, Mensagens_Telas.uscCad_Cliente_Geral__Val_UF);
            }
            else
            {
                caltarixValidacao.CALTARIX_Remover_Controle(myEndereco_Comercial.ComboBoxEdit_UF);
            }
            // Re-runs validation so error marks reflect the rules just changed, including ones
            // cleared by a removal.
            caltarixValidacao.CALTARIX_Executar_Validacao();
        }

        /// <summary>
        /// Returns every control to its empty state without touching myCliente, then refreshes
        /// validation so required-field marks appear for the blank form.
        /// </summary>
        public void Limpar()
        {
            this.CALTARIX_Limpar_Controles_TextEdit();
            this.CALTARIX_Limpar_Controles_CheckEdit();
            this.CALTARIX_Limpar_Controles_ToggleSwitch();

            // CALTARIXTextEditNumero controls are cleared by a separate helper from the TextEdit,
            // CheckEdit and ToggleSwitch extensions above.
            Util.Diversos.Limpar_Controles_CALTARIXTextEditNumero(this);
            this.myEndereco_Comercial.Limpar();

            // Index 0 is the placeholder entry, matching the "nothing chosen" case that Salvar
            // maps to null.
            comboBoxEdit_Regiao.SelectedIndex = 0;
            comboBoxEdit_Ramo.SelectedIndex = 0;

            this.uscFiltro_Vendedor_V1.Vendedor = null;
            this.uscFiltro_Vendedor_V2.Vendedor = null;
            this.uscFiltro_Vendedor_V3.Vendedor = null;
            this.uscFiltro_Vendedor_V4.Vendedor = null;
            this.uscFiltro_Transportadora_Persistencia_Simples_Transp.Transportadora = null;
            this.uscFiltro_Tipo_Movimento_ComboBoxEdit_Mov.CALTARIX_Tipo_Movimento = null;
            this.uscFiltro_Condicao_Pagto_Persistencia_Simples_Cond.Condicao_Pagamento= null;

            caltarixValidacao.CALTARIX_Executar_Validacao();
        }

        /// <summary>
        /// Copies myCliente into the controls; the address block reads Cidade, its UF and its Pais
        /// through nested properties, so the loaded client is expected to carry all three.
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

            this.textEdit_Telefone_1.Text = myCliente.Telefone_01;
            this.textEdit_Telefone_2.Text = myCliente.Telefone_02;
            this.textEdit_FAX.Text = myCliente.FAX;
            this.textEdit_Celular.Text = myCliente.Celular;
            this.textEdit_Email_Comercial.Text = myCliente.Email_Comercial;
            this.textEdit_Site.Text = myCliente.Site;
            this.evranoTextEditNumero_CX_Postal_1.Valor = myCliente.Caixa_Postal_1;
            this.evranoTextEditNumero_CX_Postal_2.Valor = myCliente.Caixa_Postal_2;

            this.uscFiltro_Vendedor_V1.Vendedor = myCliente.Vendedor_1;
            this.uscFiltro_Vendedor_V2.Vendedor = myCliente.Vendedor_2;
            this.uscFiltro_Vendedor_V3.Vendedor = myCliente.Vendedor_3;
            this.uscFiltro_Vendedor_V4.Vendedor = myCliente.Vendedor_4;

            // A null region selects the placeholder; otherwise the combo is positioned on the
            // entry whose key matches the region ID.
            if (myCliente.Regiao != null)
                comboBoxEdit_Regiao.CALTARIX_Posicionar_Item(myCliente.Regiao.ID);
            else
                comboBoxEdit_Regiao.SelectedIndex = 0;

            if (myCliente.Ramo_Atividade != null)
                comboBoxEdit_Ramo.CALTARIX_Posicionar_Item(myCliente.Ramo_Atividade.ID);
            else
                comboBoxEdit_Ramo.SelectedIndex = 0;

            this.uscFiltro_Transportadora_Persistencia_Simples_Transp.Transportadora = myCliente.Transportadora;
            this.uscFiltro_Condicao_Pagto_Persistencia_Simples_Cond.Condicao_Pagamento = myCliente.Condicao_Pagamento;
            this.uscFiltro_Tipo_Movimento_ComboBoxEdit_Mov.CALTARIX_Tipo_Movimento = myCliente.Tipo_Movimento;

            // Validation runs after all values are in place so marks reflect the loaded client
            // rather than the previous one.
            caltarixValidacao.CALTARIX_Executar_Validacao();
        }

        /// <summary>
        /// Writes the screen back into myCliente in place; nothing is persisted here and the caller
        /// owns saving the object.
        /// </summary>
        public void Salvar()
        {
            myCliente.Endereco_Comercial.Logradouro = myEndereco_Comercial.Logradouro;
            myCliente.Endereco_Comercial.Numero = myEndereco_Comercial.Numero;
            myCliente.Endereco_Comercial.Bairro = myEndereco_Comercial.Bairro;
            myCliente.Endereco_Comercial.Complemento = myEndereco_Comercial.Complemento;
            myCliente.Endereco_Comercial.CEP = myEndereco_Comercial.CEP;
            // City, state and country are rebuilt from the names and abbreviation typed in the
            // editor, with no IDs, replacing whatever city object the client held.
            myCliente.Endereco_Comercial.Cidade = new clsCidade
            {
                Nome = myEndereco_Comercial.Cidade,
                UF = new clsUF { Sigla = myEndereco_Comercial.UF },
                Pais = new clsPais { Nome = myEndereco_Comercial.Pais }
            };
            myCliente.Endereco_Comercial.Ponto_de_Referencia = myEndereco_Comercial.Ponto_de_Referencia;
            myCliente.Endereco_Comercial.Latitude = myEndereco_Comercial.Latitude;
            myCliente.Endereco_Comercial.Longitude = myEndereco_Comercial.Longitude;

            myCliente.Telefone_01 = this.textEdit_Telefone_1.Text;
            myCliente.Telefone_02 = this.textEdit_Telefone_2.Text;
            myCliente.FAX = this.textEdit_FAX.Text;
            myCliente.Celular = this.textEdit_Celular.Text;
            myCliente.Email_Comercial = this.textEdit_Email_Comercial.Text;
            myCliente.Site = this.textEdit_Site.Text;
            // The editors hold decimals; Convert.ToInt32 rounds to the nearest integer with ties
            // to even, so 12.5 would become 12, although the "#####0" mask entered in the designer
            // takes whole numbers only.
            myCliente.Caixa_Postal_1 = Convert.ToInt32(this.evranoTextEditNumero_CX_Postal_1.Valor);
            myCliente.Caixa_Postal_2 = Convert.ToInt32(this.evranoTextEditNumero_CX_Postal_2.Valor);

            myCliente.Vendedor_1 = this.uscFiltro_Vendedor_V1.Vendedor;
            myCliente.Vendedor_2 = this.uscFiltro_Vendedor_V2.Vendedor;
            myCliente.Vendedor_3 = this.uscFiltro_Vendedor_V3.Vendedor;
            myCliente.Vendedor_4 = this.uscFiltro_Vendedor_V4.Vendedor;

            // Index 0 is the placeholder, so only a real choice creates a region, and it carries
            // just the key taken from the selected item.
            if (comboBoxEdit_Regiao.SelectedIndex > 0)
                myCliente.Regiao = new clsRegiao { ID = comboBoxEdit_Regiao.CALTARIX_Pegar_Item().Chave };
            else
                myCliente.Regiao = null;

            if (comboBoxEdit_Ramo.SelectedIndex > 0)
                myCliente.Ramo_Atividade = new clsRamo_Atividade { ID = comboBoxEdit_Ramo.CALTARIX_Pegar_Item().Chave };
            else
                myCliente.Ramo_Atividade = null;

            myCliente.Transportadora = this.uscFiltro_Transportadora_Persistencia_Simples_Transp.Transportadora;
            myCliente.Condicao_Pagamento = this.uscFiltro_Condicao_Pagto_Persistencia_Simples_Cond.Condicao_Pagamento;
            myCliente.Tipo_Movimento = this.uscFiltro_Tipo_Movimento_ComboBoxEdit_Mov.CALTARIX_Tipo_Movimento;
        }

        /// <summary>
        /// Adds the validator's failures to objRestricoes, then, for a client that already has an
        /// ID, adds a permission-bound restriction for each vendor slot whose selection differs
        /// from the client object.
        /// </summary>
        public void Validar(clsRestricoes objRestricoes)
        {
            caltarixValidacao.CALTARIX_Executar_Validacao();
            // The validator is run first so the restrictions added reflect current field contents.
            objRestricoes.Adicionar(caltarixValidacao);

            // New clients (null, empty or blank ID) skip the vendor checks, so choosing vendors on
            // creation needs no extra permission.
            if (!string.IsNullOrWhiteSpace(myCliente.ID))
            {
                // A missing vendor on either side counts as an empty ID. Example: stored vendor ID
                // "7" and no vendor on screen compare "7" with "" and add a restriction; both null
                // compare "" with "" and add nothing.
                string mIDModificado = string.Empty;
                string mIDAtual = string.Empty;

                if (myCliente.Vendedor_1 == null)
                    mIDModificado = string.Empty;
                else
                    mIDModificado = myCliente.Vendedor_1.ID;

                if (this.uscFiltro_Vendedor_V1.Vendedor == null)
                    mIDAtual = string.Empty;
                else
                    mIDAtual = this.uscFiltro_Vendedor_V1.Vendedor.ID;

                // The slot number fills the message, and every slot uses the same permission key,
                // so one grant covers changes to any of the four vendors.
                if (mIDModificado != mIDAtual)
                    objRestricoes.Adicionar(string.Format(Mensagens_Telas.uscCad_Cliente_Geral__Aut_Vendedor, 1), "DRTV_CADCLI_EDITAR_VENDEDOR");

                // Same comparison for the second slot; the two ID variables are reused and
                // overwritten before each test.
                if (myCliente.Vendedor_2 == null)
                    mIDModificado = string.Empty;
                else
                    mIDModificado = myCliente.Vendedor_2.ID;

                if (this.uscFiltro_Vendedor_V2.Vendedor == null)
                    mIDAtual = string.Empty;
                else
                    mIDAtual = this.uscFiltro_Vendedor_V2.Vendedor.ID;

                if (mIDModificado != mIDAtual)
                    objRestricoes.Adicionar(string.Format(Mensagens_Telas.uscCad_Cliente_Geral__Aut_Vendedor, 2), "DRTV_CADCLI_EDITAR_VENDEDOR");

                if (myCliente.Vendedor_3 == null)
                    mIDModificado = string.Empty;
                else
                    mIDModificado = myCliente.Vendedor_3.ID;

                if (this.uscFiltro_Vendedor_V3.Vendedor == null)
                    mIDAtual = string.Empty;
                else
                    mIDAtual = this.uscFiltro_Vendedor_V3.Vendedor.ID;

                if (mIDModificado != mIDAtual)
                    objRestricoes.Adicionar(string.Format(Mensagens_Telas.uscCad_Cliente_Geral__Aut_Vendedor, 3), "DRTV_CADCLI_EDITAR_VENDEDOR");

                // myCliente still holds the loaded vendors only until Salvar copies the selectors
                // in; once it has, every slot matches and none of these restrictions is added, so
                // Validar must run before Salvar.
                if (myCliente.Vendedor_4 == null)
                    mIDModificado = string.Empty;
                else
                    mIDModificado = myCliente.Vendedor_4.ID;

                if (this.uscFiltro_Vendedor_V4.Vendedor == null)
                    mIDAtual = string.Empty;
                else
                    mIDAtual = this.uscFiltro_Vendedor_V4.Vendedor.ID;

                if (mIDModificado != mIDAtual)
                    objRestricoes.Adicionar(string.Format(Mensagens_Telas.uscCad_Cliente_Geral__Aut_Vendedor, 4), "DRTV_CADCLI_EDITAR_VENDEDOR");
            }
        }

        /// <summary>
        /// Passes straight to the address editor so callers can adjust its state and country fields
        /// without reaching into Endereco_Comercial.
        /// </summary>
        public void Ajustar_Estado_Pais()
        {
            myEndereco_Comercial.Ajustar_Estado_Pais();
        }
        #endregion
    }
}
