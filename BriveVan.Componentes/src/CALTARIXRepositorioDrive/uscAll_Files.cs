/*
 * Lists every file of one repository pool in a read-only grid and opens a file on double-click.
 * Carregar connects to the pool's own database, fetches each file with its directory and its
 * newest metadata revision, and binds the table to the grid. The three-argument form then drops
 * the rows outside a folder. The unit prefix saved by Carregar is later joined with the row's
 * logical path to locate the file for download. Opening downloads the file to the temp folder,
 * after checking that its name cannot leave that folder, and starts it through the shell.
 */
using CALTARIX;
using CALTARIX.IO;
using BriveVan.Componentes.CALTARIXErro;
using BriveVan.Componentes.Extensoes;
using BriveVan.Global;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using System;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace BriveVan.Componentes.CALTARIXRepositorioDrive
{
    public partial class uscAll_Files : XtraUserControl
    {
        /// <summary>
        /// ...unidade + tag...
        /// </summary>
        private string myUnidade_Completa;

        public uscAll_Files()
        {
            InitializeComponent();
            Inicializar_Componentes();
            gridView_Arquivos.DoubleClick += (s,e)=> Abrir_Arquivo_Grid();
        }
        /// <summary>
        /// Sets up a read-only grid with auto filter, search panel and footer; the footer shows the
        /// file-count summary set in the designer.
        /// </summary>
        private void Inicializar_Componentes()
        {
            ExtGridView.GridView_Atributos UI_Modo = new ExtGridView.GridView_Atributos
            {
                Editavel = DevExpress.Utils.DefaultBoolean.False,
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
                Permitir_Filtrar_Coluna = true
            };

            ExtGridView.CALTARIX_Ajustar_UI(gridView_Arquivos, UI_Modo);
        }

        public void Carregar(string sRpool_ID, string sUnidade)
        {
            // Salva no objeto ...
            myUnidade_Completa = sUnidade;

            ConexaoSqlClient con = null;
            try
            {
                con = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                // The main connection only resolves the pool's connection by ID; the file query
                // itself runs on the pool connection.
                var con_POOL = CALTARIX.IO.Repositorio.Pegar_Conexao_Por_ID(con, sRpool_ID);

                StringBuilder sb = new StringBuilder();
                sb.AppendLine("SELECT");
                sb.AppendLine("    arqui_nome,");
                sb.AppendLine("    arqui_extensao,");
                sb.AppendLine("    arqui_nome + arqui_extensao AS Nome_Completo,");
                sb.AppendLine("       CASE");
                // For example, 1536 bytes is not under 1024 but is under 1048576, so it shows
                // 1536/1024.0 formatted N2, about 1.50 KB. The grid's size column sorts by the raw
                // arqmt_tamanho, not by this text.
                sb.AppendLine("           WHEN X_Meta.arqmt_tamanho < 1024 THEN CAST(X_Meta.arqmt_tamanho AS VARCHAR(20)) + ' Bytes'");
                sb.AppendLine("           WHEN X_Meta.arqmt_tamanho < 1024 * 1024 THEN FORMAT(X_Meta.arqmt_tamanho / 1024.0, 'N2') + ' KB'");
                sb.AppendLine("           WHEN X_Meta.arqmt_tamanho < 1024 * 1024 * 1024 THEN FORMAT(X_Meta.arqmt_tamanho / (1024.0 * 1024), 'N2') + ' MB'");
                sb.AppendLine("           ELSE FORMAT(X_Meta.arqmt_tamanho / (1024.0 * 1024 * 1024), 'N2') + ' GB'");
                sb.AppendLine("       END AS Tamanho_Tipado,");
                sb.AppendLine("    _Diretorio.*,");
                sb.AppendLine("    X_Meta.*");
                sb.AppendLine("FROM _Arquivo");
                sb.AppendLine("INNER JOIN _Diretorio ON arqui_diret_id = diret_id");
                sb.AppendLine("INNER JOIN (");
                sb.AppendLine("    SELECT X.* ");
                sb.AppendLine("    FROM (");
                sb.AppendLine("        SELECT");
                // ROW_NUMBER per file, newest revision first, keeps one metadata row (Ordem = 1)
                // for each file. Files with no metadata at all drop out of the inner join.
                sb.AppendLine("            ROW_NUMBER() OVER (PARTITION BY arqmt_arqui_id ORDER BY arqmt_revisao DESC) AS Ordem,");
                sb.AppendLine("            arqmt_arqui_id,");
                sb.AppendLine("            arqmt_revisao,");
                sb.AppendLine("            arqmt_data_criacao,");
                sb.AppendLine("            arqmt_data_alteracao,");
                sb.AppendLine("            arqmt_data_upload,");
                sb.AppendLine("            arqmt_oculto,");
                sb.AppendLine("            arqmt_somente_leitura,");
                sb.AppendLine("            arqmt_sistema,");
                sb.AppendLine("            arqmt_tamanho,");
                sb.AppendLine("            arqmt_caminho_origem,");
                sb.AppendLine("            arqmt_dado_tipo");
                sb.AppendLine("        FROM _Arquivo_Meta_Dados");
                sb.AppendLine("    ) AS X");
                sb.AppendLine("    WHERE X.Ordem = 1");
                sb.AppendLine(") AS X_Meta ON arqui_id = X_Meta.arqmt_arqui_id");
                sb.AppendLine("ORDER BY diret_nome, arqui_nome");

                DataSet ds = con_POOL.Carregar_DataSet(sb.ToString());
                // Binding the DataTable itself lets the three-argument overload filter its rows
                // afterwards.
                gridControl_Arquivos.DataSource = ds.Tables[0];
            }
            catch (Exception ex)
            {
                caltarixErro ERROR = new caltarixErro();
                ERROR.CALTARIX_Processar_Erro(ex, this);
            }
            finally { if (con != null && con.Estado_Conexao == ConnectionState.Open) con.Fechar(); }
        }

        /// <summary>
        /// The "all files" node of a drive rooted at a folder: only the files under that folder (sCaminho_Sem_Unidade,
        /// in the form diret_caminho_logico holds) stay in the grid; an empty path keeps the whole unit.
        /// </summary>
        public void Carregar(string sRpool_ID, string sUnidade, string sCaminho_Sem_Unidade)
        {
            // After a failed load the grid keeps its previous source, so the filter then applies
            // to that table, or is skipped when the source is not a DataTable.
            Carregar(sRpool_ID, sUnidade);
            if (string.IsNullOrEmpty(sCaminho_Sem_Unidade) || !(gridControl_Arquivos.DataSource is DataTable dtb)) return;
            // Select() returns an array copy of the rows, so removing rows from the table while
            // looping is allowed. Example with path \Docs: a row at \Docs\A stays, and one at
            // \Outros is removed.
            foreach (DataRow dr in dtb.Select())
                if (!dr["diret_caminho_logico"].ToString().StartsWith(sCaminho_Sem_Unidade, StringComparison.OrdinalIgnoreCase)) dtb.Rows.Remove(dr);
        }

        private void Abrir_Arquivo_Grid()
        {
            // A negative handle means no data row is focused, as with an empty grid or a group
            // row. This return comes before the busy state starts, so no Descansar is needed.
            if (gridView_Arquivos.FocusedRowHandle < 0) return;

            // Trabalho;
            GlobalUtil.Trabalho.Iniciar(true);

            // Resgata informações:
            string sCaminho = string.Format("{0}{1}", myUnidade_Completa, gridView_Arquivos.GetFocusedRowCellValue("diret_caminho_logico"));
            // If either name part is NULL, the SQL concatenation yields DBNull, which becomes an
            // empty string here and is rejected by the check below.
            string sArquivo = gridView_Arquivos.GetFocusedRowCellValue("Nome_Completo").ToString();
            string sTemp = Path.GetTempPath();

            // O nome do arquivo deve ficar dentro da pasta temporaria;
            if (!Arquivo_Dentro_Da_Pasta(sTemp, sArquivo))
            {
                // Every exit after Iniciar calls Descansar, so the busy state is always ended.
                GlobalUtil.Trabalho.Descansar();
                return;
            }

            // Adquiri o arquivo do server e salva na temporaria;
            Exception Resultado;
            try
            {
                // A null result is treated as success; a returned or thrown exception is handled
                // as a failure below.
                Resultado = CALTARIX.IO.Repositorio.Download_Arquivo(sCaminho, sArquivo, sTemp + "\\");
            }
            catch (Exception ex)
            {
                Resultado = ex;
            }

            // Verifica se ouve certo...;
            if (Resultado != null)
            {
                GlobalUtil.Trabalho.Descansar();
                GlobalUtil.Erros.Processar_Erro(Resultado);
                return;
            }

            // Abre o arquivo na temporaria...;
            ProcessStartInfo PI = new ProcessStartInfo(sTemp + sArquivo) { UseShellExecute = true };
            try
            {
                // UseShellExecute lets the system open the file with the program associated with
                // its extension.
                Process.Start(PI);
            }
            catch (Exception ex)
            {
                GlobalUtil.Trabalho.Descansar();
                GlobalUtil.Erros.Processar_Erro(ex);
                return;
            }

            // Trabalho;
            GlobalUtil.Trabalho.Descansar();
        }

        /// <summary>
        /// Rejects empty names and names with invalid file-name characters, which include the
        /// directory separators; the resolved path must then start with the base and be longer than
        /// it. Example: '..' resolves to the temp folder's parent and fails the prefix test, '.'
        /// resolves to the base itself and fails the length test, and 'a.txt' passes.
        /// </summary>
        private static bool Arquivo_Dentro_Da_Pasta(string sPasta, string sArquivo)
        {
            if (string.IsNullOrEmpty(sArquivo) || sArquivo.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0) return false;
            // The trailing separator is forced so that a sibling folder sharing the prefix, such
            // as Temp2 next to Temp, does not match.
            string sBase = Path.GetFullPath(sPasta).TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
            string sCompleto = Path.GetFullPath(Path.Combine(sBase, sArquivo));
            return sCompleto.StartsWith(sBase, StringComparison.OrdinalIgnoreCase) && sCompleto.Length > sBase.Length;
        }

        #region Designer...
        private GridControl gridControl_Arquivos;
        private GridView gridView_Arquivos;
        private GridColumn gridColumn1;
        private GridColumn gridColumn2;
        private GridColumn gridColumn3;
        private GridColumn gridColumn4;
        private GridColumn gridColumn5;
        private GridColumn gridColumn6;
        private GridColumn gridColumn7;
        private GridColumn gridColumn8;
        #endregion
    }
}
