/*
 * A screen listing quality certificates linked to documents: the filter panel (emission period,
 * document number, certificate number, own or third-party notes) becomes the parameters of one
 * stored procedure, and its first result table is bound to the grid. The ribbon buttons act on the
 * focused row's cerd_id to create, open, delete or print a certificate. Load attaches the
 * handlers, then runs Inicializar_Componentes, which hands Atualizar_Grid and Limpar_Filtros to
 * the shared Ajustar_UI setup as callbacks, and then Limpar_Filtros.
 */
using CALTARIX;
using DevExpress.Utils.Extensions;
using DevExpress.XtraEditors;
using System;
using System.Data;
using System.Windows.Forms;
using static BriveVan.Util.Mensagem;

namespace BriveVan._Especifico.IXTEREL
{
    public partial class frmManutencao_Certificados_Doc : DevExpress.XtraBars.Ribbon.RibbonForm
    {
        /// <summary>
        /// Layout key for this grid, passed to Ajustar_UI together with the grid view.
        /// </summary>
        private const string myGrid_Layout_ID = "F5C70248-49AE-438E-8886-1BDD393DFD78";
        // The document kinds the list filters by, sent as @Tipo_Documento in the order of the filter's options.
        private enum eTipo_Documento { Nota_Propria, Nota_Terceiro, Pedido_Venda, Pedido_Compra }

        public frmManutencao_Certificados_Doc()
        {
            InitializeComponent();
        }

        #region Form_Events

        /// <summary>
        /// Handlers are attached here rather than in the designer. Limpar_Filtros runs after
        /// Inicializar_Componentes, so the designer's fixed period is replaced by the current
        /// moment for both ends.
        /// </summary>
        private void frmCertificado_Load(object sender, System.EventArgs e)
        {
            barButtonItem_Novo.ItemClick += barButtonItem_Novo_ItemClick;
            barButtonItem_Detalhar.ItemClick += barButtonItem_Detalhar_ItemClick;
            barButtonItem_Excluir.ItemClick += barButtonItem_Excluir_ItemClick;
            barButtonItem_Imprimir.ItemClick += barButtonItem_Imprimir_ItemClick;

            textEdit_Documento.LostFocus += textEdit_Documentos_LostFocus;
            textEdit_Certificado.LostFocus += TextEdit_Certificado_LostFocus;
            Inicializar_Componentes();
            Limpar_Filtros();
        }
        /// <summary>
        /// Blank or whitespace text is left as is, so an empty filter stays empty; otherwise the
        /// text goes to Preencher_Zeros with width 10, the editor's MaxLength.
        /// </summary>
        private void TextEdit_Certificado_LostFocus(object sender, EventArgs e)
        {
            DevExpress.XtraEditors.TextEdit oTxt = sender as DevExpress.XtraEditors.TextEdit;

            if (string.IsNullOrWhiteSpace((oTxt as TextEdit).Text)) return;
            (oTxt as TextEdit).Text = CALTARIX.Funcoes.Texto.Preencher_Zeros((oTxt as TextEdit).Text, 10);
        }

        /// <summary>
        /// Same padding rule as the certificate box, applied to the document number filter.
        /// </summary>
        private void textEdit_Documentos_LostFocus(object sender, EventArgs e)
        {
            DevExpress.XtraEditors.TextEdit oTxt = sender as DevExpress.XtraEditors.TextEdit;

            if (string.IsNullOrWhiteSpace((oTxt as TextEdit).Text)) return;
            (oTxt as TextEdit).Text = CALTARIX.Funcoes.Texto.Preencher_Zeros((oTxt as TextEdit).Text, 10);
        }

        /// <summary>
        /// Opens the certificate form modally with no Cerd_ID set. The grid is reloaded only when
        /// that form closes with OK.
        /// </summary>
        private void barButtonItem_Novo_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            frmCertificado_Qualidade_Doc frm = new frmCertificado_Qualidade_Doc();
            frm.ShowDialog();
            if (frm.DialogResult == DialogResult.OK)
            {
                Atualizar_Grid();
            }
        }

        private void barButtonItem_Detalhar_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            string sID = string.Empty;
            try
            {

                // If no row is focused or the cell is empty, the value is null, so ToString throws
                // and the catch ends the click silently.
                sID = gridView_Consulta.GetRowCellValue(gridView_Consulta.FocusedRowHandle, "cerd_id").ToString();
            }
            catch
            {
                return;
            }

