/*
 * Holds the editor that every CALTARIXFiltro_* wrapper forwards to: a SearchLookUpEdit docked
 * beside a [Todas] button that clears its value. CALTARIX_Carregar(ConexaoSqlClient) runs the
 * stored procedure named in Stored_Procedure and passes its first table to
 * CALTARIX_Carregar(DataTable), which binds it with ID as the value and Completo as the display
 * text. Ajustar_NullText ties the empty-box text to CALTARIX_Permitir_Opcao_Todos, so it is rerun
 * whenever either could have changed.
 */
using System;
using System.Data;
using System.Windows.Forms;
using CALTARIX;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using BriveVan.Componentes.Extensoes;

namespace BriveVan.Componentes.Filtros
{
    /// <summary>
    /// The search look-up that the CALTARIXFiltro_* controls hold: a SearchLookUpEdit with a [Todas] button,
    /// filled by the stored procedure named in Stored_Procedure (rows with ID and Completo, as the other
    /// filter procedures return them).
    /// </summary>
    public class _CALTARIXFiltro_searchLookUpEdit : UserControl
    {
        private readonly SearchLookUpEdit searchLookUpEdit_Filtro;
        private readonly SimpleButton simpleButton_Todas;
        private readonly string myTexto_Sem_Selecao;
        /// <summary>
        /// The default of true matches DefaultValue(true) on the wrappers' forwarding property.
        /// </summary>
        private bool myPermitir_Opcao_Todos = true;

        public string Stored_Procedure { get; set; }

        public SearchLookUpEdit CALTARIX_Controle_SearchLookUpEdit
        {
            get { return searchLookUpEdit_Filtro; }
        }

        public bool CALTARIX_Permitir_Opcao_Todos
        {
            get { return myPermitir_Opcao_Todos; }
            set
            {
                myPermitir_Opcao_Todos = value;
                // Hiding the button removes the user's way back to no selection; CALTARIX_Limpar
                // still clears it from code.
                simpleButton_Todas.Visible = value;
                Ajustar_NullText();
            }
        }

        public _CALTARIXFiltro_searchLookUpEdit(string sStored_Procedure, string sTexto_Sem_Selecao)
        {
            Stored_Procedure = sStored_Procedure;
            myTexto_Sem_Selecao = sTexto_Sem_Selecao;

            searchLookUpEdit_Filtro = new SearchLookUpEdit { Dock = DockStyle.Top, Name = "searchLookUpEdit_Filtro" };
            simpleButton_Todas = new SimpleButton { Dock = DockStyle.Right, Name = "simpleButton_Todas", Text = "Todas", Width = 50 };
            // Null is what the wrappers' getters read as no selection.
            simpleButton_Todas.Click += (s, e) => { searchLookUpEdit_Filtro.EditValue = null; };

            this.Controls.Add(searchLookUpEdit_Filtro);
            this.Controls.Add(simpleButton_Todas);
            // The height follows the editor, so the wrapper is one editor row tall.
            this.Height = searchLookUpEdit_Filtro.Height;

            searchLookUpEdit_Filtro.CALTARIX_Ajustar_UI();
            Ajustar_NullText();
        }

        private void Ajustar_NullText()
        {
            // With [Todas] allowed, an empty box shows a shared resource label; otherwise it shows
            // the text given to the constructor.
            searchLookUpEdit_Filtro.Properties.NullText = myPermitir_Opcao_Todos ? CALTARIX.Resources.Idiomas.Compartilhado.RES_LBL_00020 : myTexto_Sem_Selecao;
        }

        public void CALTARIX_Adicionar_Coluna(string title, string field, int width = 0, HorzAlignment alignment = HorzAlignment.Default, FormatType type = FormatType.None, string format = "")
        {
            searchLookUpEdit_Filtro.CALTARIX_Adicionar_Coluna(title, field, width, alignment, type, format);
        }

        public void CALTARIX_Limpar()
        {
            searchLookUpEdit_Filtro.EditValue = null;
        }

        public void CALTARIX_Carregar(ConexaoSqlClient objConexao)
        {
            Stored_Procedure objStored_Procedure = new Stored_Procedure(Stored_Procedure);
            objConexao.Carregar_Stored_Procedure(objStored_Procedure, ConexaoSqlClient.eTipo_Retorno_SP.Retorno_DataSet);
            // Only the first result table is used, and it must have ID and Completo columns.
            CALTARIX_Carregar(objStored_Procedure.Retorno_DataSet.Tables[0]);
        }

        /// <summary>Fills the look-up with rows the caller has already read.</summary>
        public void CALTARIX_Carregar(DataTable dtbDados)
        {
            searchLookUpEdit_Filtro.Properties.DisplayMember = "Completo";
            searchLookUpEdit_Filtro.Properties.ValueMember = "ID";
            Ajustar_NullText();
            searchLookUpEdit_Filtro.Properties.DataSource = dtbDados;
        }
    }
}
