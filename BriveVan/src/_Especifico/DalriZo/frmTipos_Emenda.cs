/*
 * Shows the rows of the confeccao_Tipo_Emenda table in an editable grid and keeps the table in
 * step with what the user does. The Load handler attaches every event and sets up images, the
 * close button and the grid options bar. The grid stays empty until Atualizar_Grid runs, which
 * happens on the refresh button, after a successful add or after a delete. Inline edits pass three
 * stages in order: ShowingEditor decides which columns may open an editor, ValidatingEditor
 * rejects bad values, and CellValueChanged writes the accepted value with an UPDATE keyed by
 * cfcte_id.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Base;
using CALTARIX.Funcoes;

namespace BriveVan._Especifico.DalriZo
{
    public partial class frmTipos_Emenda : DevExpress.XtraBars.Ribbon.RibbonForm
    {
        public frmTipos_Emenda()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs when the form loads. It attaches every event handler, sets the ribbon button images
        /// and then calls Inicializar_Componentes. It does not load any rows, so the grid starts
        /// empty.
        /// </summary>
        private void frmComissao_Load(object sender, EventArgs e)
        {
            simpleButton_Atualizar_grid.Click += simpleButton_Atualizar_grid_Click;

            gridView_Consulta.ShowingEditor += gridView_Consulta_ShowingEditor;
            gridView_Consulta.CellValueChanged += gridView_Consulta_CellValueChanged;
            gridView_Consulta.ValidatingEditor += gridView_Consulta_ValidatingEditor;

            barButtonItem_Novo.ItemClick += BarButtonItem_Novo_ItemClick;
            barButtonItem_Detalhe.ItemClick += BarButtonItem_Detalhe_ItemClick;
            barButtonItem_Excluir.ItemClick += BarButtonItem_Excluir_ItemClick;

            // These indices point into the 32 px image collection that Inicializar_Componentes
            // assigns to ribbon_Principal.LargeImages.
            barButtonItem_Novo.LargeImageIndex = 3;
            barButtonItem_Detalhe.LargeImageIndex = 12;
            barButtonItem_Excluir.LargeImageIndex = 7;

            Inicializar_Componentes();
        }

        /// <summary>
        /// The grid is reloaded only when the dialog closes with DialogResult.OK, so cancelling
        /// leaves the current rows as they are.
        /// </summary>
        private void BarButtonItem_Novo_ItemClick(object sender, ItemClickEventArgs e)
        {
            var _frmTipos_Emenda_Adicionar = new frmTipos_Emenda_Adicionar();
            _frmTipos_Emenda_Adicionar.ShowDialog();
            if (_frmTipos_Emenda_Adicionar.DialogResult == DialogResult.OK)
            {
                Atualizar_Grid();
            }
        }

        /// <summary>
        /// Deletes the focused row's record at once by its cfcte_id, then reloads the grid so the
        /// removed row disappears.
        /// </summary>
        private void BarButtonItem_Excluir_ItemClick(object sender, ItemClickEventArgs e)
        {
            string ID = string.Empty;
            try
            {
                // When no row is focused, the ToString call fails. The catch turns that into a
                // warning and returns before any SQL runs.
                ID = gridView_Consulta.GetRowCellValue(gridView_Consulta.FocusedRowHandle, "cfcte_id").ToString();
            }
            catch
            {
                CALTARIX.Winforms.Util.Mensagem.Exibir_Aviso("Exclusão", "Selecione um item antes de Excluir");
                return;
            }
            var c = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
            var comandoSQL = new StringBuilder();
            // Single quotes in the ID are doubled so the value stays inside the quoted literal of
            // the WHERE clause. For example, an ID of 7 gives where cfcte_id='7'.
            comandoSQL.Append("delete from confeccao_Tipo_Emenda " + string.Format("where cfcte_id='{0}'", ID.Replace("'", "''")));
            c.Executar_Sql(comandoSQL.ToString());
            c.Fechar();

            Atualizar_Grid();
        }

        /// <summary>
        /// Opens the dialog for the focused row's ID and disposes it once it closes. The grid is
        /// not reloaded afterwards.
        /// </summary>
        private void BarButtonItem_Detalhe_ItemClick(object sender, ItemClickEventArgs e)
        {
            string ID = string.Empty;
            try
            {
                ID = gridView_Consulta.GetRowCellValue(gridView_Consulta.FocusedRowHandle, "cfcte_id").ToString();
            }
            catch
            {
                // Without a focused row the click does nothing, unlike Excluir, which shows a
                // warning.
                return;
            }
            var _frmTipos_Emenda_Adicionar = new frmTipos_Emenda_Adicionar { ID = ID };
            _frmTipos_Emenda_Adicionar.ShowDialog();
            _frmTipos_Emenda_Adicionar.Dispose();
            _frmTipos_Emenda_Adicionar = null;
        }

        /// <summary>
        /// Only the five listed columns may open an editor, so cfcte_id stays read-only even though
        /// Inicializar_Componentes makes the whole view editable. The comparison ignores case. For
        /// example, a focused column named cfcte_id matches no entry, so campo_encontrado stays
        /// false and the editor is cancelled.
        /// </summary>
        private void gridView_Consulta_ShowingEditor(object sender, CancelEventArgs e)
        {
            var gridView = (GridView)sender;
            var campos_driblar = new string[]
                                     {
                                         "cfcte_grupo", "cfcte_nome", "cfcte_sigla",
                                         "cfcte_descricao", "cfcte_adicao_comprimento"
                                     };
            var campo_encontrado = false;
            foreach (var s in campos_driblar)
            {
                if (s.ToUpper() == gridView.FocusedColumn.FieldName.ToUpper())
                {
                    campo_encontrado = true;
                }
            }

            if (!campo_encontrado)
                e.Cancel = true;
        }

        /// <summary>
        /// Checks a value before it reaches the cell, so CellValueChanged and its UPDATE only see
        /// values that passed here. cfcte_adicao_comprimento must pass Numeros.Eh_Numero and must
        /// not be below zero: 0 is accepted and -1 is rejected. Grupo, nome and sigla are capped at
        /// 30, 60 and 20 characters, so a 31-character grupo fails. cfcte_descricao has no check.
        /// </summary>
        private void gridView_Consulta_ValidatingEditor(object sender, BaseContainerValidateEditorEventArgs e)
        {
            if (gridView_Consulta.FocusedColumn.FieldName == "cfcte_adicao_comprimento")
            {
                if (!Numeros.Eh_Numero(e.Value.ToString()))
                {
                    e.ErrorText = "Valor inválido";
                    e.Valid = false;
                }
                else
                {
                    if (Convert.ToDecimal(e.Value) < 0)
                    {
                        e.ErrorText = "Valor inválido";
                        e.Valid = false;
                    }
                }
            }

            if (gridView_Consulta.FocusedColumn.FieldName == "cfcte_grupo")
            {
                if (e.Value.ToString().Length > 30)
                {
                    e.ErrorText = "Tamanho muito grande";
                    e.Valid = false;
                }
            }
            if (gridView_Consulta.FocusedColumn.FieldName == "cfcte_nome")
            {
                if (e.Value.ToString().Length > 60)
                {
                    e.ErrorText = "Tamanho muito grande";
                    e.Valid = false;
                }
            }
            if (gridView_Consulta.FocusedColumn.FieldName == "cfcte_sigla")
            {
                if (e.Value.ToString().Length > 20)
                {
                    e.ErrorText = "Tamanho muito grande";
                    e.Valid = false;
                }
            }
        }

        /// <summary>
        /// Writes each edited cell straight to the table, one UPDATE per change. The UPDATE is
        /// keyed by the cfcte_id of the row in e.RowHandle. Each branch opens its own connection,
        /// has SQLEdit build the statement for a single field, runs it and closes the connection.
        /// The grid is not reloaded, since the cell already holds the new value.
        /// </summary>
        private void gridView_Consulta_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            var gridView = (GridView)sender;
            var campos_driblar = new string[]
                                     {
                                         "cfcte_grupo", "cfcte_nome", "cfcte_sigla",
                                         "cfcte_descricao", "cfcte_adicao_comprimento"
                                     };
            var campo_encontrado = false;
            foreach (var s in campos_driblar)
            {
                if (s.ToUpper() == gridView.FocusedColumn.FieldName.ToUpper())
                {
                    campo_encontrado = true;
                }
            }

            // This guard tests the focused column, while the branches below test e.Column.
            if (!campo_encontrado) return;

            if (e.Column.FieldName == "cfcte_grupo")
            {
                var c = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

                var sql = new CALTARIX.SQLEdit();
                sql.Edit("confeccao_Tipo_Emenda",
                    string.Format("WHERE cfcte_id = '{0}'", gridView.GetRowCellValue(e.RowHandle, "cfcte_id").ToString().Replace("'", "''")),
                    CALTARIX.SQLEdit.eType.Update);

                sql.Fd("cfcte_grupo", e.Value.ToString());
                sql.CreateSQL();
                c.Executar_Sql(sql.SQL);
                c.Fechar();
            }

            if (e.Column.FieldName == "cfcte_nome")
            {
                var c = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

                var sql = new CALTARIX.SQLEdit();
                sql.Edit("confeccao_Tipo_Emenda",
                    string.Format("WHERE cfcte_id = '{0}'", gridView.GetRowCellValue(e.RowHandle, "cfcte_id").ToString().Replace("'", "''")),
                    CALTARIX.SQLEdit.eType.Update);

                sql.Fd("cfcte_nome", e.Value.ToString());
                sql.CreateSQL();
                c.Executar_Sql(sql.SQL);
                c.Fechar();
            }

            if (e.Column.FieldName == "cfcte_sigla")
            {
                var c = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

                var sql = new CALTARIX.SQLEdit();
                sql.Edit("confeccao_Tipo_Emenda",
                    string.Format("WHERE cfcte_id = '{0}'", gridView.GetRowCellValue(e.RowHandle, "cfcte_id").ToString().Replace("'", "''")),
                    CALTARIX.SQLEdit.eType.Update);

                sql.Fd("cfcte_sigla", e.Value.ToString());
                sql.CreateSQL();
                c.Executar_Sql(sql.SQL);
                c.Fechar();
            }

            if (e.Column.FieldName == "cfcte_descricao")
            {
                var c = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

                var sql = new CALTARIX.SQLEdit();
                sql.Edit("confeccao_Tipo_Emenda",
                    string.Format("WHERE cfcte_id = '{0}'", gridView.GetRowCellValue(e.RowHandle, "cfcte_id").ToString().Replace("'", "''")),
                    CALTARIX.SQLEdit.eType.Update);

                sql.Fd("cfcte_descricao", e.Value.ToString());
                sql.CreateSQL();
                c.Executar_Sql(sql.SQL);
                c.Fechar();
            }
            if (e.Column.FieldName == "cfcte_adicao_comprimento")
            {
                var c = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

                var sql = new CALTARIX.SQLEdit();
                sql.Edit("confeccao_Tipo_Emenda",
                    string.Format("WHERE cfcte_id = '{0}'", gridView.GetRowCellValue(e.RowHandle, "cfcte_id").ToString().Replace("'", "''")),
                    CALTARIX.SQLEdit.eType.Update);

                // This is the only non-text field. The value is converted to decimal and passed
                // with the Decimal data type, after ValidatingEditor has accepted it as a number
                // not below zero.
                sql.Fd("cfcte_adicao_comprimento", Convert.ToDecimal(e.Value),
                    CALTARIX.SQLEdit.eSQLEdit_DataType.Decimal);
                sql.CreateSQL();
                c.Executar_Sql(sql.SQL);
                c.Fechar();
            }
        }

        private void simpleButton_Atualizar_grid_Click(object sender, EventArgs e)
        {
            Atualizar_Grid();
        }

        /// <summary>
        /// Assigns to controls created by InitializeComponent, so it must run after the
        /// constructor.
        /// </summary>
        private void Inicializar_Componentes()
        {
            ribbon_Principal.Images = CALTARIX.Winforms.Util.Criar_ImageCollection_16();
            ribbon_Principal.LargeImages = CALTARIX.Winforms.Util.Criar_ImageCollection_32();

            simpleButton_Atualizar_grid.Image = CALTARIX.Resources.Icones_32.Atualizar;
            simpleButton_Limpar.Image = CALTARIX.Resources.Icones_32.Limpar_Filtros;

            // Adds a close button to the first ribbon page. Its click handler,
            // frmComissao_ItemClick, closes the form.
            CALTARIX.Winforms.Util.Funcoes_RibbonControl.Criar_Botao_Fechar(ribbon_Principal.Pages[0]).ItemClick +=
                frmComissao_ItemClick;

            // Makes every column editable; gridView_Consulta_ShowingEditor then limits editing to
            // five columns.
            gridView_Consulta.OptionsBehavior.Editable = true;

            // Binds the options bar to this grid view so its buttons act on it. The flags below
            // choose which buttons show: columns, expand, collapse, export and print.
            evranoOpcoesGridView_Principal.CALTARIX_GridView_Controlado = gridView_Consulta;

            evranoOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Colunas = true;
            evranoOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Desmarcar = false;
            evranoOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Editar = false;
            evranoOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Expandir = true;
            evranoOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Exportar = true;
            evranoOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Imprimir = true;
            evranoOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Marcar = false;
            evranoOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Processar = false;
            evranoOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Recolher = true;
        }

        private void frmComissao_ItemClick(object sender, ItemClickEventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Replaces the grid's data source with a fresh copy of the whole table, ordered by
        /// cfcte_id. The FieldName of each column set in the designer must match a column name
        /// returned here.
        /// </summary>
        private void Atualizar_Grid()
        {
            // Iniciar and Descansar wrap the load, so any new loading work belongs between them.
            Util.Trabalho.Iniciar(true);
            var c = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
            gridControl_Consulta.DataSource = c.Carregar_DataSet("select * from confeccao_Tipo_Emenda order by cfcte_id").Tables[0];
            c.Fechar();

            Util.Trabalho.Descansar();
        }
    }
}
