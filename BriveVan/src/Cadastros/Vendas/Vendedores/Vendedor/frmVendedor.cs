// Written from its callers: uscManutencao_Vendedores_Sintetico opens it as Vendedor.frmVendedor (new, ID, Carregar,
// ShowDialog == OK, then refocuses the grid on the ID the form holds); the form stands in no part of the first commit. It
// edits BriveVan.Objetos.clsVendedor, whose key is its employee's: a new salesperson picks an active employee who is no
// salesperson yet (the employee filter's Nao_Vendedores_e_Ativos list, as the cash operators' form does with its own);
// an existing one keeps its employee. Its pages hold the class's fields (general data, targets, the restrictions of
// clsVendedor.Restr) and the restrictions' legend panel of this folder (uscVendedor_Restricoes_Explicacao); Salvar reads
// the record again (so what is not shown is kept), writes the fields shown and calls clsVendedor.Salvar.
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using CALTARIX;
using BriveVan.Componentes.Filtros;
using BriveVan.Objetos;

namespace BriveVan.Cadastros.Vendas.Vendedores.Vendedor
{
    /// <summary>
    /// Builds its whole layout in the constructor: tab pages of label and editor rows above a
    /// Salvar and Cancelar bar. Each number and flag is registered once with a getter and a setter,
    /// so Carregar and Salvar walk the same lists. The employee, text, type and inactive editors
    /// have no delegates and are copied by name in both methods.
    /// </summary>
    public class frmVendedor : XtraForm
    {
        /// <summary>
        /// An empty string marks a new salesperson when Salvar runs. The caller sets it before
        /// Carregar for an existing record, and a successful Salvar overwrites it with the saved
        /// key.
        /// </summary>
        public string ID { get; set; } = string.Empty;

        /// <summary>
        /// The employees it lists depend on which calls ran: Carregar loads all of them and locks
        /// the editor, while the Shown handler, when Carregar never ran, loads only those free to
        /// become salespeople.
        /// </summary>
        private readonly CALTARIXFiltro_Funcionario_searchLookUpEdit caltarixFiltro_Funcionario_searchLookUpEdit = new CALTARIXFiltro_Funcionario_searchLookUpEdit();
        private readonly TextEdit textEdit_Fantasia = new TextEdit();
        private readonly TextEdit textEdit_Grupo = new TextEdit();
        /// <summary>
        /// Holds eTipo values in a fixed order, Interno at index 0 and Externo at 1. Carregar and
        /// Salvar map by index, so the AddRange order below must not change.
        /// </summary>
        private readonly ComboBoxEdit comboBoxEdit_Tipo = new ComboBoxEdit();
        private readonly CheckEdit checkEdit_Inativo = new CheckEdit();
        /// <summary>
        /// Holds Restricoes.T_SQL_Interceptacao_Fluxo_Vendas_PV_Orcamento, which Carregar and
        /// Salvar copy by name.
        /// </summary>
        private readonly TextEdit textEdit_TSQL = new TextEdit();
        private readonly SimpleButton simpleButton_Salvar = new SimpleButton { Text = "Salvar" };
        private readonly SimpleButton simpleButton_Cancelar = new SimpleButton { Text = "Cancelar" };
        private readonly uscVendedor_Restricoes_Explicacao uscVendedor_Restricoes_Explicacao = new uscVendedor_Restricoes_Explicacao { Dock = DockStyle.Fill };

        /// <summary>Each number and flag shown, with how it is read from and written to the record.</summary>
        private readonly List<KeyValuePair<SpinEdit, Func<clsVendedor, decimal>>> myNumeros_Ler = new List<KeyValuePair<SpinEdit, Func<clsVendedor, decimal>>>();
        /// <summary>
        /// Filled in step with myNumeros_Ler: Numero adds the same SpinEdit to both lists, so each
        /// holds the editors in the order the constructor registers them.
        /// </summary>
        private readonly List<KeyValuePair<SpinEdit, Action<clsVendedor, decimal>>> myNumeros_Gravar = new List<KeyValuePair<SpinEdit, Action<clsVendedor, decimal>>>();
        private readonly List<KeyValuePair<CheckEdit, Func<clsVendedor, bool>>> myMarcas_Ler = new List<KeyValuePair<CheckEdit, Func<clsVendedor, bool>>>();
        private readonly List<KeyValuePair<CheckEdit, Action<clsVendedor, bool>>> myMarcas_Gravar = new List<KeyValuePair<CheckEdit, Action<clsVendedor, bool>>>();
        /// <summary>
        /// Set by Carregar right after it loads the full employee list; the Shown handler checks it
        /// so that the free-employee list does not replace that list.
        /// </summary>
        private bool myCarregado;

