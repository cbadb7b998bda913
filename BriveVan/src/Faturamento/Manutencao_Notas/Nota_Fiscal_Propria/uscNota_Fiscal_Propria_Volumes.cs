/*
 * Lists the packing volumes of one owner (a Nota_Fiscal_Propria, an Ordem_Producao_Programacao or
 * an Invoice) and shows the items of whichever volume is focused. Each constructor stores its
 * owner in one of three properties and leaves the other two null. Every loader, printer and dialog
 * below branches on which one is set, checked in that same order. Nothing is loaded until Carregar
 * is called: it fills the volume grid from a stored procedure, and each change of focused volume
 * refills the header fields and the item grid from another. Ribbon buttons add or delete volumes
 * and reload the list, or print labels and packing lists through Crystal Reports files chosen by
 * owner, while quantity edits in the item grid are written back one cell at a time.
 */
using System;
using System.Windows.Forms;

namespace BriveVan.Faturamento.Manutencao_Notas.Nota_Fiscal_Propria
{
    public partial class uscNota_Fiscal_Propria_Volumes : UserControl
    {
        /// <summary>
        /// Each constructor sets one of these three and leaves the others null; whichever is set
        /// picks the stored procedures, report files and dialog overload used everywhere below.
        /// </summary>
        private Objetos.clsNota_Fiscal_Propria Nota_Fiscal_Propria { get; set; } = null;
        private Objetos.clsOrdem_Producao_Programacao Ordem_Producao_Programacao { get; set; } = null;
        private Objetos.clsInvoice Invoice { get; set; } = null;

        public uscNota_Fiscal_Propria_Volumes(Objetos.clsNota_Fiscal_Propria objNota_Fiscal_Propria)
        {
            Nota_Fiscal_Propria = objNota_Fiscal_Propria;

            // No data is loaded here; the owner must call Carregar after construction to fill the
            // volume list.
            _uscNota_Fiscal_Propria_Volumes();
        }

        public uscNota_Fiscal_Propria_Volumes(Objetos.clsOrdem_Producao_Programacao objOrdem_Producao_Programacao)
        {
            Ordem_Producao_Programacao = objOrdem_Producao_Programacao;

            // The adjustments below come after the shared setup so they apply on top of the grid
            // styling it gives gridView_Detalhe; the batch column is hidden and also kept out of
            // the column chooser.
            _uscNota_Fiscal_Propria_Volumes();

            barButtonItem_Imprimir_PackingList.Enabled = false;
            gridView_Detalhe.Columns["fivd_lote_numero"].Visible = false;
            gridView_Detalhe.Columns["fivd_lote_numero"].OptionsColumn.ShowInCustomizationForm = false;

            // The view is made editable and fivd_qty is passed to the extension as the editable
            // field, whose changes GridView_Detalhe_CellValueChanged saves at once.
            gridView_Detalhe.OptionsBehavior.Editable = true;
            BriveVan.Componentes.Extensoes.ExtGridView.CALTARIX_Definir_Campos_Editaveis(gridView_Detalhe, new string[] { "fivd_qty" });
        }

        public uscNota_Fiscal_Propria_Volumes(Objetos.clsInvoice objInvoice)
        {
            Invoice = objInvoice;

            _uscNota_Fiscal_Propria_Volumes();

            // Same detail-grid setup as the Ordem_Producao_Programacao constructor, but with the
            // English packing list enabled, since Imprimir_Packing_List has an Invoice report.
            barButtonItem_Imprimir_PackingList.Enabled = true;
            gridView_Detalhe.Columns["fivd_lote_numero"].Visible = false;
            gridView_Detalhe.Columns["fivd_lote_numero"].OptionsColumn.ShowInCustomizationForm = false;

            gridView_Detalhe.OptionsBehavior.Editable = true;
            BriveVan.Componentes.Extensoes.ExtGridView.CALTARIX_Definir_Campos_Editaveis(gridView_Detalhe, new string[] { "fivd_qty" });
        }

