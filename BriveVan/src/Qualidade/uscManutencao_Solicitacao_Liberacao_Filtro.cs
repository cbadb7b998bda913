/*
 * Builds a filter panel for release requests and turns its controls into stored-procedure
 * parameters: a period type with two dates, five status checkboxes, an optional custom status, an
 * order number and a start/end status pair. The constructor wires the container's refresh and
 * clear events and the Enter key. Refresh requests and Enter both surface as this control's
 * CALTARIX_Atualizar_Grid, which tells the host to call CALTARIX_Montar_Stored_Procedure.
 * Inicializar_Componentes loads the three status combos from the database before Limpar_Filtros
 * sets defaults, so the indexes it selects refer to loaded items.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;

using CALTARIX;
using BriveVan.Componentes.Extensoes;

namespace BriveVan.Qualidade
{
    [System.ComponentModel.ToolboxItem(false)]
    public partial class uscManutencao_Solicitacao_Liberacao_Filtro : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Exposes the inner filter container so the host can reach its members directly.
        /// </summary>
        public BriveVan.Componentes.CALTARIXMenu_Navegacao_Filtro_Container CALTARIX_Container_Filtro
        {
            get { return this.caltarixMenu_Navegacao_Filtro_Container_Principal; }
        }

        #region eventos
        /// <summary>
        /// Evento que ocorre quando o procedimento atulalizar_grid é chamado
        /// </summary>
        public event EventHandler<EventArgs> CALTARIX_Atualizar_Grid;
        #endregion

        #region construtor
        /// <summary>
        /// construtor da usercontrol
        /// </summary>
        public uscManutencao_Solicitacao_Liberacao_Filtro()
        {
            InitializeComponent();

            this.Dock = DockStyle.Fill;

            // Re-raises the container's refresh request as this control's own event, with this
            // control as sender; with no subscriber the null-conditional call does nothing.
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.CALTARIX_Atualizar_Grid += delegate (Object s, EventArgs e)
            {
                this.CALTARIX_Atualizar_Grid?.Invoke(this, EventArgs.Empty);
            };

            this.caltarixMenu_Navegacao_Filtro_Container_Principal.CALTARIX_Limpar_Filtros += delegate (Object s, EventArgs e)
            {
                this.Limpar_Filtros();
            };

            // Pressing Enter in the order-number box raises the same refresh as the container
            // does, so the user need not leave the box.
            this.textEdit_Nosso_Pedido.KeyDown += delegate (Object s, KeyEventArgs e)
            {
                if (e.KeyCode == System.Windows.Forms.Keys.Enter)
                    this.CALTARIX_Atualizar_Grid?.Invoke(this, EventArgs.Empty);
            };

            // Must run after InitializeComponent, because it fills combos created there and then
            // applies the default filter values.
            this.Inicializar_Componentes();
        }
        #endregion

        #region métodos
        /// <summary>
        /// inicializar os componentes
        /// </summary>
        private void Inicializar_Componentes()
        {
            // Declared outside the try so the finally block can close it even when loading a combo
            // throws.
            ConexaoSqlClient objConexaoSqlClient = null;

            try
            {
                objConexaoSqlClient = new ConexaoSqlClient(Util.Logon.String_Conexao);

                // The start and end combos get the "<NÃO DEFINIDO>" text and both flags false,
                // while the custom-state combo gets both flags true and an empty string; what
                // those arguments select is decided by the extension method.
                this.comboBoxEdit_Situacao_Inicial.CALTARIX_Carregar_Status_Liberacao_Customizado(objConexaoSqlClient, false, false, "<NÃO DEFINIDO>");
                this.comboBoxEdit_Situacao_Final.CALTARIX_Carregar_Status_Liberacao_Customizado(objConexaoSqlClient, false, false, "<NÃO DEFINIDO>");
                this.comboBoxEdit_Situacao_Customizada.CALTARIX_Carregar_Status_Liberacao_Customizado(objConexaoSqlClient, true, true, string.Empty);
            }
            catch (System.Exception excecao)
            {
                // The error goes to the shared handler and is not rethrown, so the control is
                // still constructed and defaults are still applied, possibly to empty combos.
                Util.Erros.Processar_Erro(excecao);
            }
            finally
            {
                if (objConexaoSqlClient != null)
                {
                    // The connection is closed only if it is still open.
                    if (objConexaoSqlClient.Estado_Conexao == System.Data.ConnectionState.Open)
                        objConexaoSqlClient.Fechar();
                }
            }

            // Runs whether or not the combos loaded, so the filter always starts from its
            // defaults.
            this.Limpar_Filtros();
        }

        /// <summary>
        /// limpar filtros
        /// </summary>
        public void Limpar_Filtros()
        {
            // Both ends of the period are set to the current moment, replacing the fixed values
            // assigned in InitializeComponent.
            this.caltarixPeriodo.CALTARIX_Data_Inicial = DateTime.Now;
            this.caltarixPeriodo.CALTARIX_Data_Final = DateTime.Now;
            this.radioGroup_Periodo.SelectedIndex = 0;
            this.checkEdit_Andamento.Checked = true;
            this.checkEdit_Cancelados.Checked = false;
            this.checkEdit_Faturados.Checked = false;
            this.checkEdit_Liberados.Checked = false;
            this.checkEdit_Pendente.Checked = true;
            // Index 0 of the custom-state combo means "no custom state".
            // CALTARIX_Montar_Stored_Procedure sends NULL for any index that is not above 0.
            this.comboBoxEdit_Situacao_Customizada.SelectedIndex = 0;
            this.textEdit_Nosso_Pedido.Text = string.Empty;
            this.comboBoxEdit_Situacao_Inicial.SelectedIndex = 0;
            // The start combo defaults to its first item and the end combo to index 4; the same
            // numbers 0 and 4 reappear as fallback codes passed to Pegar_Situacao for these
            // combos.
            this.comboBoxEdit_Situacao_Final.SelectedIndex = 4;
        }

        /// <summary>
        /// montar stored procedure
        /// </summary>
        /// <param name="sNome_Stored_Procedure">nome da stored</param>
        /// <returns>objeto do tipo stored procedure</returns>
        public Stored_Procedure CALTARIX_Montar_Stored_Procedure(string sNome_Stored_Procedure)
        {
            Stored_Procedure objStored_Procedure;

            objStored_Procedure = new Stored_Procedure(sNome_Stored_Procedure);

            // When no date is filled, all three period parameters go as NULL. Otherwise radio
            // index 0 sends "E", 1 sends "L", and any other index, such as -1 with nothing
            // selected, sends NULL while both dates are still sent.
            if (this.caltarixPeriodo.CALTARIX_Data_Preenchida)
            {
                if (this.radioGroup_Periodo.SelectedIndex == 0)
                    objStored_Procedure.Adicionar_Parametro("@Tipo_Periodo", System.Data.SqlDbType.Char, "E");
                else if (this.radioGroup_Periodo.SelectedIndex == 1)
                    objStored_Procedure.Adicionar_Parametro("@Tipo_Periodo", System.Data.SqlDbType.Char, "L");
                else
                    objStored_Procedure.Adicionar_Parametro("@Tipo_Periodo", System.Data.SqlDbType.Char, DBNull.Value);

                objStored_Procedure.Adicionar_Parametro("@Periodo_Inicial", System.Data.SqlDbType.DateTime, this.caltarixPeriodo.CALTARIX_Data_Inicial);
                objStored_Procedure.Adicionar_Parametro("@Periodo_Final", System.Data.SqlDbType.DateTime, this.caltarixPeriodo.CALTARIX_Data_Final);
            }
            else
            {
                objStored_Procedure.Adicionar_Parametro("@Tipo_Periodo", System.Data.SqlDbType.Char, DBNull.Value);
                objStored_Procedure.Adicionar_Parametro("@Periodo_Inicial", System.Data.SqlDbType.DateTime, DBNull.Value);
                objStored_Procedure.Adicionar_Parametro("@Periodo_Final", System.Data.SqlDbType.DateTime, DBNull.Value);
            }

            // Each checkbox is sent as a bit on every call, independently of the others; all five
            // unchecked is passed on unchanged.
            objStored_Procedure.Adicionar_Parametro("@Exibir_Pendente", System.Data.SqlDbType.Bit, this.checkEdit_Pendente.Checked);
            objStored_Procedure.Adicionar_Parametro("@Exibir_Andamento", System.Data.SqlDbType.Bit, this.checkEdit_Andamento.Checked);
            objStored_Procedure.Adicionar_Parametro("@Exibir_Liberados", System.Data.SqlDbType.Bit, this.checkEdit_Liberados.Checked);
            objStored_Procedure.Adicionar_Parametro("@Exibir_Cancelados", System.Data.SqlDbType.Bit, this.checkEdit_Cancelados.Checked);
            objStored_Procedure.Adicionar_Parametro("@Exibir_Faturados", System.Data.SqlDbType.Bit, this.checkEdit_Faturados.Checked);

            // The item key is read only for an index above 0, and Convert.ToInt32 throws if that
            // key is not numeric.
            if (this.comboBoxEdit_Situacao_Customizada.SelectedIndex > 0)
                objStored_Procedure.Adicionar_Parametro("@Exibir_Situacao_Customizada", System.Data.SqlDbType.Int, Convert.ToInt32(this.comboBoxEdit_Situacao_Customizada.CALTARIX_Pegar_Item().Chave));
            else
                objStored_Procedure.Adicionar_Parametro("@Exibir_Situacao_Customizada", System.Data.SqlDbType.Int, DBNull.Value);

            // Whitespace-only text counts as empty and sends NULL; other text is trimmed, so "
            // 123 " is sent as "123".
            if (!string.IsNullOrWhiteSpace(this.textEdit_Nosso_Pedido.Text))
                objStored_Procedure.Adicionar_Parametro("@Nosso_Pedido", System.Data.SqlDbType.VarChar, this.textEdit_Nosso_Pedido.Text.Trim());
            else
                objStored_Procedure.Adicionar_Parametro("@Nosso_Pedido", System.Data.SqlDbType.VarChar, DBNull.Value);

            // Unlike the custom state, these two are never NULL: a missing or unusable selection
            // falls back to 0 for the start and 4 for the end.
            objStored_Procedure.Adicionar_Parametro("@sollg_situacao_inicio", System.Data.SqlDbType.Int, this.Pegar_Situacao(this.comboBoxEdit_Situacao_Inicial, 0));
            objStored_Procedure.Adicionar_Parametro("@sollg_situacao_fim", System.Data.SqlDbType.Int, this.Pegar_Situacao(this.comboBoxEdit_Situacao_Final, 4));

            return objStored_Procedure;
        }

        /// <summary>
        /// Pega a situação selecionada no combobox
        /// </summary>
        /// <param name="objComboBoxEdit">No caso objComboBoxEdit_Status_Liberacao_Inicial e objComboBoxEdit_Status_Liberacao_Final</param>
        /// <param name="iPadrao">valor usado quando não há situação válida selecionada</param>
        /// <returns>código da situação selecionada ou o valor padrão</returns>
        private int Pegar_Situacao(DevExpress.XtraEditors.ComboBoxEdit objComboBoxEdit, int iPadrao)
        {
            // Three cases return iPadrao: no selection (index -1), a null item, or a key that does
            // not parse as an int. A key of "7" returns 7, while "A" or a null key (converted to
            // an empty string) returns iPadrao.
            if (objComboBoxEdit.SelectedIndex < 0)
                return iPadrao;

            CALTARIX.Dicionario objItem = objComboBoxEdit.CALTARIX_Pegar_Item();

            if (objItem == null)
                return iPadrao;

            if (!int.TryParse(Convert.ToString(objItem.Chave), out int iValor))
                return iPadrao;

            return iValor;
        }
        #endregion
    }
}
