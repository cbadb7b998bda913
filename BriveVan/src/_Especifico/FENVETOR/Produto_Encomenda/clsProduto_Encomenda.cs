/*
 * Fills a chain of DevExpress editors for configuring a made-to-order product, each step filtered
 * by the choices above it: supplier, product type, name, finish, covering, dimensions, and finally
 * price, cost, lead time, IPI, discount, unit, designer, notes, supplier reference and photo. Each
 * loader runs one stored procedure through the given ConexaoSqlClient, clears its target editor
 * first, and binds or copies the first result table into the editor. The caller must call the
 * loaders in that order and pass the keys already chosen, because every later procedure takes all
 * the earlier selections as parameters. Novo and Editar are the entry points: they register a
 * logon and then open frmProduto_Encomenda as a modal dialog.
 */
using System;
using System.Data;
using System.Windows.Forms;

using CALTARIX;
using CALTARIX.Extensions;

using BriveVan.Componentes.Extensoes;

using CALTARIX.Winforms.Componentes;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Grid;


using DevExpress.XtraGrid.Columns;

using DevExpress.Utils;
using DevExpress.XtraGrid;
using System.Drawing;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Layout;

using DevExpress.XtraEditors.ViewInfo;

using DevExpress.XtraEditors.Controls;


namespace BriveVan._Especifico.FENVETOR.Produto_Encomenda
{
    /// <summary>
    /// Static helpers behind frmProduto_Encomenda. The class itself holds no state, so each call
    /// depends only on its arguments and the database.
    /// </summary>
    public class clsProduto_Encomenda
    {
        /// <summary>
        /// Mutable holder passed into Carregar_Preco_Custo_Prazo_Foto, so the discount read from
        /// the database reaches the caller through the same instance it passed in.
        /// </summary>
        public class Desconto
        {
            public decimal dDesconto { get; set; }
        }

