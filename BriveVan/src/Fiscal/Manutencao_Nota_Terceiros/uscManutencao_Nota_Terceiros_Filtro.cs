/*
 * Holds the filter inputs for third-party invoice maintenance and exposes each one as a property
 * that reads or writes the child control directly, so the control keeps no filter state of its
 * own. The constructor builds the layout, loads the lookup lists and defaults through
 * Inicializar_Componentes, and then attaches the event handlers. The Emitente radio switches which
 * picker is shown, supplier or client. The navigation container's refresh and clear events are
 * either passed on to the host or used to reset every field through Limpar_Filtros.
 */
using BriveVan.Componentes.Filtros;
using BriveVan.Componentes.Extensoes;
using BriveVan.Negocios.Fiscal.Nota_Fiscal_Terceiros;
using DevExpress.XtraEditors.Controls;
using System;
using System.Windows.Forms;
using BriveVan.Objetos;

namespace BriveVan.Fiscal.Manutencao_Nota_Terceiros
{
    public partial class uscManutencao_Nota_Terceiros_Filtro : DevExpress.XtraEditors.XtraUserControl
    {
        #region Eventos

        /// <summary>
        /// Raised when the embedded navigation container asks for a refresh, with this control as
        /// sender; the host reads the properties below to build its query.
        /// </summary>
        public event EventHandler<EventArgs> CALTARIX_Atualizar_Grid;

        #endregion

        #region Propriedades

        public Objetos.clsFilial Filial
        {
            get { return caltarixFiltro_Filial_searchLookUpEdit.Filial; }
            set { caltarixFiltro_Filial_searchLookUpEdit.Filial = value; }
        }

        public Objetos.clsTipo_Movimento Tipo_Movimento
        {
            get { return caltarixFiltro_Tipo_Movimento_searchLookUpEdit.CALTARIX_Tipo_Movimento; }
            set { caltarixFiltro_Tipo_Movimento_searchLookUpEdit.CALTARIX_Tipo_Movimento = value; }
        }

        /// <summary>
        /// Maps the period radio's string keys to the enum; any EditValue other than "EMISSAO" is
        /// read as Entrada.
        /// </summary>
        public Nota_Terceiros_Filtro.eTipo_Data Tipo_Data
        {
            get
            {
                if (radioGroup_Periodo_Tipo.EditValue.ToString() == "EMISSAO")
                    return Nota_Terceiros_Filtro.eTipo_Data.Emissao;
                else
                    return Nota_Terceiros_Filtro.eTipo_Data.Entrada;
            }
            set
            {
                if (value == Nota_Terceiros_Filtro.eTipo_Data.Emissao)
                    radioGroup_Periodo_Tipo.EditValue = "EMISSAO";
                else
                    radioGroup_Periodo_Tipo.EditValue = "ENTRADA";
            }
        }

        public bool Data_Preenchida
        {
            get { return caltarixPeriodo.CALTARIX_Data_Preenchida; }
        }

        public DateTime Data_Inicial
        {
            get { return caltarixPeriodo.CALTARIX_Data_Inicial; }
            set { caltarixPeriodo.CALTARIX_Data_Inicial = value; }
        }

        public DateTime Data_Final
        {
            get { return caltarixPeriodo.CALTARIX_Data_Final; }
            set { caltarixPeriodo.CALTARIX_Data_Final = value; }
        }

        /// <summary>
        /// Same string-to-enum mapping as Tipo_Data; anything but "FORNECEDOR" counts as Cliente.
        /// </summary>
        public Nota_Terceiros_Filtro.eTipo_Emitente Tipo_Emitente
        {
            get
            {
                if (radioGroup_Emitente.EditValue.ToString() == "FORNECEDOR")
                    return Nota_Terceiros_Filtro.eTipo_Emitente.Fornecedor;
                else
                    return Nota_Terceiros_Filtro.eTipo_Emitente.Cliente;
           }
            set
            {
                if (value == Nota_Terceiros_Filtro.eTipo_Emitente.Fornecedor)
                    radioGroup_Emitente.EditValue = "FORNECEDOR";
                else
                    radioGroup_Emitente.EditValue = "CLIENTE";
            }
        }

