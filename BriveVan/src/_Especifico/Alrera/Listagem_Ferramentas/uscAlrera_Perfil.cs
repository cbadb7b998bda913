/*
 * Shows the rows of Alrera_Perfil in an editable grid and writes each change straight back to the
 * database. Atualizar_Grid fills the grid from a stored procedure, and Carregar does that only on
 * its first call. Editing a cell updates that one column of the row with the same sperf_id. The
 * ribbon buttons refresh the grid, insert a placeholder row, or delete the focused row after the
 * user confirms. Each of these actions creates its own connection object and closes it when
 * finished.
 */
using System;
using System.Windows.Forms;
using BriveVan.Componentes.Extensoes;

namespace BriveVan._Especifico.Alrera.Listagem_Ferramentas
{
    public partial class uscAlrera_Perfil : UserControl
    {

        /// <summary>
        /// Set after the first load so later calls to Carregar skip the query; the refresh button
        /// ignores it.
        /// </summary>
        private bool myCarregado = false;

        public uscAlrera_Perfil()
        {
            InitializeComponent();

            Inicializar_Componentes();

            gridView_Perfis.CellValueChanged += (s, e) =>
            {
                // The row's sperf_id goes through Int64 so the WHERE clause gets a plain number,
                // e.g. 12 gives "WHERE sperf_id = 12".
                string myId = Convert.ToInt64(gridView_Perfis.GetRowCellValue(e.RowHandle, "sperf_id")).ToString();

                CALTARIX.ConexaoSqlClient Conexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

                var edicao = new CALTARIX.SQLEdit();
                edicao.Edit("Alrera_Perfil", "WHERE sperf_id = " + myId);
                // Writes only the edited column, named by its FieldName; only sperf_codigo and
                // sperf_nome are editable.
                edicao.Fd(e.Column.FieldName, e.Value);
                edicao.CreateSQL();

                Conexao.Executar_Sql(edicao.SQL);

                Conexao.Fechar();
            };

            barButtonItem_Atualizar.ItemClick += (s, e) =>
            {
                Atualizar_Grid();
            };

            barButtonItem_Novo_Perfil.ItemClick += (s, e) =>
            {
                gridControl_Perfis.CALTARIX_Trabalho_Iniciar();

                CALTARIX.ConexaoSqlClient Conexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

                var insert = new CALTARIX.SQLEdit();
                insert.AddNew("Alrera_Perfil");

                // The id comes from SQL as the current maximum plus one, or 1 on an empty table:
                // with ids 1 to 7 the new row gets 8.
                insert.Fd("sperf_id", "(SELECT ISNULL(MAX(sperf_id), 0) + 1 FROM Alrera_Perfil)", CALTARIX.SQLEdit.eSQLEdit_DataType.Expressao);
                // Code and name start as "(NOVO)" placeholders that the user then edits in the
                // grid.
                insert.Fd("sperf_codigo", "(NOVO)");
                insert.Fd("sperf_nome", "(NOVO)");

                insert.CreateSQL();

                Conexao.Executar_Sql(insert.SQL);

                Conexao.Fechar();

                // Reloads the grid so the inserted row appears.
                Atualizar_Grid();

                gridControl_Perfis.CALTARIX_Trabalho_Descansar();
            };


            barButtonItem_Excluir_Perfil.ItemClick += (s, e) =>
            {

                // A negative handle means no data row has focus, so nothing is deleted and no
                // confirmation is shown.
                if (gridView_Perfis.FocusedRowHandle < 0)
                    return;

                if (Util.Mensagem.Exibir_Pergunta_Sim_Nao_Exclusao() == DialogResult.No)
                    return;


                gridControl_Perfis.CALTARIX_Trabalho_Iniciar();

                CALTARIX.ConexaoSqlClient Conexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

                try
                {
                    // The id is read inside the try, so a failed conversion also goes to
                    // Processar_Erro.
                    string myId = Convert.ToInt64(gridView_Perfis.GetFocusedRowCellValue("sperf_id")).ToString();

                    Conexao.Executar_Sql("DELETE FROM Alrera_Perfil WHERE sperf_id = " + myId);

                    Atualizar_Grid();
                }
                catch (Exception ex)
                {
                    gridControl_Perfis.CALTARIX_Trabalho_Descansar();

                    Util.Erros.Processar_Erro(ex);
                }

                // Runs after the handler as well, so the connection is closed whether or not the
                // delete succeeded.
                Conexao.Fechar();

                gridControl_Perfis.CALTARIX_Trabalho_Descansar();
            };
        }

        private void Inicializar_Componentes()
        {
            var atr = new BriveVan.Componentes.Extensoes.ExtGridView.GridView_Atributos()
            {
                Editavel = DevExpress.Utils.DefaultBoolean.True,
                Quebrar_Linha_Header = DevExpress.Utils.DefaultBoolean.True,
                Quebrar_Linha_Row = false,
                Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Horizontais = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Linhas_Verticais = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Rodape = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Checkbox_Selecao = false,
                Exibir_Foco_Na_Selecao = true,
                Exibir_Painel_Busca = true,
            };
            gridView_Perfis.CALTARIX_Ajustar_UI(atr);

            // Leaves sperf_id read-only, so the update on cell change never rewrites the key it
            // filters by.
            gridView_Perfis.CALTARIX_Definir_Campos_Editaveis("sperf_codigo", "sperf_nome");
        }

        public void Carregar()
        {
            if (!myCarregado)
            {
                Atualizar_Grid();

                myCarregado = true;
            }
        }

        private void Atualizar_Grid()
        {
            CALTARIX.ConexaoSqlClient Conexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
            CALTARIX.Stored_Procedure Sp = new CALTARIX.Stored_Procedure("sp_ALRERA_uscAlrera_Perfil_Atualizar_Grid");

            Conexao.Carregar_Stored_Procedure(Sp);

            // The result is already held in Retorno_DataSet, so the connection is closed before
            // binding.
            Conexao.Fechar();

            // Binds the first table of the procedure's result; its columns must match the grid's
            // sperf_* field names.
            gridControl_Perfis.DataSource = Sp.Retorno_DataSet.Tables[0];
        }
    }
}
