/*
 * A user control that collects one purchase requisition: issuing branch, lot/group, purchase or
 * quote type, requester, priority, product (registered or free text), quantity, delivery date,
 * cost center, project and observations. The constructor builds the controls, then
 * Inicializar_Componentes registers the controls that caltarixValidacao checks, fills the priority
 * list and loads the branch and user lookups through one SQL connection. Verificar_Produto swaps
 * which product input is shown and validated whenever radioGroup_Tipo changes. Validar_Campos runs
 * validation and, on success, copies the inputs into Item; Carregar fills the form from a saved
 * requisition and Bloquear makes it read-only.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraLayout.Utils;
using System;
using System.ComponentModel;
using System.Windows.Forms;
using BriveVan.Objetos;
using BriveVan.Componentes;
using BriveVan.Componentes.CALTARIXCentroCustoReceita;
using BriveVan.Componentes.Extensoes;

namespace BriveVan.Compras.Manutencao_Requisicao_Compra
{
    public partial class uscRequisicao_Compra : DevExpress.XtraEditors.XtraUserControl
    {
        #region Propriedades

        public bool Atribuir_Sequencia_Automaica_Lote_Grupo => this.checkEdit_Lote_Automatico.Checked;

        public string Lote_Grupo => this.textEdit_Grupo.Text;

        public string Observacoes => this.memoEdit_Observacoes.Text;

        public System.Collections.Generic.List<clsCentro_Custo_Receita_Rateio> Centros_Custo => this.caltarixCentroCustoReceita.CALTARIX_Pegar_Centros_Custo_Rateio();

        public clsUsuario Usuario_Requisitante => caltarixFiltro_Usuario_searchLookUpEdit_Requisitante.Usuario;

        public bool Requisicao_Cotacao => this.radioGroup_Tipo_Cotacao.EditValue.ToString() == "COTACAO";

        /// <summary>
        /// The combo keys are "0", "1" and "2", so choosing "Alta" reads key "2", which
        /// Convert.ToInt32 turns into 2 before the cast to ePrioridade.
        /// </summary>
        public clsRequisicao_Compra.ePrioridade Prioridade => (clsRequisicao_Compra.ePrioridade)System.Convert.ToInt32(this.comboBoxEdit_Prioridade.CALTARIX_Pegar_Item().Chave);

        public clsFilial Filial => this.caltarixFiltro_Filial_searchLookUpEdit_Filial.Filial;

        public clsProjeto Projeto => caltarixFiltro_Projeto_Persistencia_Single.CALTARIX_Projeto;

        /// <summary>
        /// Starts as an empty item and is replaced only when Validar_Campos succeeds.
        /// </summary>
        public uscRequisicao_Compra_Multiplo.Req_Multiplo_Item Item { get; private set; } = new uscRequisicao_Compra_Multiplo.Req_Multiplo_Item();

        #endregion Propriedades

        #region Métodos Construtores

        public uscRequisicao_Compra()
        {
            // Must run before Inicializar_Componentes, which uses the controls created here.
            this.InitializeComponent();

            this.Inicializar_Componentes();

            // When automatic sequencing is checked the group field is read-only; unchecking makes
            // it editable and empties it.
            this.checkEdit_Lote_Automatico.CheckedChanged += (s, e) =>
            {
                this.textEdit_Grupo.ReadOnly = this.checkEdit_Lote_Automatico.Checked;
                if (!this.checkEdit_Lote_Automatico.Checked) this.textEdit_Grupo.Text = string.Empty;
            };

            this.radioGroup_Tipo.EditValueChanged += (s, e) => { Verificar_Produto(); };

            // Once a registered product has loaded, focus jumps to the quantity field.
            caltarixFiltro_Produto_Persistencia_Single.CALTARIX_Controle_CALTARIXPersistencia_Single.CALTARIX_Carregou += (s, e) => 
            {
                this.caltarixTextEditNumero_Qtde.Focus();
            };

            this.caltarixValidacao.CALTARIX_ValidandoCampo += CaltarixValidacao_Geral_CALTARIX_ValidandoCampo;
        }

        /// <summary>
        /// Adds a rule for the cost-center combo only: an empty rateio list shows "Centro de Custo
        /// não selecionado." Other controls keep their normal validation.
        /// </summary>
        private void CaltarixValidacao_Geral_CALTARIX_ValidandoCampo(object sender, CALTARIXValidacao.CALTARIXValidacao_ValidandoCampoEventArgs e)
        {
            if (e.Controle_Validado == this.caltarixCentroCustoReceita.CALTARIX_Controle_ComboBoxEdit)
            {
                if (this.caltarixCentroCustoReceita.CALTARIX_Pegar_Centros_Custo_Rateio().Count == 0)
                {
                    e.Tipo_Validacao = CALTARIXValidacao.CALTARIXValidacao_ValidandoCampoEventArgs.eTipo_Validacao.Apenas_Exibir_Mensagem;
                    e.Mensagem_de_Erro = "Centro de Custo não selecionado.";
                }
            }
        }

        #endregion Métodos Construtores

        #region Métodos Privados

        /// <summary>
        /// Keeps exactly one product input visible and validated: the lookup for "CADASTRADO", the
        /// free-text box for "AVULSO". Any other value changes neither input, but validation still
        /// reruns at the end.
        /// </summary>
        private void Verificar_Produto()
        {
            if (this.radioGroup_Tipo.EditValue.ToString() == "CADASTRADO")
            {
                this.caltarixValidacao.CALTARIX_Adicionar_Controle(this.caltarixFiltro_Produto_Persistencia_Single.CALTARIX_Controle_CALTARIXPersistencia_Single);
                this.caltarixValidacao.CALTARIX_Remover_Controle(this.textEdit_Produto);
                this.layoutControlItem_Produto_Cadastrado.Visibility = LayoutVisibility.Always;
                this.layoutControlItem_Produto_Livre.Visibility = LayoutVisibility.Never;
            }
            else if (this.radioGroup_Tipo.EditValue.ToString() == "AVULSO")
            {
                this.caltarixValidacao.CALTARIX_Adicionar_Controle(this.textEdit_Produto);
                this.caltarixValidacao.CALTARIX_Remover_Controle(this.caltarixFiltro_Produto_Persistencia_Single.CALTARIX_Controle_CALTARIXPersistencia_Single);
                this.layoutControlItem_Produto_Livre.Visibility = LayoutVisibility.Always;
                this.layoutControlItem_Produto_Cadastrado.Visibility = LayoutVisibility.Never;
            }

            caltarixValidacao.CALTARIX_Executar_Validacao(false);
        }

        /// <summary>
        /// Builds the initial state. The fixed validated controls are registered first, and
        /// Verificar_Produto runs last so the designer default "CADASTRADO" decides which product
        /// input is active.
        /// </summary>
        private void Inicializar_Componentes()
        {
            this.caltarixValidacao.CALTARIX_Adicionar_Controle(this.dateEdit_Entrega);
            this.caltarixValidacao.CALTARIX_Adicionar_Controle(this.caltarixTextEditNumero_Qtde);
            this.caltarixValidacao.CALTARIX_Adicionar_Controle(this.caltarixCentroCustoReceita.CALTARIX_Controle_ComboBoxEdit);
            this.caltarixValidacao.CALTARIX_Adicionar_Controle(this.radioGroup_Tipo_Cotacao);
            this.caltarixValidacao.CALTARIX_Executar_Validacao(false);

            caltarixCentroCustoReceita.CALTARIX_Adicionar_CC_Padrao(null);

            #region Prioridade

            // BeginUpdate/EndUpdate batch the three additions. DisableTextEditor limits the user
            // to the listed items, and index 0 selects "Normal" (key "0").
            this.comboBoxEdit_Prioridade.Properties.BeginUpdate();
            this.comboBoxEdit_Prioridade.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            this.comboBoxEdit_Prioridade.CALTARIX_Adicionar_Item("0", "Normal");
            this.comboBoxEdit_Prioridade.CALTARIX_Adicionar_Item("1", "Baixa");
            this.comboBoxEdit_Prioridade.CALTARIX_Adicionar_Item("2", "Alta");
            this.comboBoxEdit_Prioridade.Properties.EndUpdate();
            this.comboBoxEdit_Prioridade.SelectedIndex = 0;

            #endregion Prioridade

            // One connection serves both lookups and the server-date query, and is closed once
            // they finish.
            CALTARIX.ConexaoSqlClient cnn = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

            caltarixFiltro_Filial_searchLookUpEdit_Filial.CALTARIX_Permitir_Opcao_Todos = false;
            caltarixFiltro_Filial_searchLookUpEdit_Filial.CALTARIX_Carregar(cnn);
            caltarixFiltro_Filial_searchLookUpEdit_Filial.Filial = Util.Logon.Filial_Atual;

            this.caltarixFiltro_Usuario_searchLookUpEdit_Requisitante.CALTARIX_Carregar(cnn);
            this.caltarixFiltro_Usuario_searchLookUpEdit_Requisitante.Usuario = Util.Logon.Usuario_Logado;

            // The delivery date comes from the server clock rather than the local one. That value
            // also becomes MinValue, so earlier dates cannot be chosen, and it replaces the fixed
            // date set in the designer.
            this.dateEdit_Entrega.DateTime = cnn.Pegar_Data_Servidor();
            this.dateEdit_Entrega.Properties.MinValue = this.dateEdit_Entrega.DateTime;

            cnn.Fechar();

            Verificar_Produto();
        }

        #endregion Métodos Privados

        #region Métodos Públicos

        /// <summary>
        /// Returns the validation result. Only on success is Item rebuilt; on failure the previous
        /// Item stays as it was.
        /// </summary>
        public bool Validar_Campos()
        {
            bool ret_Val = caltarixValidacao.CALTARIX_Executar_Validacao();

            if (ret_Val)
            {
                this.Item = new uscRequisicao_Compra_Multiplo.Req_Multiplo_Item();

                // A registered product supplies its key, code, description and unit ID. A
                // free-text item gets an empty ID and unit, the code "<ITEM AVULSO>" and the
                // trimmed text, so "  Parafuso " becomes "Parafuso".
                if (this.radioGroup_Tipo.EditValue.ToString() == "CADASTRADO")
                {
                    this.Item.ID = this.caltarixFiltro_Produto_Persistencia_Single.CALTARIX_Produto.Pkey;
                    this.Item.Codigo = this.caltarixFiltro_Produto_Persistencia_Single.CALTARIX_Produto.Codigo;
                    this.Item.Descricao = this.caltarixFiltro_Produto_Persistencia_Single.CALTARIX_Produto.Descricao;
                    this.Item.UN = this.caltarixFiltro_Produto_Persistencia_Single.CALTARIX_Produto.Unidade_Medida.ID;
                }
                else if (this.radioGroup_Tipo.EditValue.ToString() == "AVULSO")
                {
                    this.Item.ID = string.Empty;
                    this.Item.Codigo = "<ITEM AVULSO>";
                    this.Item.Descricao = this.textEdit_Produto.Text.Trim();
                    this.Item.UN = string.Empty;
                }

                this.Item.Entrega = this.dateEdit_Entrega.DateTime;
                this.Item.Quantidade = this.caltarixTextEditNumero_Qtde.Valor;
            }

            return ret_Val;
        }

        /// <summary>
        /// Copies a saved requisition into the controls. The requester, the automatic-sequence
        /// checkbox and the confirmed Item are not touched.
        /// </summary>
        public void Carregar(clsRequisicao_Compra objRequisicao)
        {
            this.caltarixFiltro_Filial_searchLookUpEdit_Filial.Filial = objRequisicao.Filial;

            this.comboBoxEdit_Prioridade.CALTARIX_Posicionar_Item(((int)objRequisicao.Prioridade).ToString());

            this.dateEdit_Entrega.DateTime = objRequisicao.Data_Entrega;

            this.memoEdit_Observacoes.Text = objRequisicao.Observacoes;

            // A null Produto marks a free-text item. Setting radioGroup_Tipo.EditValue fires
            // EditValueChanged, so Verificar_Produto switches the visible and validated product
            // input before the value is filled.
            if (objRequisicao.Produto != null)
            {
                this.radioGroup_Tipo.EditValue = "CADASTRADO";
                this.caltarixFiltro_Produto_Persistencia_Single.CALTARIX_Produto = objRequisicao.Produto;
            }
            else
            {
                this.radioGroup_Tipo.EditValue = "AVULSO";
                this.textEdit_Produto.Text = objRequisicao.Produto_Avulso;
            }

            this.caltarixTextEditNumero_Qtde.Valor = objRequisicao.Quantidade;

            this.textEdit_Grupo.Text = objRequisicao.Lote_Grupo;

            this.caltarixCentroCustoReceita.CALTARIX_Adicionar(objRequisicao.Centro_Custo_Rateio);

            // Requisicao_Para_Cotacao maps to "COTACAO", otherwise to "COMPRA", which is the same
            // pair read back by Requisicao_Cotacao.
            if (objRequisicao.Requisicao_Para_Cotacao) this.radioGroup_Tipo_Cotacao.EditValue = "COTACAO";
            else this.radioGroup_Tipo_Cotacao.EditValue = "COMPRA";

            caltarixFiltro_Projeto_Persistencia_Single.CALTARIX_Projeto = objRequisicao.Projeto;
        }

        /// <summary>
        /// Extension calls lock controls by editor type. The lines after them then set the radio
        /// groups, priority combo, product and project lookups one by one, and disable the checkbox
        /// instead of making it read-only.
        /// </summary>
        public void Bloquear()
        {
            this.CALTARIX_Bloquear_Controles_CheckEdit(true);
            this.CALTARIX_Bloquear_Controles_DateEdit(true);
            this.CALTARIX_Bloquear_Controles_MemoEdit(true);
            this.CALTARIX_Bloquear_Controles_TextEdit(true);
            this.CALTARIX_Bloquear_Controles_SimpleButton(true);
            this.CALTARIX_Bloquear_Controles_SearchLookUpEdit(true);

            this.radioGroup_Tipo.ReadOnly = true;
            this.radioGroup_Tipo_Cotacao.ReadOnly = true;
            this.caltarixFiltro_Produto_Persistencia_Single.CALTARIX_Controle_CALTARIXPersistencia_Single.CALTARIX_ReadOnly = true;
            this.checkEdit_Lote_Automatico.Enabled = false;
            this.comboBoxEdit_Prioridade.ReadOnly = true;
            this.caltarixFiltro_Projeto_Persistencia_Single.CALTARIX_Controle_CALTARIXPersistencia_Single.CALTARIX_ReadOnly = true;
        }

        #endregion Métodos Públicos
    }
}