        /// <summary>
        /// Read-only; the list fragment comes as-is from the multi-select supplier control.
        /// </summary>
        public string Fornecedores_SQL_IN
        {
            get { return caltarixFiltro_Fornecedor_Persistencia_Multi.CALTARIX_Fornecedores_SQL_IN; }
        }

        public string Clientes_SQL_IN
        {
            get { return caltarixFiltro_Cliente_Persistencia_Multi.CALTARIX_Clientes_SQL_IN; }
        }

        /// <summary>
        /// Read-only text of the PC de Origem box, returned untrimmed.
        /// </summary>
        public string Pedido_Origem
        {
            get { return textEdit_PC_Origem.Text; }
        }

        public string Produtos_SQL_IN
        {
            get { return caltarixFiltro_Produto_Persistencia_Multi.CALTARIX_Produtos_SQL_IN; }
        }

        public string Lote
        {
            get { return textEdit_Lote.Text; }
            set { textEdit_Lote.Text = value; }
        }

        public string Arquivo {
            get { return textEdit_Arquivo.Text; }
            set { textEdit_Arquivo.Text = value; }
        }

        public bool Apenas_Quarentena_Requisitos
        {
            get { return checkEdit_Quarentena.Checked; }
            set { checkEdit_Quarentena.Checked = value; }
        }

        public Nota_Terceiros_Filtro.eAuditoria_SPED Auditoria_SPED
        {
            get { return (Nota_Terceiros_Filtro.eAuditoria_SPED)Convert.ToInt32(comboBoxEdit_SPED.CALTARIX_Pegar_Item().Chave); }
            set { comboBoxEdit_SPED.SelectedIndex = (int)value; }
        }

        public string CFOP
        {
            get { return textEdit_CFOP.Text; }
            set { textEdit_CFOP.Text = value; }
        }

        public string Serie
        {
            get { return textEdit_Serie.Text; }
            set { textEdit_Serie.Text = value; }
        }

        public string Numero
        {
            get { return textEdit_Numero.Text; }
            set { textEdit_Numero.Text = value; }
        }

        public string Serie_Modelo
        {
            get
            {
                // The key "-1" becomes an empty string, so callers get an empty string rather than
                // that key.
                if (comboBoxEdit_Modelo.CALTARIX_Pegar_Item().Chave == "-1")
                    return string.Empty;
                else
                    return comboBoxEdit_Modelo.CALTARIX_Pegar_Item().Chave;
            }
            set
            {
                // Passes -1 as the second argument when positioning the model list on the given
                // key.
                comboBoxEdit_Modelo.CALTARIX_Posicionar_Item(value, -1);
            }
        }

        #endregion

        #region Contrutor

        public uscManutencao_Nota_Terceiros_Filtro()
        {
            InitializeComponent();

            // Must run before the handlers below are attached, so the defaults set by
            // Limpar_Filtros here raise no EditValueChanged on the Emitente radio.
            Inicializar_Componentes();

            // Shows only the picker that matches the chosen emitente, Fornecedor or Cliente. The
            // hidden one keeps its selection, because this handler does not clear it.
            this.radioGroup_Emitente.EditValueChanged += delegate(object s, EventArgs e)
            {
                if (this.Tipo_Emitente == Nota_Terceiros_Filtro.eTipo_Emitente.Fornecedor)
                {
                    layoutControlItem_Fornecedor.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                    layoutControlItem_Cliente.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                }
                else
                {
                    layoutControlItem_Cliente.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                    layoutControlItem_Fornecedor.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                }
            };

            this.caltarixMenu_Navegacao_Filtro_Container_Principal.CALTARIX_Atualizar_Grid += delegate(object s, EventArgs e)
            {
                // Passes on the container's EventArgs but replaces the sender with this control.
                if (CALTARIX_Atualizar_Grid != null)
                    CALTARIX_Atualizar_Grid(this, e);
            };

            // Clearing is handled here entirely; the host gets no notification beyond the
            // resulting field changes.
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.CALTARIX_Limpar_Filtros += delegate(object s, EventArgs e)
            {
                this.Limpar_Filtros();
            };
        }

        #endregion

        #region Métodos

