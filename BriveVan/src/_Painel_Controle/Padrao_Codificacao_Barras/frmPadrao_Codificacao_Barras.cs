// Written from its callers: the control panel (frmPainel_Controle, item "Padrões de Codificação") opens it as
// Padrao_Codificacao_Barras.frmPadrao_Codificacao_Barras (new, ShowDialog). The patterns are the product code schemes of
// Objetos' clsProduto_Esquema_Codigo (table paco: a mask whose field at Posicao_Inicial, Tamanho characters long, holds the
// running number of the product code, prod_bar__code), which the product screens, the structure import and the disposable
// product generator choose from. It lists them (clsProduto_Esquema_Codigo.Carregar_Todos), shows the focused one
// (Carregar) and saves a new or changed one (Salvar).
using System;
using System.Data;
using System.Windows.Forms;
using BriveVan.Objetos;
using CALTARIX;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace BriveVan._Painel_Controle.Padrao_Codificacao_Barras
{
    /// <summary>
    /// A modal editor for code patterns: a read-only grid on the left lists every pattern, the
    /// panel docked right shows the focused one, and a bottom bar holds Novo, Salvar and Fechar.
    /// Edits live only in the panel's editors until Salvar builds a pattern object from them.
    /// Moving focus in the grid reloads the panel from the database and drops any unsaved edits.
    /// </summary>
    public class frmPadrao_Codificacao_Barras : XtraForm
    {
        private readonly GridControl gridControl_Padroes = new GridControl { Dock = DockStyle.Fill, Name = "gridControl_Padroes" };
        private readonly GridView gridView_Padroes;
        private readonly PanelControl panelControl_Edicao = new PanelControl { Dock = DockStyle.Right, Width = 380, Name = "panelControl_Edicao" };
        private readonly TextEdit textEdit_Nome = new TextEdit { Name = "textEdit_Nome" };
        private readonly TextEdit textEdit_Mascara = new TextEdit { Name = "textEdit_Mascara" };
        private readonly SpinEdit spinEdit_Posicao_Inicial = new SpinEdit { Name = "spinEdit_Posicao_Inicial" };
        private readonly SpinEdit spinEdit_Tamanho = new SpinEdit { Name = "spinEdit_Tamanho" };
        private readonly TextEdit textEdit_Exemplo = new TextEdit { Name = "textEdit_Exemplo" };
        private readonly CheckEdit checkEdit_Usar_Descartavel = new CheckEdit { Name = "checkEdit_Usar_Descartavel", Text = "Considerar produtos descartáveis na numeração" };
        private readonly TextEdit textEdit_Descricao_Sugerida = new TextEdit { Name = "textEdit_Descricao_Sugerida" };
        private readonly TextEdit textEdit_Apelido_Sugerido = new TextEdit { Name = "textEdit_Apelido_Sugerido" };
        /// <summary>
        /// ID of the pattern shown in the panel: Exibir sets it and Pegar_Padrao sends it back with
        /// the edited fields. It is empty after Novo, after a failed Carregar, or when no row is
        /// focused, so a save at that point goes out with an empty ID.
        /// </summary>
        private string myID = string.Empty;

        public frmPadrao_Codificacao_Barras()
        {
            Text = "Padrões de Codificação";
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new System.Drawing.Size(820, 420);

            // The view is tied to the grid in its constructor and then made its MainView, and the
            // grid shows its data only through this view.
            gridView_Padroes = new GridView(gridControl_Padroes);
            gridControl_Padroes.MainView = gridView_Padroes;
            // Cells cannot be edited in place, so all editing goes through the panel on the right.
            gridView_Padroes.OptionsBehavior.Editable = false;
            // Field names must match the column names of the table Carregar_Todos returns. The key
            // paco_pkey has no column here, but Atualizar_Grid reads it from the table and
            // Carregar_Focado reads it through the view.
            gridView_Padroes.Columns.Add(new GridColumn { FieldName = "paco_code", Caption = "Código", Visible = true, VisibleIndex = 0 });
            gridView_Padroes.Columns.Add(new GridColumn { FieldName = "paco_desc", Caption = "Descrição", Visible = true, VisibleIndex = 1 });

            // Running top edge for the panel's rows. Each Adicionar call places its row at iTopo
            // and then moves it down 28 pixels, so Descrição sits at 10, Máscara at 38, Posição
            // inicial at 66, and the last field, Apelido sugerido, at 206.
            int iTopo = 10;
            Adicionar("Descrição:", textEdit_Nome, ref iTopo);
            Adicionar("Máscara:", textEdit_Mascara, ref iTopo);
            Adicionar("Posição inicial:", spinEdit_Posicao_Inicial, ref iTopo);
            Adicionar("Tamanho:", spinEdit_Tamanho, ref iTopo);
            Adicionar("Exemplo:", textEdit_Exemplo, ref iTopo);
            // An empty caption adds no label, but the check box still takes the editor column at x
            // 120 and a full 28-pixel row.
            Adicionar(string.Empty, checkEdit_Usar_Descartavel, ref iTopo);
            Adicionar("Descrição sugerida:", textEdit_Descricao_Sugerida, ref iTopo);
            Adicionar("Apelido sugerido:", textEdit_Apelido_Sugerido, ref iTopo);

            // With right-to-left flow, the first button added sits at the right edge, so the bar
            // reads Novo, Salvar, Fechar from left to right.
            FlowLayoutPanel flowLayoutPanel_Botoes = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 36 };
            SimpleButton simpleButton_Fechar = new SimpleButton { Text = "Fechar" };
            SimpleButton simpleButton_Salvar = new SimpleButton { Text = "Salvar" };
            SimpleButton simpleButton_Novo = new SimpleButton { Text = "Novo" };
            flowLayoutPanel_Botoes.Controls.AddRange(new Control[] { simpleButton_Fechar, simpleButton_Salvar, simpleButton_Novo });
            // WinForms docks controls from the last added to the first. The button bar takes the
            // bottom, the edit panel then takes the right side, and the grid, added first with
            // Fill, gets the space that remains.
            Controls.Add(gridControl_Padroes);
            Controls.Add(panelControl_Edicao);
            Controls.Add(flowLayoutPanel_Botoes);

            // Novo only clears the panel through Exibir(null); nothing is written until Salvar.
            simpleButton_Novo.Click += (s, e) => Exibir(null);
            simpleButton_Salvar.Click += (s, e) => Salvar();
            simpleButton_Fechar.Click += (s, e) => Close();
            // Every focus change opens a connection and reloads the pattern, so the panel shows
            // the stored values for the focused row.
            gridView_Padroes.FocusedRowChanged += (s, e) => Carregar_Focado();
            // An empty ID skips the row search, so the first load keeps whatever row the grid
            // focuses by itself.
            Load += (s, e) => Atualizar_Grid(string.Empty);
        }

        /// <summary>
        /// Lays out one labelled row. The label goes at x 8, shifted 3 pixels down to line up with
        /// the editor's text, and the editor goes at x 120, 250 wide and 22 high. The 28-pixel step
        /// leaves 6 pixels between rows.
        /// </summary>
        private void Adicionar(string sRotulo, Control objControle, ref int iTopo)
        {
            if (sRotulo.Length > 0) panelControl_Edicao.Controls.Add(new LabelControl { Text = sRotulo, Left = 8, Top = iTopo + 3 });
            objControle.SetBounds(120, iTopo, 250, 22);
            panelControl_Edicao.Controls.Add(objControle);
            iTopo += 28;
        }

        /// <summary>
        /// Reloads every pattern into the grid and, when an ID is given, focuses the row whose
        /// paco_pkey matches it. Both sides are trimmed, so a key padded with spaces still matches.
        /// </summary>
        private void Atualizar_Grid(string sID_Selecionar)
        {
            ConexaoSqlClient objConexao = null;
            try
            {
                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                DataTable dtPadroes = clsProduto_Esquema_Codigo.Carregar_Todos(objConexao).Tables[0];
                gridControl_Padroes.DataSource = dtPadroes;
                // The length check in the loop condition skips the search when no ID is given, and
                // the break stops at the first match.
                for (int i = 0; i < dtPadroes.Rows.Count && sID_Selecionar.Length > 0; i++)
                {
                    if (dtPadroes.Rows[i]["paco_pkey"].ToString().Trim() == sID_Selecionar.Trim())
                    {
                        gridView_Padroes.FocusedRowHandle = i;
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
                // Closes only a connection that opened; if the constructor failed, objConexao is
                // still null.
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open) objConexao.Fechar();
            }
            // Runs after the finally block and outside the try, so the panel is refreshed from the
            // focused row even when loading the list failed. It opens its own connection.
            Carregar_Focado();
        }

        private void Carregar_Focado()
        {
            // A negative handle means no data row is focused, as with an empty list, so the panel
            // is cleared for a new pattern.
            if (gridView_Padroes.FocusedRowHandle < 0)
            {
                Exibir(null);
                return;
            }
            ConexaoSqlClient objConexao = null;
            try
            {
                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                clsProduto_Esquema_Codigo objPadrao = new clsProduto_Esquema_Codigo(Util.Sessao.Sessao_Atual, objConexao)
                {
                    ID = Convert.ToString(gridView_Padroes.GetFocusedRowCellValue("paco_pkey")).Trim()
                };
                // If Carregar returns false, for example because the row no longer exists, the
                // panel is cleared and myID becomes empty.
                Exibir(objPadrao.Carregar() ? objPadrao : null);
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

        /// <summary>Shows a pattern in the fields; null empties them for a new one.</summary>
        private void Exibir(clsProduto_Esquema_Codigo objPadrao)
        {
            myID = objPadrao?.ID ?? string.Empty;
            textEdit_Nome.Text = objPadrao?.Nome ?? string.Empty;
            textEdit_Mascara.Text = objPadrao?.Mascara ?? string.Empty;
            // A new pattern starts at position 1 with size 1.
            spinEdit_Posicao_Inicial.Value = objPadrao?.Posicao_Inicial ?? 1;
            spinEdit_Tamanho.Value = objPadrao?.Tamanho ?? 1;
            textEdit_Exemplo.Text = objPadrao?.Exemplo ?? string.Empty;
            checkEdit_Usar_Descartavel.Checked = objPadrao?.Usar_Descartavel ?? false;
            textEdit_Descricao_Sugerida.Text = objPadrao?.Descricao_Sugerida ?? string.Empty;
            textEdit_Apelido_Sugerido.Text = objPadrao?.Apelido_Sugerido ?? string.Empty;
        }

        /// <summary>
        /// Builds an unsaved pattern from the panel. Text fields are trimmed, and the decimal spin
        /// values go through Convert.ToInt32, which rounds half to even, so 2.5 becomes 2 and 3.5
        /// becomes 4.
        /// </summary>
        private clsProduto_Esquema_Codigo Pegar_Padrao(ConexaoSqlClient objConexao)
        {
            return new clsProduto_Esquema_Codigo(Util.Sessao.Sessao_Atual, objConexao)
            {
                ID = myID,
                Nome = textEdit_Nome.Text.Trim(),
                Mascara = textEdit_Mascara.Text.Trim(),
                Posicao_Inicial = Convert.ToInt32(spinEdit_Posicao_Inicial.Value),
                Tamanho = Convert.ToInt32(spinEdit_Tamanho.Value),
                Exemplo = textEdit_Exemplo.Text.Trim(),
                Usar_Descartavel = checkEdit_Usar_Descartavel.Checked,
                Descricao_Sugerida = textEdit_Descricao_Sugerida.Text.Trim(),
                Apelido_Sugerido = textEdit_Apelido_Sugerido.Text.Trim()
            };
        }

        /// <summary>
        /// Saves the panel's pattern, then reloads the grid and refocuses the saved row by
        /// objPadrao.ID. Errors go to Util.Erros.Processar_Erro and leave the grid as it was.
        /// </summary>
        private void Salvar()
        {
            ConexaoSqlClient objConexao = null;
            try
            {
                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                clsProduto_Esquema_Codigo objPadrao = Pegar_Padrao(objConexao);
                objPadrao.Salvar();
                // The connection is closed before Atualizar_Grid, which opens its own. The finally
                // closes it only when Salvar or an earlier step threw while it was open.
                objConexao.Fechar();
                Atualizar_Grid(objPadrao.ID);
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