        public frmVendedor()
        {
            Text = "Vendedor";
            StartPosition = FormStartPosition.CenterParent;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ClientSize = new System.Drawing.Size(620, 560);

            // Turns off the lookup's "all" entry, because a salesperson maps to one employee.
            caltarixFiltro_Funcionario_searchLookUpEdit.CALTARIX_Permitir_Opcao_Todos = false;
            // With the text editor disabled, the value can only come from the two items added
            // below.
            comboBoxEdit_Tipo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            comboBoxEdit_Tipo.Properties.Items.AddRange(new object[] { clsVendedor.eTipo.Interno, clsVendedor.eTipo.Externo });
            // A new salesperson starts as Interno, the index that Salvar maps to eTipo.Interno.
            comboBoxEdit_Tipo.SelectedIndex = 0;

            TabControl tabControl_Paginas = new TabControl { Dock = DockStyle.Fill };

            TableLayoutPanel tableLayoutPanel_Geral = Nova_Pagina(tabControl_Paginas, "Geral");
            Adicionar_Campo(tableLayoutPanel_Geral, "Colaborador", caltarixFiltro_Funcionario_searchLookUpEdit);
            Adicionar_Campo(tableLayoutPanel_Geral, "Fantasia", textEdit_Fantasia);
            Adicionar_Campo(tableLayoutPanel_Geral, "Grupo", textEdit_Grupo);
            Adicionar_Campo(tableLayoutPanel_Geral, "Tipo", comboBoxEdit_Tipo);
            Adicionar_Campo(tableLayoutPanel_Geral, "Inativo", checkEdit_Inativo);
            // The first lambda copies the field into the editor in Carregar, and the second copies
            // the editor's value back in Salvar.
            Numero(tableLayoutPanel_Geral, "Comissão (%)", v => v.Aliquota_Comissao, (v, d) => v.Aliquota_Comissao = d);
            Numero(tableLayoutPanel_Geral, "Desconto máximo (%)", v => v.Desconto_Maximo, (v, d) => v.Desconto_Maximo = d);

            TableLayoutPanel tableLayoutPanel_Metas = Nova_Pagina(tabControl_Paginas, "Metas");
            Numero(tableLayoutPanel_Metas, "Meta geral 1", v => v.Meta_Geral_01, (v, d) => v.Meta_Geral_01 = d);
            Numero(tableLayoutPanel_Metas, "Meta geral 2", v => v.Meta_Geral_02, (v, d) => v.Meta_Geral_02 = d);
            Numero(tableLayoutPanel_Metas, "Meta geral 3", v => v.Meta_Geral_03, (v, d) => v.Meta_Geral_03 = d);
            Numero(tableLayoutPanel_Metas, "Janeiro", v => v.Meta_Mes_01, (v, d) => v.Meta_Mes_01 = d);
            Numero(tableLayoutPanel_Metas, "Fevereiro", v => v.Meta_Mes_02, (v, d) => v.Meta_Mes_02 = d);
            Numero(tableLayoutPanel_Metas, "Março", v => v.Meta_Mes_03, (v, d) => v.Meta_Mes_03 = d);
            Numero(tableLayoutPanel_Metas, "Abril", v => v.Meta_Mes_04, (v, d) => v.Meta_Mes_04 = d);
            Numero(tableLayoutPanel_Metas, "Maio", v => v.Meta_Mes_05, (v, d) => v.Meta_Mes_05 = d);
            Numero(tableLayoutPanel_Metas, "Junho", v => v.Meta_Mes_06, (v, d) => v.Meta_Mes_06 = d);
            Numero(tableLayoutPanel_Metas, "Julho", v => v.Meta_Mes_07, (v, d) => v.Meta_Mes_07 = d);
            Numero(tableLayoutPanel_Metas, "Agosto", v => v.Meta_Mes_08, (v, d) => v.Meta_Mes_08 = d);
            Numero(tableLayoutPanel_Metas, "Setembro", v => v.Meta_Mes_09, (v, d) => v.Meta_Mes_09 = d);
            Numero(tableLayoutPanel_Metas, "Outubro", v => v.Meta_Mes_10, (v, d) => v.Meta_Mes_10 = d);
            Numero(tableLayoutPanel_Metas, "Novembro", v => v.Meta_Mes_11, (v, d) => v.Meta_Mes_11 = d);
            Numero(tableLayoutPanel_Metas, "Dezembro", v => v.Meta_Mes_12, (v, d) => v.Meta_Mes_12 = d);
            Numero(tableLayoutPanel_Metas, "Markup", v => v.Meta_Markup, (v, d) => v.Meta_Markup = d);

            TableLayoutPanel tableLayoutPanel_Restricoes = Nova_Pagina(tabControl_Paginas, "Restrições");
            Marca(tableLayoutPanel_Restricoes, "Consultar metas e faturamento de outros vendedores", v => v.Restricoes.Permitir_Acesso_Outros_Vendedores_Consultas_Metas_Faturamento, (v, b) => v.Restricoes.Permitir_Acesso_Outros_Vendedores_Consultas_Metas_Faturamento = b);
            Marca(tableLayoutPanel_Restricoes, "Orçamentos de outros vendedores (fluxo de vendas)", v => v.Restricoes.Permitir_Acesso_Outros_Vendedores_Orcamento_Fluxo_Vendas, (v, b) => v.Restricoes.Permitir_Acesso_Outros_Vendedores_Orcamento_Fluxo_Vendas = b);
            Marca(tableLayoutPanel_Restricoes, "Pedidos de outros vendedores (fluxo de vendas)", v => v.Restricoes.Permitir_Acesso_Outros_Vendedores_Pedido_Fluxo_Vendas, (v, b) => v.Restricoes.Permitir_Acesso_Outros_Vendedores_Pedido_Fluxo_Vendas = b);
            Marca(tableLayoutPanel_Restricoes, "Notas próprias de outros vendedores", v => v.Restricoes.Permitir_Acesso_Outros_Vendedores_Manutencao_Notas_Propria, (v, b) => v.Restricoes.Permitir_Acesso_Outros_Vendedores_Manutencao_Notas_Propria = b);
            Marca(tableLayoutPanel_Restricoes, "Pedidos de balcão de outros vendedores", v => v.Restricoes.Permitir_Acesso_Outros_Vendedores_Manutencao_PV_Frente_Loja, (v, b) => v.Restricoes.Permitir_Acesso_Outros_Vendedores_Manutencao_PV_Frente_Loja = b);
            Marca(tableLayoutPanel_Restricoes, "Pedido de balcão em nome de qualquer vendedor", v => v.Restricoes.Permitir_PV_Em_Nome_Qualquer_Vendedor_Frente_Loja, (v, b) => v.Restricoes.Permitir_PV_Em_Nome_Qualquer_Vendedor_Frente_Loja = b);
            Marca(tableLayoutPanel_Restricoes, "Visitas em qualquer cliente", v => v.Restricoes.Permitir_Visitas_Em_Qualquer_Cliente_WebAtmos, (v, b) => v.Restricoes.Permitir_Visitas_Em_Qualquer_Cliente_WebAtmos = b);
            // The day limits are ints on Restricoes. Carregar widens them to decimal and Salvar's
            // (int) cast truncates, so a spin value of 30.7 is saved as 30.
            Numero(tableLayoutPanel_Restricoes, "Dias do filtro de orçamentos", v => v.Restricoes.Restringir_Numero_Dias_Filtro_Data_Fluxo_Vendas_Orcamento, (v, d) => v.Restricoes.Restringir_Numero_Dias_Filtro_Data_Fluxo_Vendas_Orcamento = (int)d);
            Numero(tableLayoutPanel_Restricoes, "Dias do filtro de pedidos", v => v.Restricoes.Restringir_Numero_Dias_Filtro_Data_Fluxo_Vendas_Pedido, (v, d) => v.Restricoes.Restringir_Numero_Dias_Filtro_Data_Fluxo_Vendas_Pedido = (int)d);
            // The interception T-SQL is plain text, not a number or a flag, so it goes through
            // Adicionar_Campo alone and has no delegate pair.
            Adicionar_Campo(tableLayoutPanel_Restricoes, "T-SQL de interceptação", textEdit_TSQL);

            // A plain TabPage rather than one from Nova_Pagina, because the legend control fills
            // it instead of a label and editor table.
            TabPage tabPage_Legenda = new TabPage("Legenda das restrições");
            tabPage_Legenda.Controls.Add(uscVendedor_Restricoes_Explicacao);
            tabControl_Paginas.TabPages.Add(tabPage_Legenda);
            // Selecting the legend tab calls its Carregar every time, so the legend reloads on
            // each visit; selecting the other tabs does nothing.
            tabControl_Paginas.SelectedIndexChanged += (s, e) => { if (tabControl_Paginas.SelectedTab == tabPage_Legenda) uscVendedor_Restricoes_Explicacao.Carregar(); };

            // RightToLeft flow places the first control added at the far right, so Cancelar sits
            // at the right edge with Salvar to its left.
            FlowLayoutPanel flowLayoutPanel_Botoes = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 36 };
            flowLayoutPanel_Botoes.Controls.Add(simpleButton_Cancelar);
            flowLayoutPanel_Botoes.Controls.Add(simpleButton_Salvar);
            // The bar is added after the Fill tab control. WinForms docks the last-added control
            // first, so the bar takes the bottom strip and the tabs fill what is left.
            Controls.Add(tabControl_Paginas);
            Controls.Add(flowLayoutPanel_Botoes);

