// Written from its caller frmManutencao_Ordem_Servico: no part holds the service orders' filter panel. It offers the
// fields the form copies into Negocios Ordem_Servico_Filtro (branch, opening and closing periods, hide closed orders,
// type, status, product, serial, lot, client or part of its name, document) in the unset form that class reads as "no
// filter" (null, empty text, DateTime.MinValue), and asks for a refresh by its button or Enter in a text field.
using System;
using System.ComponentModel;
using System.Windows.Forms;
using BriveVan.Componentes.CALTARIXPeriodo;
using BriveVan.Componentes.Extensoes;
using BriveVan.Componentes.Filtros;
using BriveVan.Objetos;
using CALTARIX;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;

namespace BriveVan.Servicos.Manutencao_Ordem_Servico
{
    /// <summary>
    /// Builds the service order filter panel and turns its editors' state into plain filter values.
    /// The constructor lays the editors out, wires the refresh request, and loads the branch, type
    /// and status choices over one connection that is always closed afterwards. It then picks the
    /// defaults. Changing the type reloads the status list so that it follows the chosen type. The
    /// read-only properties can be read at any time, and each one maps an editor that is left blank
    /// to null, empty text or DateTime.MinValue.
    /// </summary>
    [ToolboxItem(false)]
    public class uscManutencao_Ordem_Servico_Filtro : XtraUserControl
    {
        /// <summary>
        /// The layout control fills the user control, and the AddItem calls below place the editors
        /// in the order they are made, so that call order is the on-screen order.
        /// </summary>
        private readonly LayoutControl layoutControl_Filtros = new LayoutControl { Dock = DockStyle.Fill, Name = "layoutControl_Filtros" };
        private readonly CALTARIXFiltro_Filial_searchLookUpEdit caltarixFiltro_Filial = new CALTARIXFiltro_Filial_searchLookUpEdit { Name = "caltarixFiltro_Filial" };
        private readonly CALTARIXPeriodo caltarixPeriodo_Abertura = new CALTARIXPeriodo { Name = "caltarixPeriodo_Abertura" };
        private readonly CALTARIXPeriodo caltarixPeriodo_Encerramento = new CALTARIXPeriodo { Name = "caltarixPeriodo_Encerramento" };
        private readonly CheckEdit checkEdit_Nao_Exibir_Encerradas = new CheckEdit { Name = "checkEdit_Nao_Exibir_Encerradas", Text = "Não exibir OS encerradas" };
        private readonly ComboBoxEdit comboBoxEdit_Tipo = new ComboBoxEdit { Name = "comboBoxEdit_Tipo" };
        private readonly ComboBoxEdit comboBoxEdit_Status = new ComboBoxEdit { Name = "comboBoxEdit_Status" };
        private readonly CALTARIXFiltro_Produto_Persistencia_Single caltarixFiltro_Produto = new CALTARIXFiltro_Produto_Persistencia_Single { Name = "caltarixFiltro_Produto" };
        private readonly CALTARIXFiltro_Cliente_Persistencia_Single caltarixFiltro_Cliente = new CALTARIXFiltro_Cliente_Persistencia_Single { Name = "caltarixFiltro_Cliente" };
        private readonly TextEdit textEdit_Cliente_Nome_Parcial = new TextEdit { Name = "textEdit_Cliente_Nome_Parcial" };
        private readonly TextEdit textEdit_Numero_Serie = new TextEdit { Name = "textEdit_Numero_Serie" };
        private readonly TextEdit textEdit_Lote = new TextEdit { Name = "textEdit_Lote" };
        private readonly TextEdit textEdit_Documento = new TextEdit { Name = "textEdit_Documento" };
        private readonly SimpleButton simpleButton_Atualizar = new SimpleButton { Name = "simpleButton_Atualizar", Text = "Atualizar" };

        /// <summary>
        /// Raised with EventArgs.Empty by the button and by Enter in any of the four text fields;
        /// the panel never reads its own values, because the subscriber reads the public
        /// properties.
        /// </summary>
        public event EventHandler<EventArgs> CALTARIX_Atualizar_Grid;

