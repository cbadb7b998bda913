/*
 * Collects the settings of a new inventory count in a dialog whose editors are stacked top-down
 * above a Salvar / Cancelar bar, and writes them as a clsInventario. The constructor fills the
 * choice editors and their defaults, and the Load event fills the warehouse lookup from the
 * database. Salvar checks the description, builds the object for the current session and logged-on
 * branch, and calls Inserir. Only a successful insert sets DialogResult.OK and closes the form.
 * Cancelar returns DialogResult.Cancel through CancelButton and writes nothing.
 */
using System;
using System.Windows.Forms;
using BriveVan.Componentes.Filtros;
using BriveVan.Objetos.Inventario;
using CALTARIX;
using DevExpress.XtraEditors;

namespace BriveVan.Estoque.Manutencao_Inventario.Contagem
{
    /// <summary>
    /// Written from its caller (uscManutencao_Contagem_Sintetico, "Novo"): a new inventory count (clsInventario.Inserir)
    /// of the logged-on branch: description, count start date, warehouse, suggested cost, real count, count by serial
    /// number, SPED H / K availability, possession indicator, data source and notes. "Salvar" writes it and closes with OK.
    /// </summary>
    public class frmContagem_Novo : XtraForm
    {
        private TextEdit textEdit_Descricao = new TextEdit { Name = "textEdit_Descricao", Dock = DockStyle.Top };
        private DateEdit dateEdit_Inicio = new DateEdit { Name = "dateEdit_Inicio", Dock = DockStyle.Top };
        private CALTARIXFiltro_Almoxarifado_searchLookUpEdit caltarixFiltro_Almoxarifado = new CALTARIXFiltro_Almoxarifado_searchLookUpEdit { Name = "caltarixFiltro_Almoxarifado", Dock = DockStyle.Top };
        /// <summary>
        /// The items carry the cost enum values, but Salvar reads only SelectedIndex, so the order
        /// of the two Add calls below matters.
        /// </summary>
        private RadioGroup radioGroup_Custo = new RadioGroup { Name = "radioGroup_Custo", Dock = DockStyle.Top, Height = 30 };
        private CheckEdit checkEdit_Contagem_Real = new CheckEdit { Name = "checkEdit_Contagem_Real", Dock = DockStyle.Top, Text = "Contagem real", Checked = true };
        private CheckEdit checkEdit_Por_Lote = new CheckEdit { Name = "checkEdit_Por_Lote", Dock = DockStyle.Top, Text = "Contagem por número de série" };
        private CheckEdit checkEdit_SPED_H = new CheckEdit { Name = "checkEdit_SPED_H", Dock = DockStyle.Top, Text = "Disponível no SPED (bloco H)" };
        private CheckEdit checkEdit_SPED_K = new CheckEdit { Name = "checkEdit_SPED_K", Dock = DockStyle.Top, Text = "Disponível no SPED (bloco K)" };
        private ComboBoxEdit comboBoxEdit_Posse = new ComboBoxEdit { Name = "comboBoxEdit_Posse", Dock = DockStyle.Top };
        private ComboBoxEdit comboBoxEdit_Fonte = new ComboBoxEdit { Name = "comboBoxEdit_Fonte", Dock = DockStyle.Top };
        private MemoEdit memoEdit_Observacoes = new MemoEdit { Name = "memoEdit_Observacoes", Dock = DockStyle.Top, Height = 60 };

