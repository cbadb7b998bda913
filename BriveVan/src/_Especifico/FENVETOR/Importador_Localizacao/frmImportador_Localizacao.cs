/*
 * Loads an Excel worksheet into a grid and then sends every CODIGO value in it, with one stock
 * location, to a stored procedure. Opening a file fills the grid and sets the shared myLocalizacao
 * field from the file name. Processing passes that field by reference to a text prompt and sends
 * the result with each code. The process button is enabled only after a file has loaded. Codes are
 * copied out of the grid before any database call and then sent one at a time over a single
 * connection.
 */
using BriveVan.Componentes.CALTARIXFormularios;
using BriveVan.Componentes.Extensoes;
using BriveVan.Negocios;
using DevExpress.DataAccess.Excel;
using System;
using System.Collections.Generic;

namespace BriveVan._Especifico.FENVETOR.Importador_Localizacao
{
    public partial class frmImportador_Localizacao : DevExpress.XtraBars.Ribbon.RibbonForm
    {
        /// <summary>
        /// Shared by both buttons: set from the chosen file's name on open, then offered as the
        /// prompt's starting text. For example, a file named A12-03.xlsx gives A12-03.
        /// </summary>
        string myLocalizacao = string.Empty;

        public frmImportador_Localizacao()
        {
            InitializeComponent();
            Inicializar_Componentes();


            barButtonItem_Abrir.ItemClick += BarButtonItem_Abrir_ItemClick;
            barButtonItem_Processar.ItemClick += BarButtonItem_Processar_ItemClick;
            barButtonItem_Fechar.ItemClick += (s, e) => { Close(); };
        }

        private void BarButtonItem_Processar_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Zero when no file has been loaded, when the sheet had no data rows, or when the auto
            // filter hides every row.
            if (gridView_Registros.DataRowCount == 0)
            {
                Util.Mensagem.Exibir_Aviso("Nenhum arquivo foi selecionado.");
                return;
            }

            CALTARIXFormularios formulario = new CALTARIXFormularios();
            // Cancelling the prompt returns here, before any code is read or any update is sent.
            if (!formulario.CALTARIX_Exibir_Janela_TextEdit("Localização", "Informe a nova localização de estoque.", true, ref myLocalizacao, false)) return;
            List<object> lLista = new List<object>();

            // Row handles 0 to DataRowCount-1 cover only the rows the view shows, so an active
            // auto filter limits which codes are sent. Because the grid is editable, values
            // changed in the cells are the ones read.
            for (int i = 0; i < gridView_Registros.DataRowCount; i++)
                lLista.Add(gridView_Registros.GetRowCellValue(i, "CODIGO"));


            // The busy state is ended on both the error path and the success path.
            gridControl_Importador_Localizacao.CALTARIX_Trabalho_Iniciar();
            CALTARIX.ConexaoSqlClient objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
            try
            {
                // Each value is converted to text, so numeric CODIGO cells are accepted and empty
                // cells are skipped. A failing call is handled by the catch below. Updates already
                // sent before that row are not undone.
                foreach (object oCodigo in lLista)
                {
                    string xCodigo = Convert.ToString(oCodigo, System.Globalization.CultureInfo.InvariantCulture);
                    if (string.IsNullOrEmpty(xCodigo)) continue;
                    Atualizar_Localizacao(objConexao, myLocalizacao, xCodigo);
                }
            }
            catch (Exception ex)
            {
                gridControl_Importador_Localizacao.CALTARIX_Trabalho_Descansar();
                Util.Erros.Processar_Erro(ex);
                return;
            }

            gridControl_Importador_Localizacao.CALTARIX_Trabalho_Descansar();
            Util.Mensagem.Exibir_Informacao("Atualizaçao concluída.");
            objConexao.Fechar();


        }