        private void Inicializar_Componentes()
        {
            // One connection is shared by the three loads below and closed once they finish.
            var con = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

            caltarixFiltro_Filial_searchLookUpEdit.CALTARIX_Permitir_Opcao_Todos = true;
            caltarixFiltro_Filial_searchLookUpEdit.CALTARIX_Carregar(con);

            caltarixFiltro_Tipo_Movimento_searchLookUpEdit.CALTARIX_Permitir_Opcao_Todos = true;
            caltarixFiltro_Tipo_Movimento_searchLookUpEdit.CALTARIX_Filtros.Tipo = BriveVan.Negocios.Fiscal.Tipo_Movimento.Manutencao_Tipos_Movimento_Filtro.eMV_Tipo.Entrada;
            // The movement-type list is limited to entry types before loading.
            caltarixFiltro_Tipo_Movimento_searchLookUpEdit.CALTARIX_Carregar(con, false);

            comboBoxEdit_Modelo.CALTARIX_Carregar_Modelo_Fiscal(con, true, "<TODOS>");

            con.Fechar();

            // Hides the text editor, so the SPED combo can only be set by picking one of the three
            // items added below.
            comboBoxEdit_SPED.Properties.TextEditStyle = TextEditStyles.HideTextEditor;
            // Item keys are the enum's numeric values as strings, which the Auditoria_SPED getter
            // parses back with Convert.ToInt32.
            comboBoxEdit_SPED.CALTARIX_Adicionar_Item(Convert.ToInt16(Nota_Terceiros_Filtro.eAuditoria_SPED.Todos).ToString(), "<TODOS>");
            comboBoxEdit_SPED.CALTARIX_Adicionar_Item(Convert.ToInt16(Nota_Terceiros_Filtro.eAuditoria_SPED.Auditados).ToString(), "SIM");
            comboBoxEdit_SPED.CALTARIX_Adicionar_Item(Convert.ToInt16(Nota_Terceiros_Filtro.eAuditoria_SPED.Nao_Auditados).ToString(), "NÃO");

            // Set by hand because the Emitente visibility handler is not attached yet when the
            // default "FORNECEDOR" is applied.
            this.layoutControlItem_Cliente.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
 
            this.Limpar_Filtros();
        }

        /// <summary>
        /// Restores every filter to its default. It runs once at start-up and again on each clear
        /// request from the navigation container.
        /// </summary>
        private void Limpar_Filtros()
        {
            // Resets the branch to the logged-on user's current branch rather than to the "all"
            // option.
            caltarixFiltro_Filial_searchLookUpEdit.Filial = Util.Logon.Filial_Atual;
            caltarixFiltro_Tipo_Movimento_searchLookUpEdit.CALTARIX_Tipo_Movimento = null;
            radioGroup_Emitente.EditValue = "FORNECEDOR";
            caltarixFiltro_Fornecedor_Persistencia_Multi.CALTARIX_Limpar();
            caltarixFiltro_Cliente_Persistencia_Multi.CALTARIX_Limpar();
            caltarixFiltro_Produto_Persistencia_Multi.CALTARIX_Limpar();
            // This key must match the radio item values, "EMISSAO" or "ENTRADA"; the getter of
            // Tipo_Data compares against it.
            radioGroup_Periodo_Tipo.EditValue = "EMISSAO";
            // Both ends of the period are set to the current moment.
            this.caltarixPeriodo.CALTARIX_Data_Inicial = DateTime.Now;
            this.caltarixPeriodo.CALTARIX_Data_Final = DateTime.Now;
            textEdit_Lote.Text = string.Empty;
            checkEdit_Quarentena.Checked = false;
            this.comboBoxEdit_SPED.SelectedIndex = 0;
            textEdit_CFOP.Text = string.Empty;
            this.comboBoxEdit_Modelo.SelectedIndex = 0;
            // Serie and Arquivo go through their properties, which only set the Text of their
            // boxes, the same as the direct assignments around them.
            Serie = string.Empty;
            Arquivo = string.Empty;
            textEdit_PC_Origem.Text = string.Empty;
            textEdit_Numero.Text = string.Empty;
        }

        #endregion
    }
}