            frmCertificado_Qualidade_Doc frm = new frmCertificado_Qualidade_Doc();
            // Opens the same form for the existing record. The grid is not reloaded afterwards,
            // whatever the dialog result.
            frm.Cerd_ID = sID;
            frm.ShowDialog();
            frm.Dispose();
            frm = null;
        }

        private void barButtonItem_Excluir_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            string sID = string.Empty;
            try
            {

                sID = gridView_Consulta.GetRowCellValue(gridView_Consulta.FocusedRowHandle, "cerd_id").ToString();
            }
            catch
            {
                return;
            }

            // Only an explicit No cancels; any other answer goes on to delete.
            if (Exibir_Pergunta_Sim_Nao("Confirma exclusão do certificado?") == DialogResult.No) return;
            clsCertificado_Qualidade_Doc oCertificado = new clsCertificado_Qualidade_Doc(Util.Sessao.Sessao_Atual, Util.Logon.String_Conexao);
            oCertificado.ID = sID;
            // The result of Excluir is not checked, and the grid is reloaded either way.
            oCertificado.Excluir();

            Atualizar_Grid();
        }

        private void barButtonItem_Imprimir_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            string sID = string.Empty;
            try
            {

                sID = gridView_Consulta.GetRowCellValue(gridView_Consulta.FocusedRowHandle, "cerd_id").ToString();
            }
            catch
            {
                return;
            }
            // The row read follows the same rule as Detalhar: no focused row means nothing is
            // printed.
            Imprimir_Certificado(sID);
        }


        #endregion

        #region Funcoes

        private void Inicializar_Componentes()
        {
            // The refresh and clear actions are passed as lambdas, so the shared setup can trigger
            // them.
            Util.Guidelines.Tela_Manutencao.Ajustar_UI(ribbon_Principal, gridView_Consulta, dockManager_Principal, panelControl_Botoes,
                evranoOpcoesGridView_Consulta, myGrid_Layout_ID, null, null, () => Atualizar_Grid(), () => Limpar_Filtros(), false, false);
            // Read-only is set again after the shared setup, matching the designer setting.
            gridView_Consulta.OptionsBehavior.Editable = false;
            barButtonItem_Novo.ImageIndex = 3;
            barButtonItem_Novo.LargeImageIndex = 3;
            barButtonItem_Detalhar.ImageIndex = 12;
            barButtonItem_Detalhar.LargeImageIndex = 12;
            barButtonItem_Excluir.ImageIndex = 7;
            barButtonItem_Excluir.LargeImageIndex = 7;
            barButtonItem_Imprimir.ImageIndex = 11;
            barButtonItem_Imprimir.LargeImageIndex = 11;
            // The options bar keeps column, expand/collapse, export and print buttons, and hides
            // edit, process and mark/unmark.
            evranoOpcoesGridView_Consulta.CALTARIX_Exibir_Botao_Colunas = true;
            evranoOpcoesGridView_Consulta.CALTARIX_Exibir_Botao_Editar = false;
            evranoOpcoesGridView_Consulta.CALTARIX_Exibir_Botao_Expandir = true;
            evranoOpcoesGridView_Consulta.CALTARIX_Exibir_Botao_Exportar = true;
            evranoOpcoesGridView_Consulta.CALTARIX_Exibir_Botao_Imprimir = true;
            evranoOpcoesGridView_Consulta.CALTARIX_Exibir_Botao_Processar = false;
            evranoOpcoesGridView_Consulta.CALTARIX_Exibir_Botao_Recolher = true;
            evranoOpcoesGridView_Consulta.CALTARIX_Exibir_Botao_Marcar = false;
            evranoOpcoesGridView_Consulta.CALTARIX_Exibir_Botao_Desmarcar = false;
        }

        private void Atualizar_Grid()
        {
            ConexaoSqlClient oCon = new ConexaoSqlClient(Util.Logon.String_Conexao);
            Stored_Procedure oSP = new Stored_Procedure("sp_IXTEREL_frmManutencao_Certificados_Doc_Atualizar_Grid");

            // Both dates are sent only when the period control reports a filled date; otherwise
            // both go as DBNull.
            if (evranoPeriodo_Emissao.CALTARIX_Data_Preenchida)
            {
                oSP.Adicionar_Parametro("@Data_Inicial", SqlDbType.DateTime, (object)evranoPeriodo_Emissao.CALTARIX_Data_Inicial, false);
                oSP.Adicionar_Parametro("@Data_Final", SqlDbType.DateTime, (object)evranoPeriodo_Emissao.CALTARIX_Data_Final, false);
            }
            else
            {
                oSP.Adicionar_Parametro("@Data_Inicial", SqlDbType.DateTime, (object)DBNull.Value, false);
                oSP.Adicionar_Parametro("@Data_Final", SqlDbType.DateTime, (object)DBNull.Value, false);
            }
            // Text filters are trimmed and always sent; a blank box is sent as an empty string,
            // not as NULL.
            oSP.Adicionar_Parametro("@Numero_Certificado", SqlDbType.VarChar, textEdit_Certificado.Text.Trim(), false);
            oSP.Adicionar_Parametro("@Documento", SqlDbType.VarChar, textEdit_Documento.Text.Trim(), false);

            // The radio index picks the enum member passed as an Int, so "Notas Proprias" sends 0
            // and "Notas de Terceiros" sends 1. With no selection (index -1), @Tipo_Documento is
            // not added at all.
            if (radioGroup_Tipo_Documento.SelectedIndex == 0)
                oSP.Adicionar_Parametro("@Tipo_Documento", SqlDbType.Int, eTipo_Documento.Nota_Propria, false);
            else if (radioGroup_Tipo_Documento.SelectedIndex == 1)
                oSP.Adicionar_Parametro("@Tipo_Documento", SqlDbType.Int, eTipo_Documento.Nota_Terceiro, false);
            else if (radioGroup_Tipo_Documento.SelectedIndex == 2)
                oSP.Adicionar_Parametro("@Tipo_Documento", SqlDbType.Int, eTipo_Documento.Pedido_Venda, false);
            else if (radioGroup_Tipo_Documento.SelectedIndex == 3)
                oSP.Adicionar_Parametro("@Tipo_Documento", SqlDbType.Int, eTipo_Documento.Pedido_Compra, false);

            oCon.Carregar_Stored_Procedure(oSP, ConexaoSqlClient.eTipo_Retorno_SP.RetornarDataSet);
            // Only the first table of the returned DataSet is bound.
            gridControl_Consulta.DataSource = oSP.Retorno_DataSet.Tables[0];

            oCon.Fechar();
            oCon = null;
            oSP = null;
        }

        /// <summary>
        /// Resets the text boxes and the period, but not the document-type choice, and does not
        /// reload the grid.
        /// </summary>
        private void Limpar_Filtros()
        {
            textEdit_Documento.Text = string.Empty;
            textEdit_Certificado.Text = string.Empty;
            evranoPeriodo_Emissao.CALTARIX_Data_Inicial = DateTime.Now;
            evranoPeriodo_Emissao.CALTARIX_Data_Final = DateTime.Now;
        }
        private void Imprimir_Certificado(string sCerd_Id)
        {
            // Paired with Util.Trabalho.Descansar.
            Util.Trabalho.Iniciar(true);

            clsCertificado_Qualidade_Doc oCert = new clsCertificado_Qualidade_Doc(Util.Sessao.Sessao_Atual, Util.Logon.String_Conexao);
            oCert.ID = sCerd_Id;
            // If the certificate fails to load, nothing is rendered and only the final Descansar
            // runs.
            if (oCert.Carregar())
            {

                BriveVan.Componentes.CALTARIXCrystalReports.CALTARIXCrystalReports oCR = new BriveVan.Componentes.CALTARIXCrystalReports.CALTARIXCrystalReports();

                // The report is restricted to this certificate by appending the id to the
                // selection formula, e.g. id 15 gives
                // "{IXTEREL_Certificados_Qualidade_Doc.cerd_id} = 15".
                oCR.CALTARIX_SelectionFormula = "{IXTEREL_Certificados_Qualidade_Doc.cerd_id} = " + sCerd_Id;


                // The report file comes from the certificate's model. Rendering returns an
                // Exception instead of throwing, and a non-null one is passed to Processar_Erro.
                Exception oEx = oCR.CALTARIX_Renderizar_e_Exibir(oCert.Modelo_Certificado.Nome_RPT, "");
                Util.Trabalho.Descansar();

                if (oEx != null)
                {
                    Util.Erros.Processar_Erro(oEx, null);
                }
            }
            Util.Trabalho.Descansar();
        }
        #endregion
    }
}
