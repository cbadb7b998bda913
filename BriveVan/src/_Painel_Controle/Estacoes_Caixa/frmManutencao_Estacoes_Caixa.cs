// Written from its callers: the control panel (frmPainel_Controle, item "Estações de Caixa") opens it as
// Estacoes_Caixa.frmManutencao_Estacoes_Caixa (new, ShowDialog). A station is Objetos' clsEstacao_Caixa (table csac: the
// computer that runs a cash register, found by its name, Carregar_Por_Nome_Computador, with its linked bank account and
// tax-receipt (SAT) device), whose key the invoicing and cash classes of Negocios carry (csac_pkey). It lists the stations
// and the SAT devices to link (sp_frmManutencao_Estacoes_Caixa_Carregar: stations first, devices esat_id/Descricao second),
// shows the focused one (clsEstacao_Caixa.Carregar), saves a new or changed one (Salvar) and removes one (Excluir).
using System;
using System.Data;
using System.Windows.Forms;
using BriveVan.Componentes.Extensoes;
using BriveVan.Consultas.Filtros;
using BriveVan.Objetos;
using CALTARIX;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace BriveVan._Painel_Controle.Estacoes_Caixa
{
    /// <summary>
    /// Form for keeping cash register stations, with the station grid, a fixed-width edit panel on
    /// the right and a button bar at the bottom. The fields always show one station at a time. myID
    /// records which stored station that is, and Salvar and Excluir act on that key rather than on
    /// the grid focus.
    /// </summary>
    public class frmManutencao_Estacoes_Caixa : XtraForm
    {
        /// <summary>
        /// Added to Controls before the edit panel and the button bar, so it is docked last and
        /// fills only the space those two leave.
        /// </summary>
        private readonly GridControl gridControl_Estacoes = new GridControl { Dock = DockStyle.Fill, Name = "gridControl_Estacoes" };
        /// <summary>
        /// Built in the constructor because the view has to be created over gridControl_Estacoes.
        /// </summary>
        private readonly GridView gridView_Estacoes;
        /// <summary>
        /// The edit panel is 400 wide. Each editor starts at 110 and is 280 wide, so it ends at 390
        /// and fits inside the panel.
        /// </summary>
        private readonly PanelControl panelControl_Edicao = new PanelControl { Dock = DockStyle.Right, Width = 400, Name = "panelControl_Edicao" };
        private readonly TextEdit textEdit_Nome_Computador = new TextEdit { Name = "textEdit_Nome_Computador" };
        private readonly TextEdit textEdit_Descricao = new TextEdit { Name = "textEdit_Descricao" };
        private readonly uscFiltro_Conta_Bancaria_searchLookUpEdit uscFiltro_Conta_Bancaria = new uscFiltro_Conta_Bancaria_searchLookUpEdit { Name = "uscFiltro_Conta_Bancaria" };
        private readonly LookUpEdit lookUpEdit_Equipamento_SAT = new LookUpEdit { Name = "lookUpEdit_Equipamento_SAT" };
        /// <summary>
        /// Key of the station in the fields, empty for one shown as new. Exibir sets it, Salvar
        /// sends it as the station's ID, and Excluir does nothing while it is empty.
        /// </summary>
        private string myID = string.Empty;

        public frmManutencao_Estacoes_Caixa()
        {
            Text = "Estações de Caixa";
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new System.Drawing.Size(840, 400);

            gridView_Estacoes = new GridView(gridControl_Estacoes);
            gridControl_Estacoes.MainView = gridView_Estacoes;
            // The grid only selects a row; all changes go through the fields on the right panel.
            gridView_Estacoes.OptionsBehavior.Editable = false;
            // The field names must match the columns of the first result set of
            // sp_frmManutencao_Estacoes_Caixa_Carregar, which becomes the grid's data source.
            gridView_Estacoes.Columns.Add(new GridColumn { FieldName = "csac_comp_name", Caption = "Computador", Visible = true, VisibleIndex = 0 });
            gridView_Estacoes.Columns.Add(new GridColumn { FieldName = "csac_desc", Caption = "Descrição", Visible = true, VisibleIndex = 1 });

            // EditValue holds an esat_id from the second result set. Exibir sets it from
            // Equipamento_SAT.ID, and Salvar reads it back to choose the device.
            lookUpEdit_Equipamento_SAT.Properties.ValueMember = "esat_id";
            lookUpEdit_Equipamento_SAT.Properties.DisplayMember = "Descricao";
            // With no device linked, EditValue is null and the editor shows an empty box.
            lookUpEdit_Equipamento_SAT.Properties.NullText = string.Empty;

            // Each Adicionar call moves down by 28, so the four rows start at 10, 38, 66 and 94.
            int iTopo = 10;
            Adicionar("Computador:", textEdit_Nome_Computador, ref iTopo);
            Adicionar("Descrição:", textEdit_Descricao, ref iTopo);
            Adicionar("Conta corrente:", uscFiltro_Conta_Bancaria, ref iTopo);
            Adicionar("Equipamento SAT:", lookUpEdit_Equipamento_SAT, ref iTopo);

            // With RightToLeft flow, the first control added sits rightmost, so the buttons read
            // Novo, Salvar, Excluir, Fechar from left to right.
            FlowLayoutPanel flowLayoutPanel_Botoes = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 36 };
            SimpleButton simpleButton_Fechar = new SimpleButton { Text = "Fechar" };
            SimpleButton simpleButton_Excluir = new SimpleButton { Text = "Excluir" };
            SimpleButton simpleButton_Salvar = new SimpleButton { Text = "Salvar" };
            SimpleButton simpleButton_Novo = new SimpleButton { Text = "Novo" };
            flowLayoutPanel_Botoes.Controls.AddRange(new Control[] { simpleButton_Fechar, simpleButton_Excluir, simpleButton_Salvar, simpleButton_Novo });
            Controls.Add(gridControl_Estacoes);
            Controls.Add(panelControl_Edicao);
            Controls.Add(flowLayoutPanel_Botoes);

            // A new station starts on this computer, the name the front shop looks its station up by.
            simpleButton_Novo.Click += (s, e) => Exibir(null);
            simpleButton_Salvar.Click += (s, e) => Salvar();
            simpleButton_Excluir.Click += (s, e) => Excluir();
            simpleButton_Fechar.Click += (s, e) => Close();
            // Every focus change reads the focused station from the database again, so the fields
            // always match the stored row and not the grid's copy.
            gridView_Estacoes.FocusedRowChanged += (s, e) => Carregar_Focada();
            // The grid is first filled when the form loads, with no key to focus afterwards.
            Load += (s, e) => Atualizar_Grid(string.Empty);
        }

        /// <summary>
        /// Places one labelled editor at the current top and moves the top down. The label sits 3
        /// lower so its text lines up with the 22-high editor, and the 28 step leaves a 6-pixel
        /// gap.
        /// </summary>
        private void Adicionar(string sRotulo, Control objControle, ref int iTopo)
        {
            panelControl_Edicao.Controls.Add(new LabelControl { Text = sRotulo, Left = 8, Top = iTopo + 3 });
            objControle.SetBounds(110, iTopo, 280, 22);
            panelControl_Edicao.Controls.Add(objControle);
            iTopo += 28;
        }

        /// <summary>
        /// Uses one connection to reload both the bank account filter and the procedure's result
        /// sets. It then focuses the row whose csac_pkey equals sID_Selecionar, and always ends by
        /// showing the focused station, even after an error.
        /// </summary>
        private void Atualizar_Grid(string sID_Selecionar)
        {
            ConexaoSqlClient objConexao = null;
            try
            {
                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                uscFiltro_Conta_Bancaria.Carregar(objConexao);
                Stored_Procedure objSP = new Stored_Procedure("sp_frmManutencao_Estacoes_Caixa_Carregar");
                objConexao.Carregar_Stored_Procedure(objSP);
                DataTable dtEstacoes = objSP.Retorno_DataSet.Tables[0];
                // If the procedure returns only the station table, the SAT list keeps its previous
                // data source.
                if (objSP.Retorno_DataSet.Tables.Count > 1) lookUpEdit_Equipamento_SAT.Properties.DataSource = objSP.Retorno_DataSet.Tables[1];
                gridControl_Estacoes.DataSource = dtEstacoes;
                // The Length test is part of the loop condition, so an empty key skips the search.
                // The data row index i is used as the grid row handle.
                for (int i = 0; i < dtEstacoes.Rows.Count && sID_Selecionar.Length > 0; i++)
                {
                    if (dtEstacoes.Rows[i]["csac_pkey"].ToString() == sID_Selecionar)
                    {
                        gridView_Estacoes.FocusedRowHandle = i;
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                Util.Erros.Processar_Erro(ex, this);
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open) objConexao.Fechar();
            }
            // Runs after the finally block, so the fields are refreshed whether loading succeeded
            // or failed.
            Carregar_Focada();
        }

        private void Carregar_Focada()
        {
            // A negative handle means no row is focused, for example in an empty grid, so the
            // fields are cleared as for a new station.
            if (gridView_Estacoes.FocusedRowHandle < 0)
            {
                Exibir(null);
                return;
            }
            ConexaoSqlClient objConexao = null;
            try
            {
                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                clsEstacao_Caixa objEstacao = new clsEstacao_Caixa(Util.Sessao.Sessao_Atual, objConexao)
                {
                    ID = Convert.ToString(gridView_Estacoes.GetFocusedRowCellValue("csac_pkey"))
                };
                // If Carregar finds no station for that key, the fields are cleared as for a new
                // one.
                Exibir(objEstacao.Carregar() ? objEstacao : null);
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

        /// <summary>Shows a station in the fields; null empties them for a new one on this computer.</summary>
        private void Exibir(clsEstacao_Caixa objEstacao)
        {
            // With null, every field gets its default: an empty key, this computer's name, an
            // empty description, no account and no device.
            myID = objEstacao?.ID ?? string.Empty;
            textEdit_Nome_Computador.Text = objEstacao?.Nome_Computador ?? Environment.MachineName;
            textEdit_Descricao.Text = objEstacao?.Descricao ?? string.Empty;
            uscFiltro_Conta_Bancaria.Conta_Bancaria = objEstacao?.Conta_Corrente_Vinculada;
            lookUpEdit_Equipamento_SAT.EditValue = objEstacao?.Equipamento_SAT?.ID;
        }

        /// <summary>
        /// Builds a station from the trimmed fields and saves it. Salvar then reloads the grid
        /// focused on the saved station's ID, which is read after Salvar returns.
        /// </summary>
        private void Salvar()
        {
            ConexaoSqlClient objConexao = null;
            try
            {
                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                clsEstacao_Caixa objEstacao = new clsEstacao_Caixa(Util.Sessao.Sessao_Atual, objConexao)
                {
                    ID = myID,
                    Nome_Computador = textEdit_Nome_Computador.Text.Trim(),
                    Descricao = textEdit_Descricao.Text.Trim(),
                    Conta_Corrente_Vinculada = uscFiltro_Conta_Bancaria.Conta_Bancaria
                };
                string sSAT_ID = Convert.ToString(lookUpEdit_Equipamento_SAT.EditValue);
                // Convert.ToString of a null EditValue yields an empty string, so no device is
                // linked. Otherwise the device is set by its ID alone.
                objEstacao.Equipamento_SAT = sSAT_ID.Length == 0 ? null : new clsEquipamento_SAT(Util.Sessao.Sessao_Atual) { ID = sSAT_ID };
                objEstacao.Salvar();
                // The connection is closed before Atualizar_Grid, which opens its own.
                objConexao.Fechar();
                Atualizar_Grid(objEstacao.ID);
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

        private void Excluir()
        {
            // Nothing happens while the fields show a station that has no key.
            if (myID.Length == 0) return;
            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao("Excluir a estação " + textEdit_Descricao.Text.Trim() + "?") != DialogResult.Yes) return;
            ConexaoSqlClient objConexao = null;
            try
            {
                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                new clsEstacao_Caixa(Util.Sessao.Sessao_Atual, objConexao) { ID = myID }.Excluir();
                objConexao.Fechar();
                // After the delete, the grid reloads with no key to focus, and the fields follow
                // whatever row the grid focuses.
                Atualizar_Grid(string.Empty);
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
    }
}
