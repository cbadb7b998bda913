// Written from its callers: the control panel (frmPainel_Controle, item "Aprovadores de Compra") opens it (new, ShowDialog).
// The approvers are the rows of Buy_Order_Approvers that Negocios' Pedido_Compra.Aprovacao reads through
// sp_Negocios_Pedido_Compra__Pegar_Aprovacao (@valor, @boap_empl_fkey): an employee (boap_empl_fkey) who approves purchase
// orders of a value range with a share of the approval (boap_percentual); an order needs approval when some row covers its
// value. It lists them (sp_frmAprovadores_Compra_Carregar), adds one (sp_frmAprovadores_Compra_Inserir: employee, range,
// share) and removes the focused one (sp_frmAprovadores_Compra_Excluir), each change recorded as the events the tree names
// for it (eEventos.PC_Aprovador_Inserido, PC_Aprovador_Removido).
using System;
using System.Data;
using System.Windows.Forms;
using BriveVan.Consultas.Filtros;
using BriveVan.Objetos.Eventos;
using CALTARIX;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace BriveVan._Painel_Controle
{
    /// <summary>
    /// Builds all of its UI in code: the constructor creates the grid, an entry panel for a new
    /// approver and a bottom button bar, and wires every event itself. Carregar is the only place
    /// the grid's data source is set. Adicionar and Remover each run their stored procedure and
    /// event record in one transaction and then call Carregar.
    /// </summary>
    public class frmAprovadores_Compra : XtraForm
    {
        private readonly GridControl gridControl_Aprovadores = new GridControl { Dock = DockStyle.Fill, Name = "gridControl_Aprovadores" };
        /// <summary>
        /// Assigned in the constructor, because the view is created around gridControl_Aprovadores.
        /// </summary>
        private readonly GridView gridView_Aprovadores;
        /// <summary>
        /// Funcionario stays null until an employee is chosen. Adicionar checks for that before it
        /// reads the ID.
        /// </summary>
        private readonly uscFiltro_Funcionario_Persistencia_Simples uscFiltro_Funcionario = new uscFiltro_Funcionario_Persistencia_Simples { Name = "uscFiltro_Funcionario" };
        /// <summary>
        /// Adicionar reads the three spin editors directly, both for the stored procedure
        /// parameters and for the event text.
        /// </summary>
        private readonly SpinEdit spinEdit_Valor_Inicial = new SpinEdit { Name = "spinEdit_Valor_Inicial" };
        private readonly SpinEdit spinEdit_Valor_Final = new SpinEdit { Name = "spinEdit_Valor_Final" };
        private readonly SpinEdit spinEdit_Percentual = new SpinEdit { Name = "spinEdit_Percentual" };

        public frmAprovadores_Compra()
        {
            Text = "Aprovadores de Compra";
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new System.Drawing.Size(760, 440);

            gridView_Aprovadores = new GridView(gridControl_Aprovadores);
            gridControl_Aprovadores.MainView = gridView_Aprovadores;
            gridView_Aprovadores.OptionsBehavior.Editable = false;
            // Each row pairs a field name from the table returned by
            // sp_frmAprovadores_Compra_Carregar with its caption. The field names must match that
            // result set, or the columns stay empty. Column order follows row order through
            // VisibleIndex = i.
            string[,] aColunas = { { "Funcionario", "Funcionário" }, { "boap_valor_inicial", "Valor inicial" }, { "boap_valor_final", "Valor final" }, { "boap_percentual", "% da aprovação" } };
            for (int i = 0; i < aColunas.GetLength(0); i++)
            {
                gridView_Aprovadores.Columns.Add(new GridColumn { FieldName = aColunas[i, 0], Caption = aColunas[i, 1], Visible = true, VisibleIndex = i });
                // Every column after Funcionário is numeric and shown with N2, meaning two
                // decimals under the current culture. For example, 1500 shows as 1,500.00 in an
                // en-US culture. Columns[i] is the column just added, because a new view starts
                // with none.
                if (i > 0)
                {
                    gridView_Aprovadores.Columns[i].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                    gridView_Aprovadores.Columns[i].DisplayFormat.FormatString = "N2";
                }
            }

            // The share starts at 100, the highest value Adicionar accepts.
            spinEdit_Percentual.Value = 100;
            // The entry panel places its controls at fixed coordinates. The employee is on the
            // first row; the range, the share and the Adicionar button are on the second.
            PanelControl panelControl_Novo = new PanelControl { Dock = DockStyle.Top, Height = 64, Name = "panelControl_Novo" };
            panelControl_Novo.Controls.Add(new LabelControl { Text = "Funcionário:", Left = 8, Top = 9 });
            uscFiltro_Funcionario.SetBounds(90, 6, 300, 22);
            panelControl_Novo.Controls.Add(uscFiltro_Funcionario);
            panelControl_Novo.Controls.Add(new LabelControl { Text = "Valores de:", Left = 8, Top = 37 });
            spinEdit_Valor_Inicial.SetBounds(90, 34, 110, 22);
            panelControl_Novo.Controls.Add(spinEdit_Valor_Inicial);
            panelControl_Novo.Controls.Add(new LabelControl { Text = "até:", Left = 208, Top = 37 });
            spinEdit_Valor_Final.SetBounds(236, 34, 110, 22);
            panelControl_Novo.Controls.Add(spinEdit_Valor_Final);
            panelControl_Novo.Controls.Add(new LabelControl { Text = "% da aprovação:", Left = 360, Top = 37 });
            spinEdit_Percentual.SetBounds(456, 34, 70, 22);
            panelControl_Novo.Controls.Add(spinEdit_Percentual);
            SimpleButton simpleButton_Adicionar = new SimpleButton { Text = "Adicionar", Left = 540, Top = 33, Width = 90 };
            panelControl_Novo.Controls.Add(simpleButton_Adicionar);

            // With right-to-left flow, the first control added, Fechar, sits at the right edge,
            // with Remover to its left.
            FlowLayoutPanel flowLayoutPanel_Botoes = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 36 };
            SimpleButton simpleButton_Fechar = new SimpleButton { Text = "Fechar" };
            SimpleButton simpleButton_Remover = new SimpleButton { Text = "Remover" };
            flowLayoutPanel_Botoes.Controls.AddRange(new Control[] { simpleButton_Fechar, simpleButton_Remover });

            // The Fill grid is added first, so it sits at the front of the z-order and WinForms
            // docks the bottom and top panels before it. The grid then takes only the space
            // between them. Adding it last would let the panels cover it.
            Controls.Add(gridControl_Aprovadores);
            Controls.Add(panelControl_Novo);
            Controls.Add(flowLayoutPanel_Botoes);

            simpleButton_Adicionar.Click += (s, e) => Adicionar();
            simpleButton_Remover.Click += (s, e) => Remover();
            simpleButton_Fechar.Click += (s, e) => Close();
            // The first load runs on Load, before the form is shown.
            Load += (s, e) => Carregar();
        }

        /// <summary>
        /// Runs the stored procedure without parameters and binds its first table. The data source
        /// is set only after success, so on failure the grid keeps its current rows and the error
        /// is reported through Util.Erros with this form.
        /// </summary>
        private void Carregar()
        {
            ConexaoSqlClient objConexao = null;
            try
            {
                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                Stored_Procedure objSP = new Stored_Procedure("sp_frmAprovadores_Compra_Carregar");
                objConexao.Carregar_Stored_Procedure(objSP);
                gridControl_Aprovadores.DataSource = objSP.Retorno_DataSet.Tables[0];
            }
            catch (Exception ex)
            {
                Util.Erros.Processar_Erro(ex, this);
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open) objConexao.Fechar();
            }
        }

        private void Adicionar()
        {
            // Both checks run before any connection is opened, so a rejected entry touches
            // nothing.
            if (uscFiltro_Funcionario.Funcionario == null)
            {
                Util.Mensagem.Exibir_Aviso("Informe o funcionário aprovador.", this);
                return;
            }
            // Equal bounds pass, and the share must lie in (0, 100]. For example, 1000 to 500 is
            // rejected, 1000 to 1000 passes, a share of 0 or 100.5 is rejected, and 100 passes.
            if (spinEdit_Valor_Final.Value < spinEdit_Valor_Inicial.Value || spinEdit_Percentual.Value <= 0 || spinEdit_Percentual.Value > 100)
            {
                Util.Mensagem.Exibir_Aviso("Informe a faixa de valores (o final não pode ser menor que o inicial) e o percentual da aprovação (até 100).", this);
                return;
            }

            // Read once, so the same ID goes to @boap_empl_fkey and to the event record.
            string sFuncionario_ID = uscFiltro_Funcionario.Funcionario.ID;
            ConexaoSqlClient objConexao = null;
            try
            {
                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                // The insert and the event record share this transaction, so a failure while
                // recording rolls the insert back too.
                objConexao.Transacao_Begin();
                Stored_Procedure objSP = new Stored_Procedure("sp_frmAprovadores_Compra_Inserir");
                objSP.Adicionar_Parametro("@boap_empl_fkey", SqlDbType.Char, sFuncionario_ID, false);
                objSP.Adicionar_Parametro("@boap_valor_inicial", SqlDbType.Money, spinEdit_Valor_Inicial.Value, false);
                objSP.Adicionar_Parametro("@boap_valor_final", SqlDbType.Money, spinEdit_Valor_Final.Value, false);
                objSP.Adicionar_Parametro("@boap_percentual", SqlDbType.Decimal, spinEdit_Percentual.Value, false);
                objConexao.Executar_Stored_Procedure(objSP);
                // The event gets an empty string before the employee ID, then the range and share
                // with two decimals each. For example, 1000, 5000 and 50 give "1,000.00 a 5,000.00
                // (50.00%)" in an en-US culture.
                Util.Seguranca.Registrar_Evento(objConexao, eEventos.PC_Aprovador_Inserido, GetType().FullName + ".Adicionar()", string.Empty, sFuncionario_ID,
                    string.Format("{0:N2} a {1:N2} ({2:N2}%)", spinEdit_Valor_Inicial.Value, spinEdit_Valor_Final.Value, spinEdit_Percentual.Value));
                objConexao.Transacao_Commit();
            }
            catch (Exception ex)
            {
                // Rolls back only while a transaction is open. If the connection constructor
                // fails, objConexao stays null and there is nothing to undo.
                if (objConexao != null && objConexao.Em_Transacao) objConexao.Transacao_Rollback();
                Util.Erros.Processar_Erro(ex, this);
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open) objConexao.Fechar();
            }
            // The reload runs after the finally block whether or not the insert succeeded. The
            // entry fields keep their values.
            Carregar();
        }

        private void Remover()
        {
            // Without a focused data row there is nothing to remove, so the method returns before
            // any prompt.
            if (gridView_Aprovadores.FocusedRowHandle < 0) return;
            // The DataRow from the bound table is read once. It supplies the prompt, the boap_id
            // key and the event text, so the logged values are the ones the user confirmed.
            DataRow objLinha = gridView_Aprovadores.GetDataRow(gridView_Aprovadores.FocusedRowHandle);
            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao("Remover o aprovador " + objLinha["Funcionario"] + "?") != DialogResult.Yes) return;

            ConexaoSqlClient objConexao = null;
            try
            {
                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                objConexao.Transacao_Begin();
                Stored_Procedure objSP = new Stored_Procedure("sp_frmAprovadores_Compra_Excluir");
                // boap_id and boap_empl_fkey are not shown as columns but must be present in the
                // loaded table, since the row is indexed by these names.
                objSP.Adicionar_Parametro("@boap_id", SqlDbType.Int, objLinha["boap_id"], false);
                objConexao.Executar_Stored_Procedure(objSP);
                // Recorded like an insertion: the employee key, then the removed range and share
                // in the same two-decimal format.
                Util.Seguranca.Registrar_Evento(objConexao, eEventos.PC_Aprovador_Removido, GetType().FullName + ".Remover()", string.Empty, objLinha["boap_empl_fkey"].ToString(),
                    string.Format("{0:N2} a {1:N2} ({2:N2}%)", objLinha["boap_valor_inicial"], objLinha["boap_valor_final"], objLinha["boap_percentual"]));
                objConexao.Transacao_Commit();
            }
            catch (Exception ex)
            {
                if (objConexao != null && objConexao.Em_Transacao) objConexao.Transacao_Rollback();
                Util.Erros.Processar_Erro(ex, this);
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open) objConexao.Fechar();
            }
            // Reloads after the finally block whether or not the removal succeeded.
            Carregar();
        }
    }
}
