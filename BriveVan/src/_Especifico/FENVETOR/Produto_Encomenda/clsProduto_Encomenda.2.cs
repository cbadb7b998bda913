/*
 * Fills a chain of dependent DevExpress editors from stored procedures through the CALTARIX
 * connection, and opens the product form as a dialog for creating or editing a record. Each
 * Carregar_ method clears its own editor, runs one procedure whose parameters are the choices made
 * in the earlier editors, and binds or copies the first result table into the editor between
 * BeginUpdate and EndUpdate. The keys passed along grow step by step: dist_pkey, then tipr_pkey,
 * nome, acabamento and revestimento, and finally the three dimension decimals that
 * Carregar_Preco_Custo_Prazo_Foto sends. The callers decide the order, so an editor can only be
 * filled once the values it filters by are known. Novo and Editar first register the connection
 * logon and only open the form when that succeeds.
 */
using CALTARIX;
using CALTARIX.Extensions;
using CALTARIX.Winforms.Componentes;
using BriveVan._Especifico.FENVETOR.Propostas;
using BriveVan.Componentes.Extensoes;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTreeList.Nodes;
using System;
using System.Collections.Concurrent;
using System.Data;
using System.Drawing;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace BriveVan._Especifico.FENVETOR.Produto_Encomenda
{
    /// <summary>
    /// Holds only static members, so no state is kept between calls; everything a method needs
    /// comes in through its parameters and every result goes straight into the editors it is given.
    /// </summary>
    public class clsProduto_Encomenda
    {
        /// <summary>
        /// Fills the lookup with every row the procedure returns, without parameters, keyed by
        /// dist_pkey and showing the Completo column.
        /// </summary>
        public static void Carregar_Fornecedor(
            ConexaoSqlClient objConexao,
            DevExpress.XtraEditors.SearchLookUpEdit searchLookUpEdit)
        {
            Stored_Procedure objSP = new("sp_FENVETOR_Produto_Encomenda_Carregar_Fornecedor");
            objConexao.Carregar_Stored_Procedure(objSP);

            // DataSource is set after DisplayMember and ValueMember, all inside one
            // BeginUpdate/EndUpdate pair, so the editor rebinds once, with its keys already set.
            searchLookUpEdit.Properties.BeginUpdate();
            searchLookUpEdit.Properties.NullText = "<NENHUM FORNECEDOR SELECIONADO>";
            searchLookUpEdit.Properties.DisplayMember = "Completo";
            searchLookUpEdit.Properties.ValueMember = "dist_pkey";
            searchLookUpEdit.Properties.DataSource = objSP.Retorno_DataSet.Tables[0];

            // Uses the same grid layout as every other lookup in this class, so the popup grids
            // all look the same.
            _Formatar_GridView_SearchLookUpEdit(searchLookUpEdit.Properties.View);
            searchLookUpEdit.Properties.EndUpdate();

            // GetPopupForm is not public on PopupBaseEdit, so it is reached by reflection on the
            // instance; the returned value is never read, so only the call itself matters here.
            Type type = typeof(PopupBaseEdit);
            var result = type.GetMethod("GetPopupForm", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(searchLookUpEdit, null);
        }

        /// <summary>
        /// Clears the selection first, then rebinds the list to the tipr_pkey rows for the given
        /// dist_pkey.
        /// </summary>
        public static void Carregar_Tipo_Produto(
            ConexaoSqlClient objConexao,
            DevExpress.XtraEditors.SearchLookUpEdit searchLookUpEdit,
            string sDist_Pkey)
        {
            // Without this reset, an old tipr_pkey could stay selected although it is not in the
            // new list.
            searchLookUpEdit.EditValue = null;

            Stored_Procedure objSP = new("sp_FENVETOR_Produto_Encomenda_Carregar_Tipo_Produto");
            objSP.Adicionar_Parametro("@dist_pkey", SqlDbType.Char, sDist_Pkey);
            objConexao.Carregar_Stored_Procedure(objSP);

            searchLookUpEdit.Properties.BeginUpdate();
            searchLookUpEdit.Properties.NullText = "<NENHUM TIPO SELECIONADO>";
            searchLookUpEdit.Properties.DisplayMember = "Completo";
            searchLookUpEdit.Properties.ValueMember = "tipr_pkey";
            searchLookUpEdit.Properties.DataSource = objSP.Retorno_DataSet.Tables[0];

            _Formatar_GridView_SearchLookUpEdit(searchLookUpEdit.Properties.View);
            searchLookUpEdit.Properties.EndUpdate();

            Type type = typeof(PopupBaseEdit);
            var result = type.GetMethod("GetPopupForm", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(searchLookUpEdit, null);
        }

        /// <summary>
        /// Fills the combo with the fenvetor_progu_nome values for the dist_pkey and tipr_pkey pair
        /// and picks how the user may enter text from what comes back.
        /// </summary>
        public static void Carregar_Nome(
            ConexaoSqlClient objConexao,
            DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit,
            string sDist_Pkey,
            string sTipr_Pkey)
        {
            // Text and items are both emptied, so a failed or empty query leaves no value from an
            // earlier pick.
            comboBoxEdit.Text = string.Empty;
            comboBoxEdit.Properties.Items.Clear();

            Stored_Procedure objSP = new("sp_FENVETOR_Produto_Encomenda_Carregar_Nome");
            objSP.Adicionar_Parametro("@dist_pkey", SqlDbType.Char, sDist_Pkey);
            objSP.Adicionar_Parametro("@tipr_pkey", SqlDbType.Char, sTipr_Pkey);

            objConexao.Carregar_Stored_Procedure(objSP);

            comboBoxEdit.Properties.BeginUpdate();
            // With no rows, or a single row whose name is blank or only spaces, there is nothing
            // to choose from, so the combo is left in Standard style and the user may type a name
            // freely.
            if (objSP.Retorno_DataSet.Tables[0].Rows.Count == 0)
            {
                comboBoxEdit.Properties.TextEditStyle = TextEditStyles.Standard;
            }
            else if (objSP.Retorno_DataSet.Tables[0].Rows.Count == 1
                && string.IsNullOrWhiteSpace(objSP.Retorno_DataSet.Tables[0].Rows[0]["fenvetor_progu_nome"].ToString()))
            {
                comboBoxEdit.Properties.TextEditStyle = TextEditStyles.Standard;
            }
            else
            {
                // With two or more rows, or one row that has a name, typing is disabled and the
                // user must pick from the list; SelectedIndex -1 then leaves nothing chosen.
                comboBoxEdit.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
                foreach (DataRow dr in objSP.Retorno_DataSet.Tables[0].Rows)
                {
                    comboBoxEdit.Properties.Items.Add(dr["fenvetor_progu_nome"].ToString());
                }
                comboBoxEdit.SelectedIndex = -1;
            }
            comboBoxEdit.Properties.EndUpdate();
        }

        /// <summary>
        /// Lists the fenvetor_progu_acabamento_fixo values for dist_pkey, tipr_pkey and nome; both
        /// outcomes disable typing, so an empty result leaves a combo with no items and no way to
        /// type a value.
        /// </summary>
        public static void Carregar_Acabamento(
            ConexaoSqlClient objConexao,
            DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit,
            string sDist_Pkey,
            string sTipr_Pkey,
            string sNome)
        {
            comboBoxEdit.Text = string.Empty;
            comboBoxEdit.Properties.Items.Clear();

            Stored_Procedure objSP = new("sp_FENVETOR_Produto_Encomenda_Carregar_Acabamento");
            objSP.Adicionar_Parametro("@dist_pkey", SqlDbType.Char, sDist_Pkey);
            objSP.Adicionar_Parametro("@tipr_pkey", SqlDbType.Char, sTipr_Pkey);
            objSP.Adicionar_Parametro("@nome", SqlDbType.Char, sNome);

            objConexao.Carregar_Stored_Procedure(objSP);
            comboBoxEdit.Properties.BeginUpdate();

            if (objSP.Retorno_DataSet.Tables[0].Rows.Count == 0)
            {
                comboBoxEdit.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
                comboBoxEdit.Properties.Items.Clear();
            }
            else
            {
                comboBoxEdit.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
                foreach (DataRow dr in objSP.Retorno_DataSet.Tables[0].Rows)
                {
                    comboBoxEdit.Properties.Items.Add(dr["fenvetor_progu_acabamento_fixo"].ToString());
                }
            }

            comboBoxEdit.Properties.EndUpdate();
        }

        /// <summary>
        /// Follows the same steps as Carregar_Acabamento, filtered one step further by acabamento,
        /// and lists fenvetor_progu_revestimento_fixo.
        /// </summary>
        public static void Carregar_Revestimento(
            ConexaoSqlClient objConexao,
            DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit,
            string sDist_Pkey,
            string sTipr_Pkey,
            string sNome,
            string sAcabamento)
        {
            comboBoxEdit.Text = string.Empty;
            comboBoxEdit.Properties.Items.Clear();

            Stored_Procedure objSP = new("sp_FENVETOR_Produto_Encomenda_Carregar_Revestimento");
            objSP.Adicionar_Parametro("@dist_pkey", SqlDbType.Char, sDist_Pkey);
            objSP.Adicionar_Parametro("@tipr_pkey", SqlDbType.Char, sTipr_Pkey);
            objSP.Adicionar_Parametro("@nome", SqlDbType.Char, sNome);
            objSP.Adicionar_Parametro("@acabamento", SqlDbType.Char, sAcabamento);

            objConexao.Carregar_Stored_Procedure(objSP);
            comboBoxEdit.Properties.BeginUpdate();

            // An empty result still disables typing, so the combo stays empty and locked until a
            // new query fills it.
            if (objSP.Retorno_DataSet.Tables[0].Rows.Count == 0)
            {
                comboBoxEdit.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
                comboBoxEdit.Properties.Items.Clear();
            }
            else
            {
                comboBoxEdit.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
                foreach (DataRow dr in objSP.Retorno_DataSet.Tables[0].Rows)
                {
                    comboBoxEdit.Properties.Items.Add(dr["fenvetor_progu_revestimento_fixo"].ToString());
                }
            }


            comboBoxEdit.Properties.EndUpdate();
        }

        /// <summary>
        /// Each item shows and stores the dimensao text and carries a clsDimensoes with the three
        /// measurements of that row, so the chosen item holds the numbers and not only their text.
        /// </summary>
        public static void Carregar_Dimensoes(
            ConexaoSqlClient objConexao,
            DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit,
            string sDist_Pkey,
            string sTipr_Pkey,
            string sNome,
            string sAcabamento,
            string sRevestimento)
        {
            comboBoxEdit.Text = string.Empty;
            comboBoxEdit.Properties.Items.Clear();

            Stored_Procedure objSP = new("sp_FENVETOR_Produto_Encomenda_Carregar_Dimensoes");
            objSP.Adicionar_Parametro("@dist_pkey", SqlDbType.Char, sDist_Pkey);
            objSP.Adicionar_Parametro("@tipr_pkey", SqlDbType.Char, sTipr_Pkey);
            objSP.Adicionar_Parametro("@nome", SqlDbType.Char, sNome);
            objSP.Adicionar_Parametro("@acabamento", SqlDbType.Char, sAcabamento);
            objSP.Adicionar_Parametro("@revestimento", SqlDbType.Char, sRevestimento);

            objConexao.Carregar_Stored_Procedure(objSP);
            comboBoxEdit.Properties.BeginUpdate();
            if (objSP.Retorno_DataSet.Tables[0].Rows.Count == 0)
            {
                // Unlike acabamento and revestimento, an empty result here leaves the combo open
                // for typed input.
                comboBoxEdit.Properties.TextEditStyle = TextEditStyles.Standard;
            }
            else
            {
                comboBoxEdit.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
                foreach (DataRow dr in objSP.Retorno_DataSet.Tables[0].Rows)
                {
                    // Convert.ToDecimal throws InvalidCastException on DBNull, so a row with no
                    // largura, profundidade or altura stops the whole fill partway through.
                    clsDimensoes objDimensoes = new clsDimensoes()
                    {
                        Largura = Convert.ToDecimal(dr["fenvetor_progu_largura"]),
                        Profundidade = Convert.ToDecimal(dr["fenvetor_progu_profundidade"]),
                        Altura = Convert.ToDecimal(dr["fenvetor_progu_altura"])
                    };

                    // The dimensao column is passed both as the shown text and as the value, with
                    // the measurements as the third argument.
                    comboBoxEdit.CALTARIX_Adicionar_Item(dr["dimensao"].ToString(), dr["dimensao"].ToString(), objDimensoes);
                }
            }

            comboBoxEdit.Properties.EndUpdate();
        }

        /// <summary>
        /// Binds product lines for dist_pkey, tipr_pkey and nome, with a second procedure, called
        /// without parameters, for when the filtered query finds nothing.
        /// </summary>
        public static void Carregar_Linha_Produto(
            ConexaoSqlClient objConexao,
            DevExpress.XtraEditors.SearchLookUpEdit searchLookUpEdit,
            string sDist_Pkey,
            string sTipr_Pkey,
            string sNome)
        {
            searchLookUpEdit.EditValue = null;

            Stored_Procedure objSP = new("sp_FENVETOR_Produto_Encomenda_Carregar_Linha_Produto");
            objSP.Adicionar_Parametro("@dist_pkey", SqlDbType.Char, sDist_Pkey);
            objSP.Adicionar_Parametro("@tipr_pkey", SqlDbType.Char, sTipr_Pkey);
            objSP.Adicionar_Parametro("@nome", SqlDbType.Char, sNome);

            objConexao.Carregar_Stored_Procedure(objSP);

            //--> #1: Se não trazer nenhuma linha, carrega todas as linhas
            if (objSP.Retorno_DataSet.Tables[0].Rows.Count == 0)
            {
                // objSP is replaced, so every step below, including the single-row check, reads
                // the result of this fallback query.
                objSP = new Stored_Procedure("sp_FENVETOR_Produto_Encomenda_Carregar_Linha_Produto_Todas");
                objConexao.Carregar_Stored_Procedure(objSP);
            }

            searchLookUpEdit.Properties.BeginUpdate();
            searchLookUpEdit.Properties.NullText = "<NENHUMA LINHA SELECIONADA>";
            searchLookUpEdit.Properties.DisplayMember = "Completo";
            searchLookUpEdit.Properties.ValueMember = "lnprd_id";
            searchLookUpEdit.Properties.DataSource = objSP.Retorno_DataSet.Tables[0];

            // EditValue is set as the string form of lnprd_id, after the DataSource is bound, so
            // the value can be matched against the ValueMember column.
            if (objSP.Retorno_DataSet.Tables[0].Rows.Count == 1)
            {
                //--> #1: Caso traga apena uma linha, já seleciona automaticamente
                searchLookUpEdit.EditValue = objSP.Retorno_DataSet.Tables[0].Rows[0]["lnprd_id"].ToString();
            }


            _Formatar_GridView_SearchLookUpEdit(searchLookUpEdit.Properties.View);
            searchLookUpEdit.Properties.EndUpdate();

            Type type = typeof(PopupBaseEdit);
            var result = type.GetMethod("GetPopupForm", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(searchLookUpEdit, null);
        }

        /// <summary>
        /// Lists fenvetor_progu_designer for dist_pkey, tipr_pkey and nome; no rows leaves the
        /// combo open for typing, otherwise it becomes a pick list.
        /// </summary>
        public static void Carregar_Designer(
            ConexaoSqlClient objConexao,
            DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit,
            string sDist_Pkey,
            string sTipr_Pkey,
            string sNome)
        {
            comboBoxEdit.Text = string.Empty;
            comboBoxEdit.Properties.Items.Clear();

            Stored_Procedure objSP = new("sp_FENVETOR_Produto_Encomenda_Carregar_Designer");
            objSP.Adicionar_Parametro("@dist_pkey", SqlDbType.Char, sDist_Pkey);
            objSP.Adicionar_Parametro("@tipr_pkey", SqlDbType.Char, sTipr_Pkey);
            objSP.Adicionar_Parametro("@nome", SqlDbType.Char, sNome);

            objConexao.Carregar_Stored_Procedure(objSP);

            comboBoxEdit.Properties.BeginUpdate();
            if (objSP.Retorno_DataSet.Tables[0].Rows.Count == 0)
            {
                comboBoxEdit.Properties.TextEditStyle = TextEditStyles.Standard;
            }
            else
            {
                comboBoxEdit.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
                foreach (DataRow dr in objSP.Retorno_DataSet.Tables[0].Rows)
                {
                    comboBoxEdit.Properties.Items.Add(dr["fenvetor_progu_designer"].ToString());
                }

                // Only with exactly one item is it chosen automatically; with two or more, the
                // user must choose.
                if (comboBoxEdit.Properties.Items.Count == 1)
                    comboBoxEdit.SelectedIndex = 0;
            }

            comboBoxEdit.Properties.EndUpdate();
        }

        /// <summary>
        /// Fills the price, cost, deadline, IPI, discount, unit, designer, extra information,
        /// supplier reference and photo editors from the row that matches the full product key:
        /// dist_pkey, tipr_pkey, nome, acabamento, revestimento and the three dimensions.
        /// </summary>
        public static void Carregar_Preco_Custo_Prazo_Foto(
            ConexaoSqlClient objConexao,
            CALTARIXTextEditNumero evranoTextEditNumero_Preco,
            CALTARIXTextEditNumero evranoTextEditNumero_Custo,
            CALTARIXTextEditNumero evranoTextEditNumero_Prazo,
            CALTARIXTextEditNumero evranoTextEditNumero_IPI,
            Desconto desconto,
            DevExpress.XtraEditors.PictureEdit pictureEdit_Imagem,
            DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_UN,
            string sDist_Pkey,
            string sTipr_Pkey,
            string sNome,
            string sAcabamento,
            string sRevestimento,
            decimal dAltura,
            decimal dProfundidade,
            decimal dLargura,
            DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Designer,
            DevExpress.XtraEditors.TextEdit textEdit_Info_Adicional,
            DevExpress.XtraEditors.TextEdit textEdit_ref_Fornecedor)
        {
            // Every output is reset first, so if the query finds no row or more than one, the
            // editors show zeros and empty text rather than values from the last product.
            evranoTextEditNumero_Preco.Valor = decimal.Zero;
            evranoTextEditNumero_Custo.Valor = decimal.Zero;
            evranoTextEditNumero_Prazo.Valor = decimal.Zero;
            // Tag is reset to int 0 here but holds a decimal after a load, so code that reads it
            // needs to handle both types.
            evranoTextEditNumero_Prazo.Tag = 0;
            evranoTextEditNumero_IPI.Valor = decimal.Zero;
            desconto.dDesconto = decimal.Zero;
            comboBoxEdit_Designer.Text = string.Empty;
            textEdit_Info_Adicional.Text = string.Empty;
            textEdit_ref_Fornecedor.Text = string.Empty;

            #region ### SP 1: ApresentarValoresProduto ###

            Stored_Procedure objSP = new("sp_FENVETOR_Produto_Encomenda_Carregar_Preco_Custo_Prazo_V2");
            objSP.Adicionar_Parametro("@dist_pkey", SqlDbType.Char, sDist_Pkey);
            objSP.Adicionar_Parametro("@tipr_pkey", SqlDbType.Char, sTipr_Pkey);
            objSP.Adicionar_Parametro("@nome", SqlDbType.Char, sNome);
            objSP.Adicionar_Parametro("@acabamento", SqlDbType.Char, sAcabamento);
            objSP.Adicionar_Parametro("@revestimento", SqlDbType.Char, sRevestimento);
            objSP.Adicionar_Parametro("@largura", SqlDbType.Decimal, dLargura);
            objSP.Adicionar_Parametro("@profundidade", SqlDbType.Decimal, dProfundidade);
            objSP.Adicionar_Parametro("@altura", SqlDbType.Decimal, dAltura);

            objConexao.Carregar_Stored_Procedure(objSP);

            // The row is used only when the query returns exactly one; zero rows or two or more
            // leave the reset values in place.
            if (objSP.Retorno_DataSet.Tables[0].Rows.Count == 1)
            {
                evranoTextEditNumero_Preco.Valor = Convert.ToDecimal(objSP.Retorno_DataSet.Tables[0].Rows[0]["Preco"]);
                evranoTextEditNumero_Custo.Valor = Convert.ToDecimal(objSP.Retorno_DataSet.Tables[0].Rows[0]["fenvetor_progu_custo"]);
                evranoTextEditNumero_Prazo.Valor = Convert.ToDecimal(objSP.Retorno_DataSet.Tables[0].Rows[0]["fenvetor_progu_prazo"]);
                // The loaded deadline is also kept in Tag, so the value first loaded stays there
                // even if the user then changes Valor.
                evranoTextEditNumero_Prazo.Tag = Convert.ToDecimal(objSP.Retorno_DataSet.Tables[0].Rows[0]["fenvetor_progu_prazo"]);
                evranoTextEditNumero_IPI.Valor = Convert.ToDecimal(objSP.Retorno_DataSet.Tables[0].Rows[0]["fenvetor_perc_ipi"]);
                desconto.dDesconto = Convert.ToDecimal(objSP.Retorno_DataSet.Tables[0].Rows[0]["fenvetor_perc_desconto"]);

                // Maps the unit text as it is stored onto the codes used in comboBoxEdit_UN, for
                // example "M²" becomes "M2" and "M" becomes "MT"; any other text is passed
                // unchanged.
                string sUn = objSP.Retorno_DataSet.Tables[0].Rows[0]["fenvetor_progu_unidade"].ToString();
                if (sUn == "M²")
                    sUn = "M2";
                if (sUn == "M")
                    sUn = "MT";
                comboBoxEdit_UN.CALTARIX_Posicionar_Item(sUn, -1);
                comboBoxEdit_Designer.Text = objSP.Retorno_DataSet.Tables[0].Rows[0]["fenvetor_progu_designer"].ToString();
                textEdit_Info_Adicional.Text = objSP.Retorno_DataSet.Tables[0].Rows[0]["fenvetor_progu_info_adicionais"].ToString();
                textEdit_ref_Fornecedor.Text = objSP.Retorno_DataSet.Tables[0].Rows[0]["fenvetor_progu_ref_fornecedor"].ToString();

                // No photo path means the picture editor is not touched at all, so an image from
                // an earlier product stays on screen.
                if (!objSP.Retorno_DataSet.Tables[0].Rows[0]["fenvetor_foto"].ToString().IsNullOrWhiteSpace())
                {
                    pictureEdit_Imagem.CALTARIX_Trabalho_Iniciar();

                    // The file is read on a thread-pool thread so the form stays responsive; any
                    // error, such as a missing file or a non-image file, is swallowed and gives a
                    // null image.
                    Task<Image> imageTask = Task.Run(() =>
                    {
                        string pasta = objSP.Retorno_DataSet.Tables[0].Rows[0]["fenvetor_foto"].ToString();
                        Image foto = null;

                        try
                        {
                            foto = Image.FromFile(pasta);
                        }
                        catch { }

                        return foto;
                    });

                    // The continuation runs on the synchronization context captured at this call,
                    // which is why the method must be called from the UI thread;
                    // FromCurrentSynchronizationContext throws InvalidOperationException where
                    // there is no current context.
                    imageTask.ContinueWith(t =>
                    {
                        if (!t.IsFaulted && t.Result != null)
                        {
                            try
                            {
                                pictureEdit_Imagem.Image = t.Result;
                            }
                            catch { }
                        }
                    }, TaskScheduler.FromCurrentSynchronizationContext());

                    // Runs as soon as the task has been scheduled, not when the image arrives, so
                    // the image can show up after this call has returned.
                    pictureEdit_Imagem.CALTARIX_Trabalho_Descansar();
                }
            }

            #endregion
        }

        /// <summary>
        /// Applies one fixed layout to a lookup popup grid: read-only, auto-filter row, horizontal
        /// and zebra lines, wrapped headers, and no footer, group panel, row indicator or check-box
        /// column.
        /// </summary>
        private static void _Formatar_GridView_SearchLookUpEdit(GridView gridView)
        {
            ExtGridView.GridView_Atributos atributos = new()
            {
                Editavel = DefaultBoolean.False,
                Quebrar_Linha_Header = DefaultBoolean.True,
                Quebrar_Linha_Row = false,
                Exibir_Auto_Filtro = DefaultBoolean.True,
                Exibir_Indicador_Registro = DefaultBoolean.False,
                Exibir_Linhas_Horizontais = DefaultBoolean.True,
                Exibir_Linhas_Verticais = DefaultBoolean.False,
                Exibir_Linhas_Zebradas = DefaultBoolean.True,
                Exibir_Rodape = DefaultBoolean.False,
                Exibir_Painel_Agrupamento = DefaultBoolean.False,
                Exibir_Checkbox_Selecao = false,
                Exibir_Foco_Na_Selecao = true
            };

            gridView.CALTARIX_Ajustar_UI(atributos);
        }

        /// <summary>
        /// Wraps the discount in a reference type, so Carregar_Preco_Custo_Prazo_Foto can set a
        /// value the caller reads afterwards.
        /// </summary>
        public class Desconto
        {
            public decimal dDesconto { get; set; }
        }

        /// <summary>
        /// Registers the connection logon, then opens the form as a modal dialog for a new record;
        /// on OK the new product key comes back through sProd_Pkey and the result is true.
        /// </summary>
        public static bool Novo(string sSQL_Banco_Dados,
            string sSQL_Servidor,
            string sSQL_Usuario,
            string sSQL_Senha,
            string sCuse_Pkey,
            string sMoty_Pkey,
            string sSopo_Pkey,
            string sChamador,
            string sDocumento,
            string sItem_Atual,
            out string sProd_Pkey)
        {
            // If logon registration fails the form is never created, and the out parameter is set
            // to empty before returning false, as every path out of this method must assign it.
            if (!Util.Logon.Registrar_Logon_Conector(
                    sSQL_Banco_Dados,
                    sSQL_Servidor,
                    sSQL_Usuario,
                    sSQL_Senha,
                    sCuse_Pkey
                ))
            {
                sProd_Pkey = string.Empty;
                return false;
            }

            // Abrir_Lista_Fornecedor is false here, while Editar leaves it at the form's own
            // default.
            frmProduto_Encomenda objForm = new()
            {
                Moty_Pkey = sMoty_Pkey,
                Sopo_Pkey = sSopo_Pkey,
                Chamador = sChamador,
                Item_Atual = sItem_Atual,
                Documento = sDocumento,
                Abrir_Lista_Fornecedor = false
            };

            if (objForm.ShowDialog() == DialogResult.OK)
            {
                sProd_Pkey = objForm.Produto.Pkey;
                return true;
            }

            sProd_Pkey = string.Empty;
            return false;
        }

        /// <summary>
        /// Same logon step as Novo, but the form loads the existing product from sProd_Pkey before
        /// it is shown, and only true or false is returned.
        /// </summary>
        public static bool Editar(string sSQL_Banco_Dados,
            string sSQL_Servidor,
            string sSQL_Usuario,
            string sSQL_Senha,
            string sCuse_Pkey,
            string sMoty_Pkey,
            string sSopo_Pkey,
            string sChamador,
            string sDocumento,
            string sProd_Pkey)
        {
            if (!Util.Logon.Registrar_Logon_Conector(
                    sSQL_Banco_Dados,
                    sSQL_Servidor,
                    sSQL_Usuario,
                    sSQL_Senha,
                    sCuse_Pkey
                ))
            {
                sProd_Pkey = string.Empty;
                return false;
            }

            frmProduto_Encomenda objForm = new()
            {
                Moty_Pkey = sMoty_Pkey,
                Sopo_Pkey = sSopo_Pkey,
                Chamador = sChamador,
                Documento = sDocumento
            };

            // Carregar runs before ShowDialog, so the existing record is loaded before the user
            // sees the form.
            objForm.Carregar(sProd_Pkey);

            if (objForm.ShowDialog() == DialogResult.OK)
            {
                return true;
            }

            return false;
        }
    }

    #region sp_FENVETOR_Produto_Encomenda_Carregar_Dimensoes

    /// <summary>
    /// Holds the three measurements of one row from the dimensions procedure, attached to its combo
    /// item by Carregar_Dimensoes.
    /// </summary>
    public class clsDimensoes
    {
        public decimal Largura { get; set; }
        public decimal Profundidade { get; set; }
        public decimal Altura { get; set; }
    }

    #endregion
}