        private void BarButtonItem_Abrir_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            try
            {
                using (System.Windows.Forms.OpenFileDialog dlgDialogo = new System.Windows.Forms.OpenFileDialog())
                {
                    dlgDialogo.InitialDirectory = "c:\\";
                    dlgDialogo.Filter = "Excel Files|*.xls;*.xlsx;*.xlsm";
                    dlgDialogo.FilterIndex = 2;
                    dlgDialogo.RestoreDirectory = true;

                    if (dlgDialogo.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    {
                        // Sets the default location even if loading the sheet below fails.
                        myLocalizacao = System.IO.Path.GetFileNameWithoutExtension(dlgDialogo.FileName);
                        var excelDataSource = new ExcelDataSource();
                        excelDataSource.FileName = dlgDialogo.FileName;
                        // Reads only the sheet named Worksheet. The grid columns bind by the field
                        // names CODIGO, QTD, DATAHORA and IDCOLETA, so the sheet's columns must
                        // carry those names to show up.
                        var settings = new ExcelWorksheetSettings("Worksheet", "");
                        excelDataSource.SourceOptions = new ExcelSourceOptions(settings);
                        // If the sheet is missing or the file cannot be read, the catch below
                        // reports it. The grid and the process button keep their earlier state.
                        excelDataSource.Fill();
                        gridControl_Importador_Localizacao.DataSource = excelDataSource;
                        barButtonItem_Processar.Enabled = true;
                    }
                }
            }
            catch (Exception ex)
            {
                Util.Erros.Processar_Erro(ex);
            }
        }

        /// <summary>
        /// Makes one stored procedure call per code, passing the code and the location as VarChar
        /// parameters on the caller's open connection.
        /// </summary>
        private void Atualizar_Localizacao(CALTARIX.ConexaoSqlClient objConexao, string sLocalizacao, string sCodigo)
        {
            CALTARIX.Stored_Procedure objInstrucao = new CALTARIX.Stored_Procedure("sp_FENVETOR_frmImportador_Localizacao_Atualizar");
            objInstrucao.Adicionar_Parametro("@prod_bar__code", System.Data.SqlDbType.VarChar, sCodigo, false);
            objInstrucao.Adicionar_Parametro("@prod_localizacao", System.Data.SqlDbType.VarChar, sLocalizacao, false);
            objConexao.Executar_Stored_Procedure(objInstrucao);
        }

        private void Inicializar_Componentes()
        {
            barButtonItem_Abrir.ImageOptions.Image = CALTARIX.Resources.Icones_16.Pasta_Aberta;
            barButtonItem_Abrir.ImageOptions.LargeImage = CALTARIX.Resources.Icones_32.Pasta_Aberta;
            barButtonItem_Processar.ImageOptions.Image = CALTARIX.Resources.Icones_16.Processar;
            barButtonItem_Processar.ImageOptions.LargeImage = CALTARIX.Resources.Icones_32.Processar;
            // Kept off until a file loads, so processing cannot start on an empty grid from the
            // ribbon.
            barButtonItem_Processar.Enabled = false;
            barButtonItem_Fechar.ImageOptions.Image = CALTARIX.Resources.Icones_16.Fechar;
            barButtonItem_Fechar.ImageOptions.LargeImage = CALTARIX.Resources.Icones_32.Fechar;
            // Editavel is on, so cells can be corrected before processing. Exibir_Auto_Filtro is
            // on, so filtering decides which rows are processed.
            var atributos = new ExtGridView.GridView_Atributos() { Editavel = DevExpress.Utils.DefaultBoolean.True, Quebrar_Linha_Header = DevExpress.Utils.DefaultBoolean.False, Quebrar_Linha_Row = false, Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.True, Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.True, Exibir_Linhas_Horizontais = DevExpress.Utils.DefaultBoolean.False, Exibir_Linhas_Verticais = DevExpress.Utils.DefaultBoolean.True, Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.False, Exibir_Rodape = DevExpress.Utils.DefaultBoolean.True, Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.True, Exibir_Checkbox_Selecao = false, Exibir_Foco_Na_Selecao = true, Exibir_Painel_Busca = false };
            gridView_Registros.CALTARIX_Ajustar_UI(atributos);
        }
    }
}
