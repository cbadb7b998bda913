/*
 * Shows the preset-link records returned by a stored procedure in a grid and acts on the chosen
 * rows through ribbon buttons. The constructor styles the grid, does the first load, and then
 * wires the handlers. Adicionar and Detalhar open a dialog and reload only when it returns OK.
 * Excluir deletes by TAG, Atribuir MIX updates a flag by ID, and Processar Estrutura runs cost
 * calculations row by row. Every path that writes data ends in Atualizar_Grid, which rebinds the
 * grid, hides its first four columns and restores focus. Gerenciar_Ribbon re-enables buttons
 * whenever focus, selection or filter changes.
 */
using BriveVan._Especifico.AZ.Codigo_Inteligente;
using BriveVan.Componentes.CALTARIXFormularios;
using BriveVan.Componentes.Extensoes;
using BriveVan.Producao.Codigo_Inteligente;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace BriveVan._Especifico.AZ
{
    public partial class uscCodigo_Inteligente_Preset_Vinculo : UserControl
    {
        public uscCodigo_Inteligente_Preset_Vinculo()
        {
            // InitializeComponent must run first, because Inicializar_Componentes styles
            // gridView_Preset, binds the options bar and loads data into controls created there.
            InitializeComponent();
            Inicializar_Componentes();

            // The grid is reloaded only when the dialog closes with OK, so a cancelled dialog
            // leaves the current rows and focus untouched.
            barButtonItem_Adicionar.ItemClick += (s, e) =>
            {
                frmCodigo_Inteligente_Preset_Vinculo g = new frmCodigo_Inteligente_Preset_Vinculo();
                if (g.ShowDialog() == DialogResult.OK)
                {
                    Atualizar_Grid();
                }
            };
            barButtonItem_Detalhar.ItemClick += BarButtonItem_Detalhar_ItemClick;
            barButtonItem_Processar_Estrutura.ItemClick += BarButtonItem_Processar_Estrutura_ItemClick;
            barButtonItem_Excluir.ItemClick += BarButtonItem_Excluir_ItemClick;
            barButtonItem_Atualizar_Grid.ItemClick += (s, e) => { Atualizar_Grid(); };

            barButtonItem_Teste.ItemClick += (s, e) =>
            {
                frmCodigo_Inteligente g = new frmCodigo_Inteligente(true);
                // The dialog result is ignored and the grid is not reloaded afterwards.
                g.ShowDialog();
            };
            barButtonItem_Mix.ItemClick += BarButtonItem_Mix_ItemClick;

            // Double-click reuses the detail handler and passes null event args, which that
            // handler never reads.
            gridView_Preset.DoubleClick += (s, e) => { BarButtonItem_Detalhar_ItemClick(s, null); };

            // These three events re-evaluate which buttons are enabled, so Detalhar and Excluir
            // follow the current set of TAG keys.
            gridView_Preset.FocusedRowChanged += (s, e) => { Gerenciar_Ribbon(); };
            gridView_Preset.SelectionChanged += (s, e) => { Gerenciar_Ribbon(); };
            gridView_Preset.ColumnFilterChanged += (s, e) => { Gerenciar_Ribbon(); };
        }

        private void BarButtonItem_Mix_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Keys come from the ID column and are read before the dialog opens; the updates below
            // are keyed on prmap_id.
            List<string> IDs = gridView_Preset.CALTARIX_Pegar_Chaves("ID", false);
            string atribuir = "ATRIBUIR";
            string[] lista = new string[] { atribuir, "REMOVER ATRIBUIÇÃO" };
            CALTARIX.Dicionario opcaoSelecionada;

            var formulario = new CALTARIXFormularios();
            // A false return, such as a cancelled dialog, ends the handler before any database
            // work.
            if (!formulario.CALTARIX_Exibir_Janela_ComboBoxEdit("Mix de Produtos", "Atribuição de TAG ao Mix de Produtos", true, lista, out opcaoSelecionada, true))
                return;

            // Only the exact "ATRIBUIR" choice writes true; choosing "REMOVER ATRIBUIÇÃO" writes
            // false to prmap_mix.
            bool mix = opcaoSelecionada.Chave == atribuir;
            Util.Trabalho.Iniciar(true);

            CALTARIX.ConexaoSqlClient c = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

            // Each ID gets its own UPDATE on one shared connection with no transaction, and single
            // quotes are doubled first, so O'X becomes 'O''X'.
            foreach (string id in IDs)
            {
                CALTARIX.SQLEdit sql = new CALTARIX.SQLEdit();
                sql.Edit("Preset_CDI_Mapeamento", $"WHERE prmap_id = '{id?.Replace("'", "''")}'", CALTARIX.SQLEdit.eType.tpAlterar);

                sql.Fd("prmap_mix", mix, CALTARIX.SQLEdit.eSQLEdit_DataType.tpBoolean);
                sql.CreateSQL();

                c.Executar_Sql(sql.SQL);
            }

            c.Fechar();
            Util.Trabalho.Descansar();

            Atualizar_Grid();
        }
        private void BarButtonItem_Processar_Estrutura_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            List<string> TAGs = gridView_Preset.CALTARIX_Pegar_Chaves("TAG", false);
            List<int> rowH_selecionados = gridView_Preset.CALTARIX_Pegar_RowHandles(false);
            // Nothing runs when no rows are returned, and the user must also confirm before the
            // progress window starts.
            if (rowH_selecionados.Count <= 0) return;
            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao("Confirma processamento das TAGs selecionadas?") == DialogResult.No) return;

            Util.Trabalho.Progresso.Iniciar(rowH_selecionados.Count, true);
            foreach (int rowH in rowH_selecionados)
            {
                string tag = this.gridView_Preset.GetRowCellValue(rowH, "TAG").ToString();
                string id = this.gridView_Preset.GetRowCellValue(rowH, "ID").ToString();

                // Adding 1 to Progresso_Atual turns the completed count into the position shown to
                // the user.
                Util.Trabalho.Progresso.Atualizar($"Processando TAG {Util.Trabalho.Progresso.Progresso_Atual + 1} de {Util.Trabalho.Progresso.Maximo} - {tag}");
                // The cost step runs once per row with that row's ID and TAG, while
                // Explodir_Fantasmas runs only once after the loop.
                Util_CDI.Calcular_Custo_PV(id, tag);

                Util.Trabalho.Progresso.Incrementar();
            }

            Util.Trabalho.Atualizar_Aviso("Explodindo Itens Fantasma. Essa etapa pode demorar, por favor, aguarde...", true);
            Util_CDI.Explodir_Fantasmas();

            Util.Trabalho.Descansar();
            Atualizar_Grid();

            // This must come after Atualizar_Grid, which hides columns 0–3 again. The VisibleIndex
            // assignments leave columns 1, 2 and 3 shown as the first three, in that order.
            this.gridView_Preset.Columns[1].Visible = true;
            this.gridView_Preset.Columns[2].Visible = true;
            this.gridView_Preset.Columns[3].Visible = true;
            this.gridView_Preset.Columns[3].VisibleIndex = 2;
            this.gridView_Preset.Columns[2].VisibleIndex = 1;
            this.gridView_Preset.Columns[1].VisibleIndex = 0;
        }
        private void BarButtonItem_Excluir_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // A negative handle means no data row is focused, so the handler exits before asking
            // for confirmation.
            if (this.gridView_Preset.FocusedRowHandle < 0) return;
            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao("Confirma exclusão?") == DialogResult.No) return;

            // Rows are deleted by their TAG values, which are matched against prmap_tag_completa.
            List<string> ids = this.gridView_Preset.CALTARIX_Pegar_Chaves("TAG", false);

            // Deleting more than one tag requires the logged user to be validated again; a single
            // deletion skips this check.
            if (ids.Count > 1)
                if (!Util.Logon.Validar_Usuario(Util.Logon.Usuario_Logado)) return;

            CALTARIX.ConexaoSqlClient c = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

            foreach (string id in ids)
            {
                string tag = id?.Replace("'", "''");

                // Each tag gets its own transaction. The child tables are cleared first because
                // their subquery finds prmap_id through the parent rows, which must still exist at
                // that point.
                c.Transacao_Begin();

                string sql = $"DELETE FROM Preset_CDI_Mapeamento_Pares WHERE pcmpr_prmap_id IN (SELECT prmap_id FROM Preset_CDI_Mapeamento WHERE prmap_tag_completa = '{tag}')";
                c.Executar_Sql(sql);

                sql = $"DELETE FROM Preset_CDI_Mapeamento_Ficha_Tecnica WHERE pqsft_prmap_id IN (SELECT prmap_id FROM Preset_CDI_Mapeamento WHERE prmap_tag_completa = '{tag}')";
                c.Executar_Sql(sql);

                sql = $"DELETE FROM Preset_CDI_Mapeamento WHERE prmap_tag_completa = '{tag}'";
                c.Executar_Sql(sql);

                c.Transacao_Commit(false);
            }

            c.Fechar();
            Atualizar_Grid();
        }
        private void BarButtonItem_Detalhar_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // One key uses the single-tag overload and several keys use the list overload of
            // Carregar_Por_TAG.
            List<string> ids = this.gridView_Preset.CALTARIX_Pegar_Chaves("TAG", false);
            if (ids.Count <= 0) return;

            frmCodigo_Inteligente_Preset_Vinculo f = new frmCodigo_Inteligente_Preset_Vinculo();

            if (ids.Count == 1)
                f.Carregar_Por_TAG(ids[0]);
            else
                f.Carregar_Por_TAG(ids);

            if (f.ShowDialog() == DialogResult.OK)
            {
                Atualizar_Grid();
            }
        }

        private void Gerenciar_Ribbon()
        {
            try
            {
                // Any exception while reading keys is swallowed, and the buttons keep their
                // previous state. Adicionar is always enabled.
                List<string> ids = this.gridView_Preset.CALTARIX_Pegar_Chaves("TAG", false);

                barButtonItem_Adicionar.Enabled = true;
                barButtonItem_Detalhar.Enabled = ids.Count >= 1;
                barButtonItem_Excluir.Enabled = ids.Count >= 1;
            }
            catch { }
        }

        private void Inicializar_Componentes()
        {
            // These settings take effect only when CALTARIX_Ajustar_UI applies them; the braces
            // are just a plain block.
            ExtGridView.GridView_Atributos atributos = new ExtGridView.GridView_Atributos();
            {
                atributos.Editavel = DefaultBoolean.False;
                atributos.Quebrar_Linha_Header = DefaultBoolean.True;
                atributos.Quebrar_Linha_Row = false;
                atributos.Exibir_Auto_Filtro = DefaultBoolean.True;
                atributos.Exibir_Indicador_Registro = DefaultBoolean.False;
                atributos.Exibir_Linhas_Horizontais = DefaultBoolean.True;
                atributos.Exibir_Linhas_Verticais = DefaultBoolean.False;
                atributos.Exibir_Linhas_Zebradas = DefaultBoolean.True;
                atributos.Exibir_Rodape = DefaultBoolean.True;
                atributos.Exibir_Painel_Agrupamento = DefaultBoolean.False;
                atributos.Exibir_Checkbox_Selecao = true;
                atributos.Exibir_Foco_Na_Selecao = true;
            }
            ExtGridView.CALTARIX_Ajustar_UI(gridView_Preset, atributos);
            // The options bar is bound to the grid before the first load.
            caltarixOpcoesGridView.CALTARIX_GridView_Controlado = gridView_Preset;
            Atualizar_Grid();
        }
        private void Atualizar_Grid()
        {
            // The focused handle is saved before the DataSource is replaced. It is restored
            // afterwards, and any error from a handle that is no longer valid is ignored.
            int rowHandle = gridView_Preset.FocusedRowHandle;

            ExtControl.CALTARIX_Trabalho_Iniciar(gridControl_Preset);

            CALTARIX.ConexaoSqlClient c = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

            CALTARIX.Stored_Procedure sp = new CALTARIX.Stored_Procedure("sp_uscCodigo_Inteligente_Preset_Vinculo_Atualizar_Grid");
            c.Carregar_Stored_Procedure(sp);

            // Only the first table of the procedure's result is shown. Columns are later addressed
            // by position (0–3) and by field name, so the result must keep its first four columns
            // and those named fields.
            gridControl_Preset.DataSource = sp.Retorno_DataSet.Tables[0];

            // After a fast best fit, every column gets 30 extra pixels, so a column fitted to 120
            // ends up 150 wide.
            gridView_Preset.OptionsView.BestFitMode = GridBestFitMode.Fast;
            gridView_Preset.BestFitColumns();
            foreach (DevExpress.XtraGrid.Columns.GridColumn c_ in gridView_Preset.Columns)
            {
                c_.Width += 30;
            }

            // The first four columns are hidden on every reload; Processar Estrutura shows columns
            // 1–3 again afterwards.
            this.gridView_Preset.Columns[0].Visible = false;
            this.gridView_Preset.Columns[1].Visible = false;
            this.gridView_Preset.Columns[2].Visible = false;
            this.gridView_Preset.Columns[3].Visible = false;
            this.gridView_Preset.Columns["Ultima Alteração"].DisplayFormat.FormatType = FormatType.DateTime;
            this.gridView_Preset.Columns["Ultima Alteração"].DisplayFormat.FormatString = "dd/MM/yyyy HH:mm";
            this.gridView_Preset.Columns["Custo Total"].DisplayFormat.FormatType = FormatType.Numeric;
            // "{0:C2}" shows values as currency with two decimals in the current culture.
            this.gridView_Preset.Columns["Custo Total"].DisplayFormat.FormatString = "{0:C2}";
            this.gridView_Preset.Columns["Venda Total"].DisplayFormat.FormatType = FormatType.Numeric;
            this.gridView_Preset.Columns["Venda Total"].DisplayFormat.FormatString = "{0:C2}";
            this.gridView_Preset.Columns["Data PC/PV"].DisplayFormat.FormatType = FormatType.DateTime;
            this.gridView_Preset.Columns["Data PC/PV"].DisplayFormat.FormatString = "dd/MM/yyyy HH:mm";

            c.Fechar();

            try
            {
                gridView_Preset.FocusedRowHandle = rowHandle;
            }
            catch { }

            ExtControl.CALTARIX_Trabalho_Descansar(gridControl_Preset);
        }
    }
}