        public uscManutencao_Ordem_Servico_Filtro()
        {
            layoutControl_Filtros.AddItem("Filial", caltarixFiltro_Filial);
            layoutControl_Filtros.AddItem("Abertura", caltarixPeriodo_Abertura);
            layoutControl_Filtros.AddItem("Encerramento", caltarixPeriodo_Encerramento);
            // The check box and the button carry their own text, so their layout items get no
            // caption.
            layoutControl_Filtros.AddItem(string.Empty, checkEdit_Nao_Exibir_Encerradas);
            layoutControl_Filtros.AddItem("Tipo de OS", comboBoxEdit_Tipo);
            layoutControl_Filtros.AddItem("Status de OS", comboBoxEdit_Status);
            layoutControl_Filtros.AddItem("Produto", caltarixFiltro_Produto);
            layoutControl_Filtros.AddItem("Nº Série", textEdit_Numero_Serie);
            layoutControl_Filtros.AddItem("Lote", textEdit_Lote);
            layoutControl_Filtros.AddItem("Cliente", caltarixFiltro_Cliente);
            layoutControl_Filtros.AddItem("Nome do Cliente", textEdit_Cliente_Nome_Parcial);
            layoutControl_Filtros.AddItem("Documento", textEdit_Documento);
            layoutControl_Filtros.AddItem(string.Empty, simpleButton_Atualizar);
            Controls.Add(layoutControl_Filtros);

            simpleButton_Atualizar.Click += (s, e) => CALTARIX_Atualizar_Grid?.Invoke(this, EventArgs.Empty);
            // Only the four free-text fields get this Enter handler; the combos and lookups do
            // not.
            foreach (TextEdit objTexto in new[] { textEdit_Cliente_Nome_Parcial, textEdit_Numero_Serie, textEdit_Lote, textEdit_Documento })
                objTexto.KeyDown += (s, e) => { if (e.KeyCode == Keys.Enter) CALTARIX_Atualizar_Grid?.Invoke(this, EventArgs.Empty); };
            // This is subscribed before the lists are loaded, so if setting SelectedIndex below
            // changes the type's value, Carregar_Status runs with index 0 and reloads the full
            // status list.
            comboBoxEdit_Tipo.EditValueChanged += (s, e) => Carregar_Status();

            ConexaoSqlClient objConexao = null;
            try
            {
                // One connection serves all three loads; if any step throws, the error handler
                // gets it and the later lists stay unloaded, but the constructor still finishes
                // and sets the defaults.
                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                caltarixFiltro_Filial.CALTARIX_Carregar(objConexao);
                caltarixFiltro_Filial.CALTARIX_Permitir_Opcao_Todos = true;
                comboBoxEdit_Tipo.CALTARIX_Carregar_Tipo_OS(objConexao, true, "<TODOS>");
                comboBoxEdit_Status.CALTARIX_Carregar_Status_OS(objConexao, true, "<TODOS>");
            }
            catch (Exception ex)
            {
                Util.Erros.Processar_Erro(ex, null);
            }
            finally
            {
                // Only an open connection is closed, so a connection that failed to open is not
                // touched.
                if (objConexao != null && objConexao.Estado_Conexao == System.Data.ConnectionState.Open) objConexao.Fechar();
            }
            // The default is all types, all statuses and closed orders hidden, so the first
            // refresh lists only orders still open.
            comboBoxEdit_Tipo.SelectedIndex = 0;
            comboBoxEdit_Status.SelectedIndex = 0;
            checkEdit_Nao_Exibir_Encerradas.Checked = true;
        }

        /// <summary>The statuses of the chosen type, or every status with no type chosen.</summary>
        private void Carregar_Status()
        {
            ConexaoSqlClient objConexao = null;
            try
            {
                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                if (Tipo_OS != null) comboBoxEdit_Status.CALTARIX_Carregar_Status_OS(objConexao, Tipo_OS, true, "<TODOS>");
                else comboBoxEdit_Status.CALTARIX_Carregar_Status_OS(objConexao, true, "<TODOS>");
                comboBoxEdit_Status.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                Util.Erros.Processar_Erro(ex, null);
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == System.Data.ConnectionState.Open) objConexao.Fechar();
            }
        }

        public clsFilial Filial => caltarixFiltro_Filial.Filial;
        /// <summary>
        /// A period gives dates only when CALTARIX_Data_Preenchida is set; otherwise both its start
        /// and end read as DateTime.MinValue, so the two bounds are always set or unset together.
        /// </summary>
        public DateTime Data_Abertura_Inicio => caltarixPeriodo_Abertura.CALTARIX_Data_Preenchida ? caltarixPeriodo_Abertura.CALTARIX_Data_Inicial : DateTime.MinValue;
        public DateTime Data_Abertura_Fim => caltarixPeriodo_Abertura.CALTARIX_Data_Preenchida ? caltarixPeriodo_Abertura.CALTARIX_Data_Final : DateTime.MinValue;
        public DateTime Data_Encerramento_Inicio => caltarixPeriodo_Encerramento.CALTARIX_Data_Preenchida ? caltarixPeriodo_Encerramento.CALTARIX_Data_Inicial : DateTime.MinValue;
        public DateTime Data_Encerramento_Fim => caltarixPeriodo_Encerramento.CALTARIX_Data_Preenchida ? caltarixPeriodo_Encerramento.CALTARIX_Data_Final : DateTime.MinValue;
        public bool Nao_Exibir_OS_Encerrada => checkEdit_Nao_Exibir_Encerradas.Checked;

        /// <summary>Null for the &lt;TODOS&gt; item.</summary>
        public clsOrdem_Servico_Tipo Tipo_OS => comboBoxEdit_Tipo.SelectedIndex > 0 ? new clsOrdem_Servico_Tipo(null) { ID = comboBoxEdit_Tipo.CALTARIX_Pegar_Item().Chave } : null;
        /// <summary>
        /// Follows the same rule as Tipo_OS: each read builds a new object that carries only the ID
        /// taken from the selected item's key.
        /// </summary>
        public clsOrdem_Servico_Status Status_OS => comboBoxEdit_Status.SelectedIndex > 0 ? new clsOrdem_Servico_Status(null) { ID = comboBoxEdit_Status.CALTARIX_Pegar_Item().Chave } : null;

        public clsProduto Produto => caltarixFiltro_Produto.CALTARIX_Produto;
        /// <summary>
        /// The text is trimmed, so "  A12 " gives "A12", and input made only of spaces becomes
        /// empty, which is the unset form.
        /// </summary>
        public string Numero_Serie => textEdit_Numero_Serie.Text.Trim();
        public string Lote => textEdit_Lote.Text.Trim();
        public clsCliente Cliente => caltarixFiltro_Cliente.CALTARIX_Cliente;
        public string Cliente_Nome_Parcial => textEdit_Cliente_Nome_Parcial.Text.Trim();
        public string Documento => textEdit_Documento.Text.Trim();
    }
}