        public frmContagem_Novo()
        {
            Name = "frmContagem_Novo";
            Text = "Nova Contagem de Inventário";
            ClientSize = new System.Drawing.Size(560, 640);
            StartPosition = FormStartPosition.CenterParent;
            // DateTime.Today has no time part, so the default start is midnight of the current
            // day.
            dateEdit_Inicio.DateTime = DateTime.Today;
            radioGroup_Custo.Properties.Items.Add(new DevExpress.XtraEditors.Controls.RadioGroupItem(clsInventario.eInventario_Custo_Sugerido.Custo_Medio, "Custo médio"));
            radioGroup_Custo.Properties.Items.Add(new DevExpress.XtraEditors.Controls.RadioGroupItem(clsInventario.eInventario_Custo_Sugerido.Custo_Reposicao, "Custo de reposição"));
            // Index 0 is Custo médio. Salvar maps index 1 to Custo_Reposicao and any other index,
            // including none, to Custo_Medio.
            radioGroup_Custo.SelectedIndex = 0;
            // With text editing disabled the user can only pick listed items, so SelectedItem
            // stays one of the enum values that the casts in Salvar expect.
            comboBoxEdit_Posse.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            comboBoxEdit_Fonte.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // Only these three possession values are offered, in this order. SelectedIndex 0 below
            // makes the first one the default.
            foreach (clsInventario.eInventario_Indicador_Posse enmPosse in new[] { clsInventario.eInventario_Indicador_Posse.Do_Informante_e_em_seu_poder,
                clsInventario.eInventario_Indicador_Posse.Do_Informante_e_em_poder_terceiros, clsInventario.eInventario_Indicador_Posse.De_Terceiros_e_em_seu_poder })
                comboBoxEdit_Posse.Properties.Items.Add(enmPosse);
            comboBoxEdit_Posse.SelectedIndex = 0;
            // Every value of the data-source enum is offered, in the order Enum.GetValues returns
            // them (sorted by underlying value). The first one is the default.
            foreach (clsInventario.eInventario_Fonte_Dados enmFonte in Enum.GetValues(typeof(clsInventario.eInventario_Fonte_Dados)))
                comboBoxEdit_Fonte.Properties.Items.Add(enmFonte);
            comboBoxEdit_Fonte.SelectedIndex = 0;

            SimpleButton simpleButton_Salvar = new SimpleButton { Name = "simpleButton_Salvar", Text = "Salvar", Dock = DockStyle.Right, Width = 100 };
            // Salvar has no DialogResult of its own, so a failed check or a failed insert leaves
            // the form open with the entries intact.
            simpleButton_Salvar.Click += (s, e) => Salvar();
            // The DialogResult on Cancelar closes the modal form by itself, and CancelButton lets
            // Esc trigger it.
            SimpleButton simpleButton_Cancelar = new SimpleButton { Name = "simpleButton_Cancelar", Text = "Cancelar", Dock = DockStyle.Right, Width = 100, DialogResult = DialogResult.Cancel };
            PanelControl panelControl_Botoes = new PanelControl { Name = "panelControl_Botoes", Dock = DockStyle.Bottom, Height = 36 };
            // Following the same docking rule as the editors below, Salvar sits at the right edge
            // with Cancelar to its left.
            panelControl_Botoes.Controls.AddRange(new Control[] { simpleButton_Cancelar, simpleButton_Salvar });
            CancelButton = simpleButton_Cancelar;

            // Docked to the top, the last added stands first.
            Controls.AddRange(new Control[] {
                memoEdit_Observacoes, new LabelControl { Text = "Observações", Dock = DockStyle.Top },
                comboBoxEdit_Fonte, new LabelControl { Text = "Fonte dos dados", Dock = DockStyle.Top },
                comboBoxEdit_Posse, new LabelControl { Text = "Indicador de posse", Dock = DockStyle.Top },
                checkEdit_SPED_K, checkEdit_SPED_H, checkEdit_Por_Lote, checkEdit_Contagem_Real,
                radioGroup_Custo, new LabelControl { Text = "Custo sugerido", Dock = DockStyle.Top },
                caltarixFiltro_Almoxarifado, new LabelControl { Text = "Almoxarifado", Dock = DockStyle.Top },
                dateEdit_Inicio, new LabelControl { Text = "Início da contagem", Dock = DockStyle.Top },
                textEdit_Descricao, new LabelControl { Text = "Descrição", Dock = DockStyle.Top } });
            Controls.Add(panelControl_Botoes);
            // The warehouses are queried when the form is shown, not when it is constructed, so a
            // query error is reported through Util.Erros at that point.
            Load += (s, e) => Carregar_Almoxarifados();
        }

        /// <summary>
        /// Fills the warehouse lookup with its own short-lived connection. On failure the error is
        /// reported and the lookup stays empty, but the form stays open.
        /// </summary>
        private void Carregar_Almoxarifados()
        {
            ConexaoSqlClient objConexao = null;
            try
            {
                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                caltarixFiltro_Almoxarifado.CALTARIX_Carregar(objConexao);
            }
            catch (Exception ex)
            {
                Util.Erros.Processar_Erro(ex);
            }
            finally
            {
                // Fechar is called only if the connection was created and opened, so an error
                // while connecting does not fail again here.
                if (objConexao != null && objConexao.Estado_Conexao == System.Data.ConnectionState.Open) objConexao.Fechar();
            }
        }

        private void Salvar()
        {
            // The description is the only field checked. Whitespace alone counts as empty, and in
            // that case no connection is opened and nothing is written.
            if (string.IsNullOrWhiteSpace(textEdit_Descricao.Text))
            {
                Util.Mensagem.Exibir_Aviso("Informe a descrição do inventário.");
                return;
            }
            ConexaoSqlClient objConexao = null;
            try
            {
                // Iniciar is paired with Descansar on both paths, before Close on success and
                // before the error report on failure, so the busy state never outlives the call.
                Util.Trabalho.Iniciar(true);
                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                // The object is bound to the current session and to this connection, which Inserir
                // uses. The enum casts from SelectedItem depend on the lists filled in the
                // constructor.
                clsInventario objInventario = new clsInventario(Util.Sessao.Sessao_Atual, objConexao)
                {
                    Filial = Util.Logon.Filial_Atual,
                    Descricao = textEdit_Descricao.Text.Trim(),
                    Data_Inicio_Contagem = dateEdit_Inicio.DateTime,
                    Almoxarifado = caltarixFiltro_Almoxarifado.Almoxarifado,
                    Custo_Sugerido = radioGroup_Custo.SelectedIndex == 1 ? clsInventario.eInventario_Custo_Sugerido.Custo_Reposicao : clsInventario.eInventario_Custo_Sugerido.Custo_Medio,
                    Contagen_Real = checkEdit_Contagem_Real.Checked,
                    Inventario_Por_Lote = checkEdit_Por_Lote.Checked,
                    Disponivel_SPED_Bloco_H = checkEdit_SPED_H.Checked,
                    Disponivel_SPED_Bloco_K = checkEdit_SPED_K.Checked,
                    Indicador_Posse = (clsInventario.eInventario_Indicador_Posse)comboBoxEdit_Posse.SelectedItem,
                    Fonte_Dados = (clsInventario.eInventario_Fonte_Dados)comboBoxEdit_Fonte.SelectedItem,
                    Observacoes = memoEdit_Observacoes.Text
                };
                // If Inserir throws, the catch reports the error and the form stays open so the
                // user can retry.
                objInventario.Inserir();
                Util.Trabalho.Descansar();
                // Setting OK before closing is what the caller can read as confirmation that the
                // inventory was inserted.
                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception ex)
            {
                Util.Trabalho.Descansar();
                Util.Erros.Processar_Erro(ex);
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == System.Data.ConnectionState.Open) objConexao.Fechar();
            }
        }
    }
}