        /// <summary>
        /// Shared constructor body: InitializeComponent must run first because every handler below
        /// attaches to controls it creates, and Inicializar_Componentes runs last to set ribbon
        /// images and grid styling on those controls.
        /// </summary>
        private void _uscNota_Fiscal_Propria_Volumes()
        {
            InitializeComponent();

            //Eventos - Grids
            this.gridView_Volumes.FocusedRowChanged += GridView_Volumes_FocusedRowChanged;
            this.gridView_Detalhe.CellValueChanged += GridView_Detalhe_CellValueChanged;
            //Eventos - Menus
            this.barButtonItem_Novo.ItemClick += BarButtonItem_Novo_ItemClick;
            this.barButtonItem_Excluir.ItemClick += BarButtonItem_Excluir_ItemClick;
            this.barButtonItem_Imprimir_Etiqueta.ItemClick += BarButtonItem_Imprimir_Etiqueta_ItemClick;
            this.barButtonItem_Imprimir_PackingList.ItemClick += BarButtonItem_Imprimir_PackingList_ItemClick;
            this.barButtonItem_Imprimir_PackingList_ES.ItemClick += BarButtonItem_Imprimir_PackingList_ES_ItemClick;

            Inicializar_Componentes();
        }

        /// <summary>
        /// Saves a quantity edit immediately, with no separate save step. The item is identified by
        /// the hidden fivd_pkey column of the focused row, which is the row being edited; changes
        /// to other columns are ignored. A new connection is opened for each edit and closed after
        /// the update.
        /// </summary>
        private void GridView_Detalhe_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            // A negative handle means no data row is focused, for example when the grid is empty,
            // so there is no key to read.
            if (gridView_Detalhe.FocusedRowHandle < 0) return;

            string pkey = gridView_Detalhe.GetFocusedRowCellValue("fivd_pkey").ToString();

            // Quantidade
            if (e.Column.FieldName.ToString() == "fivd_qty")
            {
                CALTARIX.ConexaoSqlClient conexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

                Objetos.clsNota_Fiscal_Propria_Volume_Item volume_item = new Objetos.clsNota_Fiscal_Propria_Volume_Item(Util.Sessao.Sessao_Atual, conexao);
                volume_item.ID = pkey;
                volume_item.Atualizar_Quantidade(Convert.ToDecimal(e.Value));

                conexao.Fechar();
            }
        }

        /// <summary>
        /// Prints the Spanish packing list. The focused-volume check only gates the button; the
        /// report itself is filtered by owner, not by volume.
        /// </summary>
        private void BarButtonItem_Imprimir_PackingList_ES_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (gridView_Volumes.FocusedRowHandle < 0) return;