        #region Combos
        /// <summary>
        /// First link of the chain. It takes no filter, and its dist_pkey value is the sDist_Pkey
        /// that every later loader expects.
        /// </summary>
        public static void Carregar_Fornecedor(ConexaoSqlClient objConexao, DevExpress.XtraEditors.SearchLookUpEdit searchLookUpEdit)
        {
            // The editor reads only Tables[0]. If the procedure returns no result table, the
            // indexing below throws.
            Stored_Procedure stpProcedure = new Stored_Procedure("sp_FENVETOR_Produto_Encomenda_Carregar_Fornecedor");
            objConexao.Carregar_Stored_Procedure(stpProcedure);

            searchLookUpEdit.Properties.BeginUpdate();

            searchLookUpEdit.Properties.NullText = "<NENHUM FORNECEDOR SELECIONADO>";
            searchLookUpEdit.Properties.DisplayMember = "Completo";
            searchLookUpEdit.Properties.ValueMember = "dist_pkey";
            // The bound table must contain the columns Completo and dist_pkey, because the display
            // and value members name them.
            searchLookUpEdit.Properties.DataSource = stpProcedure.Retorno_DataSet.Tables[0];

            // Styling goes in before EndUpdate, so the grid is redrawn once with its data and its
            // look together.
            _Formatar_GridView_SearchLookUpEdit(searchLookUpEdit.Properties.View);

            searchLookUpEdit.Properties.EndUpdate();

            // Uses reflection to call the non-public GetPopupForm of PopupBaseEdit on this editor.
            // If the library no longer has a method by that name, GetMethod returns null and the
            // Invoke line throws NullReferenceException.
            System.Reflection.MethodInfo getPopupForm = typeof(PopupBaseEdit).GetMethod("GetPopupForm", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
            getPopupForm.Invoke(searchLookUpEdit, null);
        }

        /// <summary>
        /// Clears the current type first, so a value left over from the previous supplier cannot
        /// stay selected against a list that does not contain it.
        /// </summary>
        public static void Carregar_Tipo_Produto(ConexaoSqlClient objConexao, DevExpress.XtraEditors.SearchLookUpEdit searchLookUpEdit, string sDist_Pkey)
        {
            searchLookUpEdit.EditValue = null;

            Stored_Procedure stpProcedure = new Stored_Procedure("sp_FENVETOR_Produto_Encomenda_Carregar_Tipo_Produto");
            // The supplier key goes in as SqlDbType.Char. The same parameter name and type appear
            // in every later loader.
            stpProcedure.Adicionar_Parametro("@dist_pkey", SqlDbType.Char, sDist_Pkey);
            objConexao.Carregar_Stored_Procedure(stpProcedure);

            searchLookUpEdit.Properties.BeginUpdate();

            searchLookUpEdit.Properties.NullText = "<NENHUM TIPO SELECIONADO>";
            searchLookUpEdit.Properties.DisplayMember = "Completo";
            searchLookUpEdit.Properties.ValueMember = "tipr_pkey";
            searchLookUpEdit.Properties.DataSource = stpProcedure.Retorno_DataSet.Tables[0];

            _Formatar_GridView_SearchLookUpEdit(searchLookUpEdit.Properties.View);

            searchLookUpEdit.Properties.EndUpdate();

            System.Reflection.MethodInfo getPopupForm = typeof(PopupBaseEdit).GetMethod("GetPopupForm", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
            getPopupForm.Invoke(searchLookUpEdit, null);
        }

        /// <summary>
        /// Picks how the name box behaves from the rows found. With no rows, or a single row whose
        /// name is blank, the user types freely. Otherwise the box becomes pick-only, filled with
        /// the names found.
        /// </summary>
        public static void Carregar_Nome(ConexaoSqlClient objConexao, DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit, string sDist_Pkey, string sTipr_Pkey)
        {
            // Text and items are cleared before the query, so the box is empty even if the
            // procedure throws.
            comboBoxEdit.Text = string.Empty;
            comboBoxEdit.Properties.Items.Clear();

            Stored_Procedure stpProcedure = new Stored_Procedure("sp_FENVETOR_Produto_Encomenda_Carregar_Nome");
            stpProcedure.Adicionar_Parametro("@dist_pkey", SqlDbType.Char, sDist_Pkey);
            stpProcedure.Adicionar_Parametro("@tipr_pkey", SqlDbType.Char, sTipr_Pkey);
            objConexao.Carregar_Stored_Procedure(stpProcedure);

            comboBoxEdit.Properties.BeginUpdate();

            // Example: zero rows leads here. One row with name "  " leads to the branch below,
            // where IsNullOrWhiteSpace treats the blank value as no name. Two rows go to the list
            // branch.
            if (stpProcedure.Retorno_DataSet.Tables[0].Rows.Count == 0)
            {
                comboBoxEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            }
            else if (stpProcedure.Retorno_DataSet.Tables[0].Rows.Count == 1 && stpProcedure.Retorno_DataSet.Tables[0].Rows[0]["fenvetor_progu_nome"].ToString().IsNullOrWhiteSpace())
            {
                comboBoxEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            }
            else
            {
                // DisableTextEditor limits input to the listed items, so whatever name the user
                // picks matches a fenvetor_progu_nome value stored in the database.
                comboBoxEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;

                foreach (DataRow row in stpProcedure.Retorno_DataSet.Tables[0].Rows)
                    comboBoxEdit.Properties.Items.Add(row["fenvetor_progu_nome"].ToString());

                // Index -1 leaves nothing selected, even when the list has a single name. The user
                // must pick it explicitly.
                comboBoxEdit.SelectedIndex = -1;
            }

            comboBoxEdit.Properties.EndUpdate();
        }

        /// <summary>
        /// Unlike the name box, the finish box stays pick-only even when no finish is found. An
        /// empty result then leaves an empty list that cannot be typed into.
        /// </summary>
        public static void Carregar_Acabamento(ConexaoSqlClient objConexao, DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit, string sDist_Pkey, string sTipr_Pkey, string sNome)
        {
            comboBoxEdit.Text = string.Empty;
            comboBoxEdit.Properties.Items.Clear();

            Stored_Procedure stpProcedure = new Stored_Procedure("sp_FENVETOR_Produto_Encomenda_Carregar_Acabamento");
            stpProcedure.Adicionar_Parametro("@dist_pkey", SqlDbType.Char, sDist_Pkey);
            stpProcedure.Adicionar_Parametro("@tipr_pkey", SqlDbType.Char, sTipr_Pkey);
            stpProcedure.Adicionar_Parametro("@nome", SqlDbType.Char, sNome);
            objConexao.Carregar_Stored_Procedure(stpProcedure);

            comboBoxEdit.Properties.BeginUpdate();

            
            // Both branches set the same edit style. They differ only in whether items are added.
            if (stpProcedure.Retorno_DataSet.Tables[0].Rows.Count == 0)
            {
                comboBoxEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
                comboBoxEdit.Properties.Items.Clear();
            }
            else
            {
                // Each row adds one string from fenvetor_progu_acabamento_fixo. Duplicate values
                // returned by the procedure appear twice.
                comboBoxEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;

                foreach (DataRow row in stpProcedure.Retorno_DataSet.Tables[0].Rows)
                    comboBoxEdit.Properties.Items.Add(row["fenvetor_progu_acabamento_fixo"].ToString());                
            }
            
            comboBoxEdit.Properties.EndUpdate();
        }

        public static void Carregar_Revestimento(ConexaoSqlClient objConexao, DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit, string sDist_Pkey, string sTipr_Pkey, string sNome, string sAcabamento)
        {
            comboBoxEdit.Text = string.Empty;
            comboBoxEdit.Properties.Items.Clear();

            Stored_Procedure stpProcedure = new Stored_Procedure("sp_FENVETOR_Produto_Encomenda_Carregar_Revestimento");
            stpProcedure.Adicionar_Parametro("@dist_pkey", SqlDbType.Char, sDist_Pkey);
            stpProcedure.Adicionar_Parametro("@tipr_pkey", SqlDbType.Char, sTipr_Pkey);
            stpProcedure.Adicionar_Parametro("@nome", SqlDbType.Char, sNome);            
            stpProcedure.Adicionar_Parametro("@acabamento", SqlDbType.Char, sAcabamento);
            objConexao.Carregar_Stored_Procedure(stpProcedure);

            comboBoxEdit.Properties.BeginUpdate();

            // With no coverings the box is pick-only and empty, so the empty string is what gets
            // passed on as sRevestimento.
            if (stpProcedure.Retorno_DataSet.Tables[0].Rows.Count == 0)
            {
                comboBoxEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
                comboBoxEdit.Properties.Items.Clear();
            }
            else
            {
                comboBoxEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;

                foreach (DataRow row in stpProcedure.Retorno_DataSet.Tables[0].Rows)
                    comboBoxEdit.Properties.Items.Add(row["fenvetor_progu_revestimento_fixo"].ToString());
            }

            comboBoxEdit.Properties.EndUpdate();
        }

        /// <summary>
        /// Fills the dimension box with labels from the dimensao column. Each item also carries a
        /// clsDimensoes object built from the width, depth and height columns.
        /// </summary>
        public static void Carregar_Dimensoes(ConexaoSqlClient objConexao, DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit, string sDist_Pkey, string sTipr_Pkey, string sNome, string sAcabamento, string sRevestimento)
        {
            comboBoxEdit.Text = string.Empty;
            comboBoxEdit.Properties.Items.Clear();

            Stored_Procedure stpProcedure = new Stored_Procedure("sp_FENVETOR_Produto_Encomenda_Carregar_Dimensoes");
            stpProcedure.Adicionar_Parametro("@dist_pkey", SqlDbType.Char, sDist_Pkey);
            stpProcedure.Adicionar_Parametro("@tipr_pkey", SqlDbType.Char, sTipr_Pkey);
            stpProcedure.Adicionar_Parametro("@nome", SqlDbType.Char, sNome);            
            stpProcedure.Adicionar_Parametro("@acabamento", SqlDbType.Char, sAcabamento);
            stpProcedure.Adicionar_Parametro("@revestimento", SqlDbType.Char, sRevestimento);
            objConexao.Carregar_Stored_Procedure(stpProcedure);

            comboBoxEdit.Properties.BeginUpdate();

            // With no rows the box becomes a free-text box. Nothing builds a clsDimensoes object
            // in that case.
            if (stpProcedure.Retorno_DataSet.Tables[0].Rows.Count == 0)
            {
                comboBoxEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;                
            }
            else
            {
                comboBoxEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;

                foreach (DataRow row in stpProcedure.Retorno_DataSet.Tables[0].Rows)
                {
                    // Convert.ToDecimal throws InvalidCastException if any of the three size
                    // columns is DBNull, which stops the loop part way through the list.
                    clsDimensoes objDimensoes = new clsDimensoes();
                    objDimensoes.Largura        = Convert.ToDecimal(row["fenvetor_progu_largura"]);
                    objDimensoes.Profundidade   = Convert.ToDecimal(row["fenvetor_progu_profundidade"]);
                    objDimensoes.Altura         = Convert.ToDecimal(row["fenvetor_progu_altura"]);

                    // The dimensao text is passed twice, with the clsDimensoes object as the third
                    // argument. That object holds the three sizes the price lookup needs.
                    comboBoxEdit.CALTARIX_Adicionar_Item(row["dimensao"].ToString(), row["dimensao"].ToString(), objDimensoes);                    
                }
            }

            comboBoxEdit.Properties.EndUpdate();
        }

        /// <summary>
        /// Loads the product lines for supplier, type and name. If none match, it falls back to the
        /// unfiltered list.
        /// </summary>
        public static void Carregar_Linha_Produto(ConexaoSqlClient objConexao, DevExpress.XtraEditors.SearchLookUpEdit searchLookUpEdit, string sDist_Pkey, string sTipr_Pkey, string sNome)
        {
            searchLookUpEdit.EditValue = null;

            Stored_Procedure stpProcedure = new Stored_Procedure("sp_FENVETOR_Produto_Encomenda_Carregar_Linha_Produto");
            stpProcedure.Adicionar_Parametro("@dist_pkey", SqlDbType.Char, sDist_Pkey);
            stpProcedure.Adicionar_Parametro("@tipr_pkey", SqlDbType.Char, sTipr_Pkey);
            stpProcedure.Adicionar_Parametro("@nome", SqlDbType.Char, sNome);            
            objConexao.Carregar_Stored_Procedure(stpProcedure);

            // Example: a new combination with no lines linked yet returns 0 rows. The second
            // procedure then runs without parameters, and its table replaces the first.
            if(stpProcedure.Retorno_DataSet.Tables[0].Rows.Count == 0)
            {
                // A new Stored_Procedure object is built for the fallback, so none of the three
                // parameters from the first query is sent.
                stpProcedure = new Stored_Procedure("sp_FENVETOR_Produto_Encomenda_Carregar_Linha_Produto_Todas");
                objConexao.Carregar_Stored_Procedure(stpProcedure);
            }

            searchLookUpEdit.Properties.BeginUpdate();

            searchLookUpEdit.Properties.NullText = "<NENHUMA LINHA SELECIONADA>";
            searchLookUpEdit.Properties.DisplayMember = "Completo";
            searchLookUpEdit.Properties.ValueMember = "lnprd_id";
            searchLookUpEdit.Properties.DataSource = stpProcedure.Retorno_DataSet.Tables[0];
            // EditValue is set from the string form of lnprd_id. The value member expects that
            // same lnprd_id column, so the selection can match a row.
            if(stpProcedure.Retorno_DataSet.Tables[0].Rows.Count == 1)
            {
                // se só tiver 1 linha seleciona automaticamente
                searchLookUpEdit.EditValue = stpProcedure.Retorno_DataSet.Tables[0].Rows[0]["lnprd_id"].ToString();
            }

            _Formatar_GridView_SearchLookUpEdit(searchLookUpEdit.Properties.View);

            searchLookUpEdit.Properties.EndUpdate();

            // Same reflective GetPopupForm call as in the other SearchLookUpEdit loaders, run
            // after EndUpdate so the popup sees the new data source.
            System.Reflection.MethodInfo getPopupForm = typeof(PopupBaseEdit).GetMethod("GetPopupForm", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
            getPopupForm.Invoke(searchLookUpEdit, null);
        }

        /// <summary>
        /// The designer list depends only on supplier, type and name, not on finish, covering or
        /// size.
        /// </summary>
        public static void Carregar_Designer(ConexaoSqlClient objConexao, DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit, string sDist_Pkey, string sTipr_Pkey, string sNome)
        {
            comboBoxEdit.Text = string.Empty;
            comboBoxEdit.Properties.Items.Clear();

            Stored_Procedure stpProcedure = new Stored_Procedure("sp_FENVETOR_Produto_Encomenda_Carregar_Designer");
            stpProcedure.Adicionar_Parametro("@dist_pkey", SqlDbType.Char, sDist_Pkey);
            stpProcedure.Adicionar_Parametro("@tipr_pkey", SqlDbType.Char, sTipr_Pkey);
            stpProcedure.Adicionar_Parametro("@nome", SqlDbType.Char, sNome);
            objConexao.Carregar_Stored_Procedure(stpProcedure);

            comboBoxEdit.Properties.BeginUpdate();

            if (stpProcedure.Retorno_DataSet.Tables[0].Rows.Count == 0)
            {
                comboBoxEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            }
            else
            {
                comboBoxEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;

                foreach (DataRow row in stpProcedure.Retorno_DataSet.Tables[0].Rows)
                    comboBoxEdit.Properties.Items.Add(row["fenvetor_progu_designer"].ToString());

                // A single designer is selected automatically. With two or more, the text stays
                // empty until the user picks one.
                if(comboBoxEdit.Properties.Items.Count == 1)
                {
                    comboBoxEdit.SelectedIndex = 0;
                }
            }

            comboBoxEdit.Properties.EndUpdate();
        }
        #endregion Combos

        #region Outros do produto
        /// <summary>
        /// Resets every output to zero or empty, then fills them only when the procedure returns
        /// exactly one row. Example: two matching rows leave price, cost, lead time, IPI and
        /// discount at 0. The picture editor is not reset, so if no single row is found the image
        /// already shown stays.
        /// </summary>
        public static void Carregar_Preco_Custo_Prazo_Foto(ConexaoSqlClient objConexao, CALTARIXTextEditNumero evranoTextEditNumero_Preco, CALTARIXTextEditNumero evranoTextEditNumero_Custo, CALTARIXTextEditNumero evranoTextEditNumero_Prazo, CALTARIXTextEditNumero evranoTextEditNumero_IPI, 
            clsProduto_Encomenda.Desconto desconto, DevExpress.XtraEditors.PictureEdit pictureEdit_Imagem, DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_UN,
            string sDist_Pkey, string sTipr_Pkey, string sNome, string sAcabamento, string sRevestimento, decimal dAltura, decimal dProfundidade, decimal dLargura,
            DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Designer, DevExpress.XtraEditors.TextEdit textEdit_Info_Adicional, DevExpress.XtraEditors.TextEdit textEdit_ref_Fornecedor)
        {
            // The resets run before the query, so if the procedure throws the fields are already
            // zero.
            evranoTextEditNumero_Preco.Valor = 0;
            evranoTextEditNumero_Custo.Valor = 0;
            evranoTextEditNumero_Prazo.Valor = 0;
            // Tag is reset to a boxed int 0 here and set to a boxed decimal when a row is found.
            // Code that reads Tag has to handle both types.
            evranoTextEditNumero_Prazo.Tag = 0;
            evranoTextEditNumero_IPI.Valor = 0;

            // The discount has no editor of its own. It goes back to the caller only through this
            // Desconto instance.
            desconto.dDesconto = 0;

            comboBoxEdit_Designer.Text = string.Empty;
            textEdit_Info_Adicional.Text = string.Empty;
            textEdit_ref_Fornecedor.Text = string.Empty;
            
            // The method takes height, depth, width in that order, but the parameters are added as
            // width, depth, height. Each value is matched to its @ name, so their order here does
            // not matter.
            Stored_Procedure stpProcedure = new Stored_Procedure("sp_FENVETOR_Produto_Encomenda_Carregar_Preco_Custo_Prazo_V2");
            stpProcedure.Adicionar_Parametro("@dist_pkey", SqlDbType.Char, sDist_Pkey);
            stpProcedure.Adicionar_Parametro("@tipr_pkey", SqlDbType.Char, sTipr_Pkey);
            stpProcedure.Adicionar_Parametro("@nome", SqlDbType.Char, sNome);            
            stpProcedure.Adicionar_Parametro("@acabamento", SqlDbType.Char, sAcabamento);
            stpProcedure.Adicionar_Parametro("@revestimento", SqlDbType.Char, sRevestimento);
            stpProcedure.Adicionar_Parametro("@largura", SqlDbType.Decimal, dLargura);
            stpProcedure.Adicionar_Parametro("@profundidade", SqlDbType.Decimal, dProfundidade);
            stpProcedure.Adicionar_Parametro("@altura", SqlDbType.Decimal, dAltura);
            
            objConexao.Carregar_Stored_Procedure(stpProcedure);

            // Requires a unique match. Zero or more than one row keeps the reset values.
            if (stpProcedure.Retorno_DataSet.Tables[0].Rows.Count == 1)
            {
                evranoTextEditNumero_Preco.Valor   = Convert.ToDecimal(stpProcedure.Retorno_DataSet.Tables[0].Rows[0]["Preco"]);
                evranoTextEditNumero_Custo.Valor   = Convert.ToDecimal(stpProcedure.Retorno_DataSet.Tables[0].Rows[0]["fenvetor_progu_custo"]);
                evranoTextEditNumero_Prazo.Valor   = Convert.ToDecimal(stpProcedure.Retorno_DataSet.Tables[0].Rows[0]["fenvetor_progu_prazo"]);
                evranoTextEditNumero_Prazo.Tag     = Convert.ToDecimal(stpProcedure.Retorno_DataSet.Tables[0].Rows[0]["fenvetor_progu_prazo"]);
                evranoTextEditNumero_IPI.Valor     = Convert.ToDecimal(stpProcedure.Retorno_DataSet.Tables[0].Rows[0]["fenvetor_perc_ipi"]);

                desconto.dDesconto              = Convert.ToDecimal(stpProcedure.Retorno_DataSet.Tables[0].Rows[0]["fenvetor_perc_desconto"]);

                // Stored unit text is turned into the combo's codes: "M²" becomes "M2" and "M"
                // becomes "MT". Any other value is passed through unchanged.
                string sUN = stpProcedure.Retorno_DataSet.Tables[0].Rows[0]["fenvetor_progu_unidade"].ToString();
                if(sUN == "M²")
                {
                    sUN = "M2";
                }
                if (sUN == "M")
                {
                    sUN = "MT";
                }
                // Looks up the unit code in comboBoxEdit_UN through CALTARIX_Posicionar_Item, with
                // -1 as the second argument.
                comboBoxEdit_UN.CALTARIX_Posicionar_Item(sUN, -1);

                comboBoxEdit_Designer.Text          = stpProcedure.Retorno_DataSet.Tables[0].Rows[0]["fenvetor_progu_designer"].ToString();
                textEdit_Info_Adicional.Text        = stpProcedure.Retorno_DataSet.Tables[0].Rows[0]["fenvetor_progu_info_adicionais"].ToString();
                textEdit_ref_Fornecedor.Text        = stpProcedure.Retorno_DataSet.Tables[0].Rows[0]["fenvetor_progu_ref_fornecedor"].ToString();

                // The photo comes from the same row, so it stays in step with the price data
                // loaded above.
                _Carregar_Foto_Asalreraa(stpProcedure.Retorno_DataSet.Tables[0].Rows[0], pictureEdit_Imagem);
            }
        }
        /// <summary>
        /// Fills the picture from the path in fenvetor_foto. Decoding runs on a thread-pool thread
        /// and the assignment runs back on the caller's synchronization context. A blank path
        /// returns at once and leaves the current image in place.
        /// </summary>
        private static void _Carregar_Foto_Asalreraa(DataRow drRow, DevExpress.XtraEditors.PictureEdit pictureEdit_Imagem)
        {
            if (drRow["fenvetor_foto"].ToString().IsNullOrWhiteSpace())
                return;
            // The work marker is set on the UI thread before the background task starts.
            pictureEdit_Imagem.CALTARIX_Trabalho_Iniciar();
            // TaskScheduler.FromCurrentSynchronizationContext below throws
            // InvalidOperationException when there is no current synchronization context. The
            // method therefore has to be called from the UI thread.
            System.Threading.Tasks.Task.Run(() =>
            {
                string sArquivo = drRow["fenvetor_foto"].ToString();
                System.Drawing.Image imagem = null;
                // Any failure to load, such as a missing file or bad image data, is swallowed and
                // leaves imagem null, so no image is assigned. Image.FromFile keeps the file open
                // for as long as the returned image is alive.
                try { imagem = System.Drawing.Image.FromFile(sArquivo); }
                catch
                {

                }
                return imagem;
            }).ContinueWith(t =>
            {
                // depois do trabalho em background: volta na UI
                if (!t.IsFaulted && t.Result != null)
                {
                    // IsFaulted is checked before Result because reading Result on a faulted task
                    // throws AggregateException. The assignment then runs on the UI scheduler
                    // given below.
                    try { pictureEdit_Imagem.Image = t.Result; }
                    catch { /* ignora erro de GDI ao atribuir a imagem */ }
                }
            }, System.Threading.Tasks.TaskScheduler.FromCurrentSynchronizationContext());

            pictureEdit_Imagem.CALTARIX_Trabalho_Descansar();
        }
        /// <summary>
        /// Runs the same procedure with the same parameters as the price loader, but uses only the
        /// photo. Price, cost and other fields are left untouched, and the image is loaded only
        /// when exactly one row matches.
        /// </summary>
        public static void Carregar_Foto(ConexaoSqlClient objConexao, DevExpress.XtraEditors.PictureEdit pictureEdit_Imagem,
                                        string sDist_Pkey, string sTipr_Pkey, string sNome, string sAcabamento, string sRevestimento, decimal dAltura, decimal dProfundidade, decimal dLargura)
        {
            Stored_Procedure stpProcedure = new Stored_Procedure("sp_FENVETOR_Produto_Encomenda_Carregar_Preco_Custo_Prazo_V2");
            stpProcedure.Adicionar_Parametro("@dist_pkey", SqlDbType.Char, sDist_Pkey);
            stpProcedure.Adicionar_Parametro("@tipr_pkey", SqlDbType.Char, sTipr_Pkey);
            stpProcedure.Adicionar_Parametro("@nome", SqlDbType.Char, sNome);            
            stpProcedure.Adicionar_Parametro("@acabamento", SqlDbType.Char, sAcabamento);
            stpProcedure.Adicionar_Parametro("@revestimento", SqlDbType.Char, sRevestimento);
            stpProcedure.Adicionar_Parametro("@largura", SqlDbType.Decimal, dLargura);
            stpProcedure.Adicionar_Parametro("@profundidade", SqlDbType.Decimal, dProfundidade);
            stpProcedure.Adicionar_Parametro("@altura", SqlDbType.Decimal, dAltura);
            objConexao.Carregar_Stored_Procedure(stpProcedure);

            // With zero or several rows, nothing is loaded and the picture editor keeps its
            // current image.
            if (stpProcedure.Retorno_DataSet.Tables[0].Rows.Count == 1)
            {
                _Carregar_Foto_Asalreraa(stpProcedure.Retorno_DataSet.Tables[0].Rows[0], pictureEdit_Imagem);
            }
        }
        #endregion Outros do produto

        #region Ajuste UI
        /// <summary>
        /// Shared by all three SearchLookUpEdit loaders, so every lookup grid gets the same
        /// settings through CALTARIX_Ajustar_UI.
        /// </summary>
        private static void _Formatar_GridView_SearchLookUpEdit(GridView gridView)
        {
            var att = new ExtGridView.GridView_Atributos
            {
                Editavel = DefaultBoolean.True,
                Quebrar_Linha_Header = DefaultBoolean.False,
                Quebrar_Linha_Row = false,
                Exibir_Auto_Filtro = DefaultBoolean.False,
                Exibir_Indicador_Registro = DefaultBoolean.True,
                Exibir_Linhas_Horizontais = DefaultBoolean.False,
                Exibir_Linhas_Verticais = DefaultBoolean.True,
                Exibir_Linhas_Zebradas = DefaultBoolean.False,
                Exibir_Rodape = DefaultBoolean.True,
                Exibir_Painel_Agrupamento = DefaultBoolean.True,
                Exibir_Checkbox_Selecao = false,
                Exibir_Foco_Na_Selecao = true
            };

            // Applies the settings above to the popup grid view through CALTARIX_Ajustar_UI.
            gridView.CALTARIX_Ajustar_UI(att);
        }
        #endregion Ajuste UI


        /// <summary>
        /// Opens the order-product form in create mode. It returns true with the new product's Pkey
        /// in sProd_Pkey only when the dialog closes with OK. Every other path returns false with
        /// sProd_Pkey set to empty.
        /// </summary>
        public static bool Novo(string sSQL_Banco_Dados, string sSQL_Servidor, string sSQL_Usuario, string sSQL_Senha, string sCuse_Pkey, string sMoty_Pkey, string sSopo_Pkey, string sChamador, string sDocumento, string sItem_Atual, out string sProd_Pkey)
        {
            // The logon has to be registered before the form is built. If registration fails, no
            // form opens.
            if (!Util.Logon.Registrar_Logon_Conector(sSQL_Banco_Dados, sSQL_Servidor, sSQL_Usuario, sSQL_Senha, sCuse_Pkey, false))
            {
                sProd_Pkey = string.Empty;
                return false;
            }

            // Properties are set before ShowDialog, so the form can use them while it loads.
            frmProduto_Encomenda frmProdutoCusto = new frmProduto_Encomenda();

            frmProdutoCusto.Moty_Pkey       = sMoty_Pkey;
            frmProdutoCusto.Sopo_Pkey       = sSopo_Pkey;
            frmProdutoCusto.Chamador        = sChamador;
            frmProdutoCusto.Item_Atual      = sItem_Atual;
            frmProdutoCusto.Documento       = sDocumento;
            frmProdutoCusto.Abrir_Lista_Fornecedor = false;


            // Only DialogResult.OK counts as success. Closing the form or cancelling it returns
            // false.
            if (frmProdutoCusto.ShowDialog() == DialogResult.OK)
            {
                sProd_Pkey = frmProdutoCusto.Produto.Pkey;
                return true;
            }
            else
            {
                sProd_Pkey = string.Empty;
                return false;
            }

        }
        /// <summary>
        /// Edit mode: after the logon it loads the existing product into the form, then shows it
        /// modally. True means the user confirmed with OK.
        /// </summary>
        public static bool Editar(string sSQL_Banco_Dados, string sSQL_Servidor, string sSQL_Usuario, string sSQL_Senha, string sCuse_Pkey, string sMoty_Pkey, string sSopo_Pkey, string sChamador, string sDocumento, string sProd_Pkey)
        {
            if (!Util.Logon.Registrar_Logon_Conector(sSQL_Banco_Dados, sSQL_Servidor, sSQL_Usuario, sSQL_Senha, sCuse_Pkey, false))
            {
                return false;
            }

            frmProduto_Encomenda frmProdutoCusto = new frmProduto_Encomenda();

            frmProdutoCusto.Moty_Pkey = sMoty_Pkey;
            frmProdutoCusto.Sopo_Pkey = sSopo_Pkey;
            frmProdutoCusto.Chamador = sChamador;
            frmProdutoCusto.Documento = sDocumento;

            // Carregar runs before ShowDialog, so the form opens with the product's data already
            // in place. If Carregar throws, no dialog is shown.
            frmProdutoCusto.Carregar(sProd_Pkey);

            if (frmProdutoCusto.ShowDialog() == DialogResult.OK)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
    }

    /// <summary>
    /// Value attached to each item of the dimension combo. Its three sizes become the dLargura,
    /// dProfundidade and dAltura arguments of the price and photo loaders.
    /// </summary>
    public class clsDimensoes
    {
        /// <summary>
        /// Filled from the fenvetor_progu_largura column. Profundidade and Altura come from their
        /// matching columns.
        /// </summary>
        public decimal Largura { get; set; }
        public decimal Profundidade { get; set; }
        public decimal Altura { get; set; }
    }

}