            // Only a new salesperson gets the list of employees still free; Carregar fills it for an existing one.
            Shown += (s, e) =>
            {
                // Shown fires once ShowDialog displays the form, which is after any Carregar the
                // caller made, so an existing salesperson is already marked as loaded here.
                if (myCarregado) return;
                ConexaoSqlClient objConexao = null;
                try
                {
                    objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                    // A failure here is reported through Processar_Erro and the dialog stays open;
                    // the connection is closed in finally either way.
                    caltarixFiltro_Funcionario_searchLookUpEdit.CALTARIX_Carregar_Especial(objConexao, CALTARIXFiltro_Funcionario_searchLookUpEdit.Esp.Nao_Vendedores_e_Ativos);
                }
                catch (Exception ex)
                {
                    Util.Erros.Processar_Erro(ex);
                }
                finally
                {
                    objConexao?.Fechar();
                }
            };
            simpleButton_Salvar.Click += (s, e) => Salvar();
            // Closes with Cancel and writes nothing, whatever was edited.
            simpleButton_Cancelar.Click += (s, e) => { DialogResult = DialogResult.Cancel; Close(); };
        }

        /// <summary>
        /// Each page gets a two-column table: a fixed 200-pixel label column and an editor column
        /// that takes the rest of the width. AutoScroll lets pages with many rows scroll, such as
        /// Metas with its sixteen numbers.
        /// </summary>
        private static TableLayoutPanel Nova_Pagina(TabControl objPaginas, string sTitulo)
        {
            TabPage objPagina = new TabPage(sTitulo);
            TableLayoutPanel objTabela = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, Padding = new Padding(8), AutoScroll = true };
            objTabela.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 200));
            objTabela.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
            objPagina.Controls.Add(objTabela);
            objPaginas.TabPages.Add(objPagina);
            return objTabela;
        }

        /// <summary>
        /// With ColumnCount 2 and no cell given, each Controls.Add takes the next free cell, so the
        /// label lands in column 0 and the editor in column 1 of one row. Adding a control without
        /// its pair would shift every later row by one cell.
        /// </summary>
        private static void Adicionar_Campo(TableLayoutPanel objTabela, string sRotulo, Control objEditor)
        {
            objTabela.Controls.Add(new Label { Text = sRotulo, AutoSize = true, Anchor = AnchorStyles.Left });
            objTabela.Controls.Add(objEditor);
            objEditor.Dock = DockStyle.Fill;
        }

        /// <summary>
        /// Creates a SpinEdit capped at 999999999, the same cap for percentages, targets and day
        /// counts, then adds its row and registers its getter and setter.
        /// </summary>
        private void Numero(TableLayoutPanel objTabela, string sRotulo, Func<clsVendedor, decimal> objLer, Action<clsVendedor, decimal> objGravar)
        {
            SpinEdit spinEdit = new SpinEdit();
            spinEdit.Properties.MaxValue = 999999999M;
            Adicionar_Campo(objTabela, sRotulo, spinEdit);
            myNumeros_Ler.Add(new KeyValuePair<SpinEdit, Func<clsVendedor, decimal>>(spinEdit, objLer));
            myNumeros_Gravar.Add(new KeyValuePair<SpinEdit, Action<clsVendedor, decimal>>(spinEdit, objGravar));
        }

        /// <summary>
        /// Same as Numero, for a flag: Carregar sets Checked from the getter and Salvar passes
        /// Checked to the setter.
        /// </summary>
        private void Marca(TableLayoutPanel objTabela, string sRotulo, Func<clsVendedor, bool> objLer, Action<clsVendedor, bool> objGravar)
        {
            CheckEdit checkEdit = new CheckEdit();
            Adicionar_Campo(objTabela, sRotulo, checkEdit);
            myMarcas_Ler.Add(new KeyValuePair<CheckEdit, Func<clsVendedor, bool>>(checkEdit, objLer));
            myMarcas_Gravar.Add(new KeyValuePair<CheckEdit, Action<clsVendedor, bool>>(checkEdit, objGravar));
        }

        /// <summary>
        /// Fills the form for the salesperson in ID, and the caller runs it before ShowDialog. It
        /// loads every employee rather than only the free ones, because the record's own employee
        /// is already a salesperson and would be missing from Nao_Vendedores_e_Ativos.
        /// </summary>
        public void Carregar()
        {
            // Opened outside the try, so a failure to connect, like any later error, is not caught
            // here and reaches the caller; finally closes the connection only once it exists.
            ConexaoSqlClient objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
            try
            {
                caltarixFiltro_Funcionario_searchLookUpEdit.CALTARIX_Carregar_Todos(objConexao);
                caltarixFiltro_Funcionario_searchLookUpEdit.CALTARIX_Controle_SearchLookUpEdit.ReadOnly = true;
                myCarregado = true;

                clsVendedor v = new clsVendedor(Util.Sessao.Sessao_Atual, objConexao) { ID = ID };
                // A false return leaves every editor at its constructor default, while the lookup
                // is already locked and myCarregado is set.
                if (v.Carregar())
                {
                    caltarixFiltro_Funcionario_searchLookUpEdit.Funcionario = v.Funcionario;
                    textEdit_Fantasia.Text = v.Fantasia;
                    textEdit_Grupo.Text = v.Grupo;
                    // Externo maps to index 1 and every other value maps to 0, the Interno item.
                    comboBoxEdit_Tipo.SelectedIndex = v.Tipo == clsVendedor.eTipo.Externo ? 1 : 0;
                    checkEdit_Inativo.Checked = v.Inativo;
                    textEdit_TSQL.Text = v.Restricoes.T_SQL_Interceptacao_Fluxo_Vendas_PV_Orcamento;
                    foreach (KeyValuePair<SpinEdit, Func<clsVendedor, decimal>> n in myNumeros_Ler) n.Key.Value = n.Value(v);
                    foreach (KeyValuePair<CheckEdit, Func<clsVendedor, bool>> m in myMarcas_Ler) m.Key.Checked = m.Value(v);
                }
            }
            finally
            {
                objConexao.Fechar();
            }
        }

        /// <summary>
        /// Every step, from connecting to v.Salvar, sits inside the try, so any failure is reported
        /// through Processar_Erro. ID keeps its old value in that case, because it is reassigned
        /// only after v.Salvar returns.
        /// </summary>
        private void Salvar()
        {
            ConexaoSqlClient objConexao = null;

            try
            {
                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                clsVendedor v = new clsVendedor(Util.Sessao.Sessao_Atual, objConexao);

                // An existing salesperson is read first (so Salvar updates it); a new one takes the employee chosen.
                if (!string.IsNullOrWhiteSpace(ID))
                {
                    v.ID = ID;
                    v.Carregar();
                }
                else if (caltarixFiltro_Funcionario_searchLookUpEdit.Funcionario != null)
                {
                    v.Funcionario = caltarixFiltro_Funcionario_searchLookUpEdit.Funcionario;
                }

                // Only Fantasia is trimmed; Grupo and the T-SQL text are written exactly as typed.
                v.Fantasia = textEdit_Fantasia.Text.Trim();
                v.Grupo = textEdit_Grupo.Text;
                v.Tipo = comboBoxEdit_Tipo.SelectedIndex == 1 ? clsVendedor.eTipo.Externo : clsVendedor.eTipo.Interno;
                v.Inativo = checkEdit_Inativo.Checked;
                v.Restricoes.T_SQL_Interceptacao_Fluxo_Vendas_PV_Orcamento = textEdit_TSQL.Text;
                // Writes back every registered editor in registration order, with the day limits
                // going through the (int) cast in their setters.
                foreach (KeyValuePair<SpinEdit, Action<clsVendedor, decimal>> n in myNumeros_Gravar) n.Value(v, n.Key.Value);
                foreach (KeyValuePair<CheckEdit, Action<clsVendedor, bool>> m in myMarcas_Gravar) m.Value(v, m.Key.Checked);
                v.Salvar();
                // Read from v after its Salvar, so for a new salesperson ID now holds the key that
                // call left on the object.
                ID = v.ID;

                // OK only after Salvar returns: a failed save leaves the dialog open and the grid as it was.
                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception ex)
            {
                Util.Erros.Processar_Erro(ex);
            }
            finally
            {
                // Null when the ConexaoSqlClient constructor threw, so nothing is closed.
                objConexao?.Fechar();
            }
        }
    }
}