            try
            {
                // Iniciar is paired with Descansar on both the normal and the error path so the
                // busy state is ended either way; Imprimir_Packing_List_ES also calls Descansar
                // itself after rendering.
                Util.Trabalho.Iniciar();
                Imprimir_Packing_List_ES();
                Util.Trabalho.Descansar();
            }
            catch (Exception ex)
            {
                Util.ValnoTra.Tratar_Erro(ex);
                Util.Trabalho.Descansar();
            }
        }

        /// <summary>
        /// Same flow as the Spanish handler, printing the English packing list instead.
        /// </summary>
        private void BarButtonItem_Imprimir_PackingList_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (gridView_Volumes.FocusedRowHandle < 0) return;

            try
            {
                Util.Trabalho.Iniciar();
                Imprimir_Packing_List();
                Util.Trabalho.Descansar();
            }
            catch (Exception ex)
            {
                Util.ValnoTra.Tratar_Erro(ex);
                Util.Trabalho.Descansar();
            }
        }

        /// <summary>
        /// Selects the report file and record filter from the owner. For Nota_Fiscal_Propria the
        /// report also gets the logged-in user's name as formula f_usuario_logado, wrapped in
        /// single quotes so the report reads it as a text literal. Rendering returns an exception
        /// instead of throwing, and a non-null result is handed to Util.Erros.
        /// </summary>
        private void Imprimir_Packing_List()
        {
            if (Nota_Fiscal_Propria != null)
            {
                BriveVan.Componentes.CALTARIXCrystalReports.CALTARIXCrystalReports objRelatorio = new Componentes.CALTARIXCrystalReports.CALTARIXCrystalReports();

                objRelatorio.CALTARIX_Adicionar_Formula("f_usuario_logado", "'" + Util.Logon.Usuario_Logado.Nome + "'");

                // The key is quoted because fiou_pkey is compared as text: Pkey ABC gives
                // {Fiscal_Document_Out.fiou_pkey}='ABC'.
                objRelatorio.CALTARIX_SelectionFormula = "{Fiscal_Document_Out.fiou_pkey}='" + Nota_Fiscal_Propria.Pkey + "'";
                Exception er = objRelatorio.CALTARIX_Renderizar_e_Exibir("Packing_List.rpt", "");
                Util.Trabalho.Descansar();
                if (er != null)
                {
                    Util.Erros.Processar_Erro(er);
                }
            }
            else if (Ordem_Producao_Programacao != null)
            {

            }
            else if (Invoice != null)
            {
                BriveVan.Componentes.CALTARIXCrystalReports.CALTARIXCrystalReports objRelatorio = new Componentes.CALTARIXCrystalReports.CALTARIXCrystalReports();
                // Invoice.ID is appended without quotes, so invoi_id is compared as a number: ID
                // 15 gives {Invoice.invoi_id}=15.
                objRelatorio.CALTARIX_SelectionFormula = "{Invoice.invoi_id}=" + Invoice.ID;

                Exception er = objRelatorio.CALTARIX_Renderizar_e_Exibir("Packing_List_Invoice.rpt", "");
                Util.Trabalho.Descansar();
                if (er != null)
                {
                    Util.Erros.Processar_Erro(er);
                }
            }
        }

        /// <summary>
        /// Spanish counterpart of Imprimir_Packing_List, with the same filters and user formula but
        /// the _ES report files.
        /// </summary>
        private void Imprimir_Packing_List_ES()
        {
            if (Nota_Fiscal_Propria != null)
            {
                BriveVan.Componentes.CALTARIXCrystalReports.CALTARIXCrystalReports objRelatorio = new Componentes.CALTARIXCrystalReports.CALTARIXCrystalReports();

                objRelatorio.CALTARIX_Adicionar_Formula("f_usuario_logado", "'" + Util.Logon.Usuario_Logado.Nome + "'");

                objRelatorio.CALTARIX_SelectionFormula = "{Fiscal_Document_Out.fiou_pkey}='" + Nota_Fiscal_Propria.Pkey + "'";
                Exception er = objRelatorio.CALTARIX_Renderizar_e_Exibir("Packing_List_ES.rpt", "");
                Util.Trabalho.Descansar();
                if (er != null)
                {
                    Util.Erros.Processar_Erro(er);
                }
            }
            else if (Ordem_Producao_Programacao != null)
            {

            }
            else if (Invoice != null)
            {
                BriveVan.Componentes.CALTARIXCrystalReports.CALTARIXCrystalReports objRelatorio = new Componentes.CALTARIXCrystalReports.CALTARIXCrystalReports();
                objRelatorio.CALTARIX_SelectionFormula = "{Invoice.invoi_id}=" + Invoice.ID;

                Exception er = objRelatorio.CALTARIX_Renderizar_e_Exibir("Packing_List_Invoice_ES.rpt", "");
                Util.Trabalho.Descansar();
                if (er != null)
                {
                    Util.Erros.Processar_Erro(er);
                }
            }
        }

        /// <summary>
        /// Prints volume labels. For Nota_Fiscal_Propria and Invoice every label of the owner is
        /// printed and no focused volume is needed; for Ordem_Producao_Programacao only the focused
        /// volume is printed, after its barcode text is stored in the database.
        /// </summary>
        private void BarButtonItem_Imprimir_Etiqueta_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (Nota_Fiscal_Propria != null)
            {
                Util.Trabalho.Iniciar();

                BriveVan.Componentes.CALTARIXCrystalReports.CALTARIXCrystalReports objRelatorio = new Componentes.CALTARIXCrystalReports.CALTARIXCrystalReports();
                objRelatorio.CALTARIX_SelectionFormula = "{Fiscal_Document_Out.fiou_pkey} = '" + Nota_Fiscal_Propria.Pkey + "'";

                Exception er = objRelatorio.CALTARIX_Renderizar_e_Exibir("Etiqueta_Volumes.rpt", "");
                Util.Trabalho.Descansar();
                if (er != null)
                {
                    Util.Erros.Processar_Erro(er);
                }
            }
            else if (Ordem_Producao_Programacao != null)
            {
                // Both a focused row and a fiov_pkey that parses as a GUID are required; otherwise
                // the click does nothing.
                if (gridView_Volumes.FocusedRowHandle < 0) return;
                string pkey = gridView_Volumes.GetFocusedRowCellValue("fiov_pkey").ToString();

                Guid guidVolume;
                if (!Guid.TryParse(pkey, out guidVolume)) return;

                CALTARIX.ConexaoSqlClient conexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

                // fiov_contador is read from the table because it is not among the volume grid's
                // columns.
                string contador = conexao.Pegar_Campo("SELECT fiov_contador FROM fiscal_document_out_volumes WHERE fiov_pkey = '" + pkey + "'").ToString();
                // The payload is V, then the character with code 125, then the counter; with
                // counter 42 that is four characters in all.
                string contador_code128 = String.Format("V{0}{1}", (char)125, contador);

                CALTARIX.SQLEdit sql = new CALTARIX.SQLEdit();
                sql.Edit("fiscal_document_out_volumes", "WHERE fiov_pkey = '" + pkey + "'");
                // The payload is passed through Code128_TTF.Codificar and the result written to
                // fiov_id_code128 of this volume row; the update runs before the report is
                // rendered, so the stored value is in place when the label prints.
                sql.Fd("fiov_id_code128", CALTARIX.Funcoes.BarCode.Code128_TTF.Codificar(contador_code128));
                sql.CreateSQL();

                conexao.Executar_Sql(sql.SQL);
                conexao.Fechar();

                Util.Trabalho.Iniciar();

                BriveVan.Componentes.CALTARIXCrystalReports.CALTARIXCrystalReports objRelatorio = new Componentes.CALTARIXCrystalReports.CALTARIXCrystalReports();
                // The filter is on the volume key, so just this one label is printed.
                objRelatorio.CALTARIX_SelectionFormula = "{fiscal_document_out_volumes.fiov_pkey} = '" + pkey + "'";

                Exception er = objRelatorio.CALTARIX_Renderizar_e_Exibir("Etiqueta_Volumes_Prom.rpt", "");
                Util.Trabalho.Descansar();
                if (er != null)
                {
                    Util.Erros.Processar_Erro(er);
                }
            }
            else if (Invoice != null)
            {
                Util.Trabalho.Iniciar();

                BriveVan.Componentes.CALTARIXCrystalReports.CALTARIXCrystalReports objRelatorio = new Componentes.CALTARIXCrystalReports.CALTARIXCrystalReports();
                objRelatorio.CALTARIX_SelectionFormula = "{Invoice.invoi_id} = " + Invoice.ID;

                Exception er = objRelatorio.CALTARIX_Renderizar_e_Exibir("Etiqueta_Volumes_Invoice.rpt", "");
                Util.Trabalho.Descansar();
                if (er != null)
                {
                    Util.Erros.Processar_Erro(er);
                }
            }
        }

        /// <summary>
        /// Deletes the focused volume after a yes/no confirmation, then reloads the volume list
        /// from the database rather than removing the row locally, so the grid shows what the
        /// stored procedure returns.
        /// </summary>
        private void BarButtonItem_Excluir_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (gridView_Volumes.FocusedRowHandle < 0) return;

            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao(CALTARIX.Resources.Idiomas.Compartilhado.RES_LBL_00024) == DialogResult.No) return;

            Util.Trabalho.Iniciar();

            CALTARIX.ConexaoSqlClient conexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

            Objetos.clsNota_Fiscal_Propria_Volume objVolume = new Objetos.clsNota_Fiscal_Propria_Volume(Util.Sessao.Sessao_Atual, conexao);
            objVolume.ID = gridView_Volumes.GetFocusedRowCellValue("fiov_pkey").ToString();
            objVolume.Excluir();

            conexao.Fechar();

            Atualizar_Grid();

            Util.Trabalho.Descansar();
        }

        /// <summary>
        /// Opens the new-volume dialog loaded for whichever owner is set, with null as the first
        /// argument, and reloads the volume list only when the dialog returns OK; a cancelled
        /// dialog leaves the grid as it was.
        /// </summary>
        private void BarButtonItem_Novo_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            frmNota_Fiscal_Propria_Volumes_Novo frm = new frmNota_Fiscal_Propria_Volumes_Novo();

            if (Nota_Fiscal_Propria != null) frm.Carregar(null, Nota_Fiscal_Propria);
            else if (Ordem_Producao_Programacao != null) frm.Carregar(null, this.Ordem_Producao_Programacao);
            else if (Invoice != null) frm.Carregar(null, Invoice);

            if (frm.ShowDialog() == DialogResult.OK) Atualizar_Grid();
        }

        /// <summary>
        /// Keeps the right-hand panel in step with the focused volume.
        /// </summary>
        private void GridView_Volumes_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            Atualizar_Grid_Detalhe();
        }

        /// <summary>
        /// Ribbon images come from the shared small and large collections, and each button uses the
        /// same index in both so its two icons match. One GridView_Atributos object styles both
        /// grids so they look alike.
        /// </summary>
        private void Inicializar_Componentes()
        {
            ribbonControl_Principal.Images = CALTARIX.Winforms.Util.Criar_ImageCollection_16();
            ribbonControl_Principal.LargeImages = CALTARIX.Winforms.Util.Criar_ImageCollection_32();

            this.barButtonItem_Novo.ImageIndex = 3;
            this.barButtonItem_Novo.LargeImageIndex = 3;

            this.barButtonItem_Excluir.ImageIndex = 7;
            this.barButtonItem_Excluir.LargeImageIndex = 7;

            this.barSubItem_Impressoes.ImageIndex = 11;
            this.barSubItem_Impressoes.LargeImageIndex = 11;

            BriveVan.Componentes.Extensoes.ExtGridView.GridView_Atributos gridViewAtributos = new BriveVan.Componentes.Extensoes.ExtGridView.GridView_Atributos();
            gridViewAtributos.Editavel = DevExpress.Utils.DefaultBoolean.False;
            gridViewAtributos.Quebrar_Linha_Header = DevExpress.Utils.DefaultBoolean.True;
            gridViewAtributos.Quebrar_Linha_Row = false;
            gridViewAtributos.Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.False;
            gridViewAtributos.Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.False;
            gridViewAtributos.Exibir_Linhas_Horizontais = DevExpress.Utils.DefaultBoolean.True;
            gridViewAtributos.Exibir_Linhas_Verticais = DevExpress.Utils.DefaultBoolean.False;
            gridViewAtributos.Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.True;
            gridViewAtributos.Exibir_Rodape = DevExpress.Utils.DefaultBoolean.True;
            gridViewAtributos.Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.False;
            gridViewAtributos.Exibir_Checkbox_Selecao = false;
            gridViewAtributos.Exibir_Foco_Na_Selecao = true;

            BriveVan.Componentes.Extensoes.ExtGridView.CALTARIX_Ajustar_UI(gridView_Volumes, gridViewAtributos);
            BriveVan.Componentes.Extensoes.ExtGridView.CALTARIX_Ajustar_UI(gridView_Detalhe, gridViewAtributos);
        }

        /// <summary>
        /// Public entry point that fills the volume list; constructors load nothing, so the owner
        /// must call this once the control is created, and again whenever it wants fresh data.
        /// </summary>
        public void Carregar()
        {
            Atualizar_Grid();
        }

        /// <summary>
        /// Picks one stored procedure per owner, each taking the owner's key as a Char parameter,
        /// and binds its first result table to gridControl_Volumes, replacing the previous table.
        /// </summary>
        private void Atualizar_Grid()
        {
            CALTARIX.ConexaoSqlClient conexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

            CALTARIX.Stored_Procedure objStoredProcedure = null;

            // Fiscal Document Out
            if (Nota_Fiscal_Propria != null)
            {
                objStoredProcedure = new CALTARIX.Stored_Procedure("sp_uscNota_Fiscal_Propria_Volumes_Carregar_Fiou");

                objStoredProcedure.Adicionar_Parametro("@fiou_pkey", System.Data.SqlDbType.Char, Nota_Fiscal_Propria.Pkey);
            }
            // Programacao Embarque
            else if (Ordem_Producao_Programacao != null)
            {
                objStoredProcedure = new CALTARIX.Stored_Procedure("sp_uscNota_Fiscal_Propria_Volumes_Carregar_Prom");

                objStoredProcedure.Adicionar_Parametro("@prom_id", System.Data.SqlDbType.Char, Ordem_Producao_Programacao.ID);
            }
            // Invoice
            else if (Invoice != null)
            {
                objStoredProcedure = new CALTARIX.Stored_Procedure("sp_uscNota_Fiscal_Propria_Volumes_Carregar_Invoice");

                objStoredProcedure.Adicionar_Parametro("@invoi_id", System.Data.SqlDbType.Char, Invoice.ID);
            }

            conexao.Carregar_Stored_Procedure(objStoredProcedure);

            // The volume grid and Atualizar_Grid_Detalhe read Volume, fiov_memo, fiov_peso,
            // fiov_dimensao, fiov_pkey and embds_descricao from this table.
            gridControl_Volumes.DataSource = objStoredProcedure.Retorno_DataSet.Tables[0];

            conexao.Fechar();
        }

        /// <summary>
        /// Fills the header fields and the item grid for the focused volume. With no focused row
        /// every field is blanked, the weight set to 0 and the item grid unbound, so nothing from
        /// an earlier volume stays on screen.
        /// </summary>
        private void Atualizar_Grid_Detalhe()
        {
            if (gridView_Volumes.FocusedRowHandle < 0)
            {
                textEdit_Nome.Text = string.Empty;
                memoEdit_Observacoes.Text = string.Empty;
                caltarixTextEditNumero_Peso.Valor = 0;
                textEdit_Dimensoes.Text = string.Empty;
                textEdit_Embalagem.Text = string.Empty;
                gridControl_Detalhe.DataSource = null;
            }
            else
            {
                // Header values are read by field name from the focused data row, including
                // embds_descricao, which has no column in gridView_Volumes and so must come from
                // the loaded table.
                textEdit_Nome.Text = gridView_Volumes.GetFocusedRowCellValue("Volume").ToString();
                memoEdit_Observacoes.Text = gridView_Volumes.GetFocusedRowCellValue("fiov_memo").ToString();
                caltarixTextEditNumero_Peso.Valor = Convert.ToDecimal(gridView_Volumes.GetFocusedRowCellValue("fiov_peso"));
                textEdit_Dimensoes.Text = gridView_Volumes.GetFocusedRowCellValue("fiov_dimensao").ToString();
                textEdit_Embalagem.Text = gridView_Volumes.GetFocusedRowCellValue("embds_descricao").ToString();

            CALTARIX.ConexaoSqlClient conexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

                CALTARIX.Stored_Procedure objStoredProcedure = null;

                if (Nota_Fiscal_Propria != null)
                {
                    objStoredProcedure = new CALTARIX.Stored_Procedure("sp_uscNota_Fiscal_Propria_Volumes_Atualizar_Grid_Detalhe");
                }
                else if (Ordem_Producao_Programacao != null)
                {
                    objStoredProcedure = new CALTARIX.Stored_Procedure("sp_uscNota_Fiscal_Propria_Volumes_Atualizar_Grid_Detalhe_Prom");
                }
                else if (Invoice != null)
                {
                    objStoredProcedure = new CALTARIX.Stored_Procedure("sp_uscNota_Fiscal_Propria_Volumes_Atualizar_Grid_Detalhe_Invoice");
                }

                // All three detail procedures take the same @fiov_pkey parameter, passed as a GUID
                // parsed from the volume key, unlike the Char owner keys used by Atualizar_Grid.
                objStoredProcedure.Adicionar_Parametro("@fiov_pkey", System.Data.SqlDbType.UniqueIdentifier, Guid.Parse(gridView_Volumes.GetFocusedRowCellValue("fiov_pkey").ToString()));

                conexao.Carregar_Stored_Procedure(objStoredProcedure);

                gridControl_Detalhe.DataSource = objStoredProcedure.Retorno_DataSet.Tables[0];

                conexao.Fechar();
            }
        }
    }
}
