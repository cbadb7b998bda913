/*
 * A grid of the import declarations (DIs) of one invoice item, with buttons to add, edit or remove
 * them. Call Carregar or Carregar_Memoria first: the one called sets myMemoria, myConsulta and the
 * button states, and every later method branches on those. Adding and editing open a dialog that
 * hosts a uscNota_Fiscal_Propria_Item_DI detail control. Its Conferir gates confirmation and its
 * Dados supplies the result. In memory mode the result goes into the caller's list and
 * Alterou_Memoria is set; otherwise Conferir_Diretiva must pass before Salvar_DI or Remover_DI
 * runs. Each accepted change ends with Atualizar_Grid rebuilding the rows.
 */
namespace BriveVan.Faturamento.Manutencao_Notas.Nota_Fiscal_Propria
{
    /// <summary>
    /// Lists the DIs of one invoice item in one of two modes. When myMemoria is set, it edits that
    /// list in memory. Otherwise it reads and writes the database by item key.
    /// </summary>
    public class uscNota_Fiscal_Propria_Item_DI_Lista : DevExpress.XtraEditors.XtraUserControl
    {
        //
        // Fields
        //
        private BriveVan.Negocios.DFe.Nota_Fiscal_Propria.Nota_Fiscal_Propria myNota_Fiscal;
        /// <summary>
        /// Only a passed check is cached. After a refusal, the next save or removal asks again.
        /// </summary>
        private bool myDiretiva_Conferida;
        /// <summary>
        /// This holds the caller's own list object, so Add, RemoveAt and index assignment change
        /// that list directly. When it is non-null it picks memory mode everywhere.
        /// </summary>
        private System.Collections.Generic.List<BriveVan.Negocios.DFe.Nota_Fiscal_Propria.Nota_Fiscal_Propria_Item_Comercio_Exterior.DI> myMemoria;
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Adicionar;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Alterar;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Remover;
        /// <summary>
        /// Each Atualizar_Grid call replaces its DataSource, either with a table built from
        /// myMemoria or with the first table the stored procedure returns.
        /// </summary>
        private DevExpress.XtraGrid.GridControl gridControl_DI;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_DI;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Numero;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Data_Registro;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_UF;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Local;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Data_Desembaraco;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Exportador;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Adicoes;
        /// <summary>
        /// Bound to GridCol_Pkey, which Alterar and Remover read from the focused data row to reach
        /// database DIs; in memory mode every row holds Guid.Empty here.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Pkey;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Adicionar;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Alterar;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Remover;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem_Botoes;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_DI;

        //
        // Properties
        //
        public bool Alterou_Memoria
        {
            // Set to true after a confirmed add, edit or removal in memory mode, so the caller can
            // tell whether the list it passed has changed.
            get;
            private set;
        }

        private string myItem_Pkey = string.Empty;

        /// <summary>
        /// This starts out read-only, so Abrir_DI saves nothing until Carregar has decided
        /// otherwise.
        /// </summary>
        private bool myConsulta = true;

        //
        // Constructors
        //
        public uscNota_Fiscal_Propria_Item_DI_Lista()
        {
            // Must run first, since it creates the grid and buttons that the lines below
            // configure.
            InitializeComponent();

            // The auto filter and group panel let users sort, filter and group rows, so later code
            // finds a DI by values stored in the row and never by its position.
            BriveVan.Componentes.Extensoes.ExtGridView.CALTARIX_Ajustar_UI(gridView_DI, new BriveVan.Componentes.Extensoes.ExtGridView.GridView_Atributos
            {
                Editavel = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.True
            });

            // The mode is checked on each click, not when the handler is attached, so the button
            // follows whichever Carregar method ran last.
            simpleButton_Adicionar.Click += (s, e) =>
            {
                // An index of -1 tells Abrir_DI_Memoria to create a new DI, and calling Abrir_DI
                // with no key does the same in database mode.
                if (myMemoria != null)
                    Abrir_DI_Memoria(-1);
                else
                    Abrir_DI();
            };
            // This button is never disabled, and double-click shares its handler, so rows can
            // still be opened in read-only mode, where Abrir_DI only displays them.
            simpleButton_Alterar.Click += (s, e) => Alterar();
            simpleButton_Remover.Click += (s, e) => Remover();
            gridView_DI.DoubleClick += (s, e) => Alterar();
        }

        //
        // Methods
        //
        public void Carregar(BriveVan.Negocios.DFe.Nota_Fiscal_Propria.Nota_Fiscal_Propria objNota_Fiscal, string sItem_Pkey)
        {
            // Kept for Salvar_DI and Remover_DI, which receive it with the item key.
            myNota_Fiscal = objNota_Fiscal;
            // A null key becomes an empty string, which is then passed as the Char parameter.
            myItem_Pkey = (sItem_Pkey ?? string.Empty).Trim();
            // With no invoice, the panel opens read-only.
            myConsulta = objNota_Fiscal == null || !objNota_Fiscal.Permite_Editar;
            simpleButton_Adicionar.Enabled = !myConsulta;
            simpleButton_Remover.Enabled = !myConsulta;
            // In read-only mode the edit button stays enabled and is relabelled, because it then
            // opens DIs for viewing.
            simpleButton_Alterar.Text = myConsulta ? "Consultar" : "Alterar";

            // Atualizar_Grid catches nothing, so an error from the stored procedure propagates out
            // of Carregar.
            Atualizar_Grid();
        }

        public void Carregar_Memoria(
            System.Collections.Generic.List<BriveVan.Negocios.DFe.Nota_Fiscal_Propria.Nota_Fiscal_Propria_Item_Comercio_Exterior.DI> lstDI
        )
        {
            myMemoria = lstDI;
            // The invoice is only used by the database path, which memory mode never reaches.
            myNota_Fiscal = null;
            // Memory mode is always editable, whatever the invoice allows.
            myConsulta = false;
            simpleButton_Adicionar.Enabled = true;
            simpleButton_Remover.Enabled = true;
            simpleButton_Alterar.Text = "Alterar";

            // Shows the passed list at once; an empty list gives an empty grid.
            Atualizar_Grid();
        }

        /// <summary>
        /// Rebuilds every row on each call: from myMemoria when it is set, otherwise from the
        /// stored procedure for myItem_Pkey.
        /// </summary>
        private void Atualizar_Grid()
        {
            if (myMemoria != null)
            {
                // The column names match the grid FieldNames, so Alterar and Remover read memory
                // rows and database rows the same way.
                var oDataTable = new System.Data.DataTable();

                oDataTable.Columns.Add("GridCol_Pkey", typeof(System.Guid));
                oDataTable.Columns.Add("GridCol_Numero", typeof(string));
                oDataTable.Columns.Add("GridCol_Data_Registro", typeof(System.DateTime));
                oDataTable.Columns.Add("GridCol_UF", typeof(string));
                oDataTable.Columns.Add("GridCol_Local", typeof(string));
                oDataTable.Columns.Add("GridCol_Data_Desembaraco", typeof(System.DateTime));
                oDataTable.Columns.Add("GridCol_Exportador", typeof(string));
                oDataTable.Columns.Add("GridCol_Adicoes", typeof(int));
                // posição na memória, para saber qual DI Alterar / Remover
                oDataTable.Columns.Add("GridCol_Indice", typeof(int));

                // The stored index stays with its row when the grid is sorted or filtered. It is
                // only valid until the list changes. For example, after RemoveAt(1) on three
                // items, the old index 2 becomes 1, so every change rebuilds the grid.
                for (int i = 0; i < myMemoria.Count; i++)
                {
                    // Each row reflects the current contents of the list at position i, and i is
                    // stored with it.
                    var item = myMemoria[i];

                    // Memory rows carry Guid.Empty as the key and are found by GridCol_Indice
                    // instead.
                    oDataTable.Rows.Add(
                        System.Guid.Empty,
                        item.Numero,
                        item.Data_Registro.HasValue ? (object)item.Data_Registro.Value : System.DBNull.Value,
                        item.UF_Desembaraco,
                        item.Local_Desembaraco,
                        item.Data_Desembaraco.HasValue ? (object)item.Data_Desembaraco.Value : System.DBNull.Value,
                        item.Exportador,
                        item.Adicoes.Count,
                        i
                    );
                }

                // The new table replaces the old one, so rows read after this come from the
                // rebuilt data.
                gridControl_DI.DataSource = oDataTable;

                // Returning here keeps memory mode from also querying the database.
                return;
            }

            // Built from the logon connection string on each refresh and closed in the finally
            // block below.
            var Con = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

            try
            {
                var oStored = new CALTARIX.Stored_Procedure("sp_uscNota_Fiscal_Propria_Item_DI_Atualizar_Grid");

                // An empty key is still sent; nothing here skips the query.
                oStored.Adicionar_Parametro("@fiot_pkey", System.Data.SqlDbType.Char, myItem_Pkey);

                // Requests a DataSet result, which fills the Retorno_DataSet read below.
                Con.Carregar_Stored_Procedure(oStored, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);

                // Only the first table is used. Its columns must use the GridCol_ names, and
                // GridCol_Pkey must hold a Guid for the casts in Alterar and Remover.
                gridControl_DI.DataSource = oStored.Retorno_DataSet.Tables[0];
            }
            finally
            {
                // Closes the connection on both success and error, but only if it was opened.
                if (Con.Estado_Conexao == System.Data.ConnectionState.Open)
                    Con.Fechar();
            }
        }

        /// <summary>
        /// The cache is one flag for the whole control, shared by Abrir_DI and Remover, so a pass
        /// for one method also skips the check for the other.
        /// </summary>
        private bool Conferir_Diretiva(string sMetodo)
        {
            if (myDiretiva_Conferida)
                return true;

            // The name passed is the full type name plus the method, for example
            // "...uscNota_Fiscal_Propria_Item_DI_Lista.Remover()".
            myDiretiva_Conferida = UtilNota_Fiscal_Propria.Conferir_Diretiva_Alteracao(GetType().FullName + "." + sMetodo + "()");

            // Returns the fresh result, so a false stops the caller without being cached.
            return myDiretiva_Conferida;
        }

        /// <summary>
        /// Opens the focused DI by its stored index in memory mode and by its key otherwise;
        /// Abrir_DI decides whether that opening is only for viewing.
        /// </summary>
        private void Alterar()
        {
            // This is null when no data row has focus, such as on an empty grid or a group row.
            var drLinha = gridView_DI.GetFocusedDataRow();

            if (drLinha == null)
                return;

            if (myMemoria != null)
            {
                // GridCol_Indice holds the list position recorded at build time, which matches the
                // list because every change rebuilds the grid.
                Abrir_DI_Memoria(System.Convert.ToInt32(drLinha["GridCol_Indice"]));
                return;
            }

            Abrir_DI((System.Guid)drLinha["GridCol_Pkey"]);
        }

        // A DI é gravada no Salvar da nota.
        private void Abrir_DI_Memoria(int iIndice)
        {
            // Declared outside the using block so the result outlives the disposed detail control.
            BriveVan.Negocios.DFe.Nota_Fiscal_Propria.Nota_Fiscal_Propria_Item_Comercio_Exterior.DI oDI;

            // A new detail control for each call, disposed when the block ends, including on the
            // early returns.
            using (var gDetalhe = new BriveVan.Faturamento.Manutencao_Notas.Nota_Fiscal_Propria.uscNota_Fiscal_Propria_Item_DI())
            {
                // Each way out of the try block below is matched by a Descansar call.
                Util.Trabalho.Iniciar(true);

                try
                {
                    // A null argument opens an empty detail for a new DI.
                    gDetalhe.Carregar_Memoria(iIndice >= 0 ? myMemoria[iIndice] : null);
                }
                catch (System.Exception eErro)
                {
                    // Descansar runs before the error is shown, on the error path as well as the
                    // normal one.
                    Util.Trabalho.Descansar();

                    // After the error is handled, the method returns without opening the dialog,
                    // leaving the list unchanged.
                    Util.Erros.Processar_Erro(eErro, null);

                    return;
                }

                Util.Trabalho.Descansar();

                // A new form for each call, so the validation handler below is attached only once
                // per dialog.
                var frmFormulario = new BriveVan.Componentes.CALTARIXFormularios.CALTARIXFormularios();

                // The handler captures gDetalhe, so validation reads the fields the user is
                // editing.
                frmFormulario.CALTARIX_Formulario_Generico_Validar +=
                    (s, e) =>
                    {
                        var sMensagem = gDetalhe.Conferir();

                        // An empty message means the data is valid. Any other text blocks
                        // confirmation and is shown to the user.
                        e.CALTARIX_Preenchido = sMensagem == string.Empty;
                        e.CALTARIX_Mensagem_Nao_Preenchimento = sMensagem;
                    };

                // Cancelling leaves the list untouched.
                if (!frmFormulario.CALTARIX_Exibir_Janela_UserControl("Declaração de Importação", "Declaração de importação do item (grupo DI da NF-e). Ela é gravada com a nota, no Salvar.", gDetalhe, new System.Drawing.Size(820, 480), new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10)))
                    return;

                // Dados is read before the using block disposes the detail control.
                oDI = gDetalhe.Dados;
            }

            // A DI in memory never keeps a key, even when it was edited from one that had a key.
            oDI.Pkey = null;

            // An index of -1 means a new DI, which is appended.
            if (iIndice >= 0)
                myMemoria[iIndice] = oDI;
            else
                myMemoria.Add(oDI);

            // This is set on any confirmed change and is never reset in this class.
            Alterou_Memoria = true;

            // Rebuilding renumbers GridCol_Indice and refreshes the Adicoes count after the
            // change.
            Atualizar_Grid();
        }

        /// <summary>
        /// Database mode. A null key comes from the add button, and any other key comes from a grid
        /// row; saving happens only after the dialog is confirmed and Conferir_Diretiva passes.
        /// </summary>
        private void Abrir_DI(System.Guid? gPkey = null)
        {
            BriveVan.Negocios.DFe.Nota_Fiscal_Propria.Nota_Fiscal_Propria_Item_Comercio_Exterior.DI oDI;

            using (var gDetalhe = new BriveVan.Faturamento.Manutencao_Notas.Nota_Fiscal_Propria.uscNota_Fiscal_Propria_Item_DI())
            {
                Util.Trabalho.Iniciar(true);

                try
                {
                    // The detail receives the read-only flag, so in read-only mode it opens for
                    // viewing only.
                    gDetalhe.Carregar(gPkey, myConsulta);
                }
                catch (System.Exception eErro)
                {
                    Util.Trabalho.Descansar();

                    Util.Erros.Processar_Erro(eErro, null);

                    return;
                }

                Util.Trabalho.Descansar();

                var frmFormulario = new BriveVan.Componentes.CALTARIXFormularios.CALTARIXFormularios();

                frmFormulario.CALTARIX_Formulario_Generico_Validar +=
                    (s, e) =>
                    {
                        var sMensagem = gDetalhe.Conferir();

                        e.CALTARIX_Preenchido = sMensagem == string.Empty;
                        e.CALTARIX_Mensagem_Nao_Preenchimento = sMensagem;
                    };

                // Only the hint text differs between read-only and editable modes; the dialog and
                // its validation are the same.
                var sDica = myConsulta ? "Somente consulta: a nota fiscal não pode ser alterada." : "Declaração de importação do item (grupo DI da NF-e). Ela é gravada ao confirmar, junto com as adições.";

                if (!frmFormulario.CALTARIX_Exibir_Janela_UserControl("Declaração de Importação", sDica, gDetalhe, new System.Drawing.Size(820, 480), new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10)))
                    return;

                // Read even in read-only mode and then dropped by the check below.
                oDI = gDetalhe.Dados;
            }

            // In read-only mode the dialog is only for viewing.
            if (myConsulta)
                return;

            // The check runs after the dialog, so a refusal discards what was typed.
            if (!Conferir_Diretiva("Abrir_DI"))
                return;

            Util.Trabalho.Iniciar(true);

            // Saves the edited DI for this invoice and item key; when Tratar_Retorno returns
            // false, the method stops before refreshing the grid.
            if (!UtilNota_Fiscal_Propria.Tratar_Retorno(BriveVan.Negocios.DFe.Nota_Fiscal_Propria.Nota_Fiscal_Propria_Item_Comercio_Exterior.Salvar_DI(myNota_Fiscal, myItem_Pkey, oDI)))
                return;

            // Reloads from the database, so the grid shows the saved data and not the dialog copy.
            Atualizar_Grid();
        }

        /// <summary>
        /// Memory mode asks once and removes the DI from the list with no policy check. Database
        /// mode asks, then runs Conferir_Diretiva, then calls Remover_DI.
        /// </summary>
        private void Remover()
        {
            var drLinha = gridView_DI.GetFocusedDataRow();

            // Read-only is checked here too, since a disabled button is not the only guard.
            if (drLinha == null || myConsulta)
                return;

            if (myMemoria != null)
            {
                // Only an explicit No stops the removal; any other result goes on.
                if (Util.Mensagem.Exibir_Pergunta_Sim_Nao("Confirma a remoção da declaração de importação " + drLinha["GridCol_Numero"] + " e das adições dela?") == System.Windows.Forms.DialogResult.No)
                    return;

                // The index comes from the row, not the row handle, so a sorted or filtered grid
                // still removes the right item.
                myMemoria.RemoveAt(System.Convert.ToInt32(drLinha["GridCol_Indice"]));
                // Set only after the item has left the list.
                Alterou_Memoria = true;

                // Rebuilding is required here, because every index after the removed one has moved
                // down by one.
                Atualizar_Grid();
                return;
            }

            // Same question as in memory mode, with the DI number read from the focused row.
            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao("Confirma a remoção da declaração de importação " + drLinha["GridCol_Numero"] + " e das adições dela?") == System.Windows.Forms.DialogResult.No)
                return;

            // The confirmation comes before the policy check.
            if (!Conferir_Diretiva("Remover"))
                return;

            Util.Trabalho.Iniciar(true);

            // The key is read from the focused row, not its position, so a sorted or filtered grid
            // still removes the right DI.
            if (!UtilNota_Fiscal_Propria.Tratar_Retorno(BriveVan.Negocios.DFe.Nota_Fiscal_Propria.Nota_Fiscal_Propria_Item_Comercio_Exterior.Remover_DI(myNota_Fiscal, myItem_Pkey, (System.Guid)drLinha["GridCol_Pkey"])))
                return;

            // Refreshes only after Tratar_Retorno reports success.
            Atualizar_Grid();
        }

        /// <summary>
        /// Releases components only when disposing is true, then always calls the base Dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            {
                if (disposing)
                {
                    if (components != null)
                    {
                        components.Dispose();
                    }
                }
                base.Dispose(disposing);
                return;
            }
        }

        /// <summary>
        /// Places the three buttons in one row, with an empty space filling the rest of it, above
        /// the grid. Each grid column is bound by FieldName to a GridCol_ name that both
        /// Atualizar_Grid paths must supply, and the button images load from the resource file.
        /// gridColumn_Pkey is the only column added without Visible or VisibleIndex.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BriveVan.Faturamento.Manutencao_Notas.Nota_Fiscal_Propria.uscNota_Fiscal_Propria_Item_DI_Lista));
            layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            simpleButton_Adicionar = new DevExpress.XtraEditors.SimpleButton();
            simpleButton_Alterar = new DevExpress.XtraEditors.SimpleButton();
            simpleButton_Remover = new DevExpress.XtraEditors.SimpleButton();
            gridControl_DI = new DevExpress.XtraGrid.GridControl();
            gridView_DI = new DevExpress.XtraGrid.Views.Grid.GridView();
            gridColumn_Numero = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Data_Registro = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_UF = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Local = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Data_Desembaraco = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Exportador = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Adicoes = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Pkey = new DevExpress.XtraGrid.Columns.GridColumn();
            Root = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem_Adicionar = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem_Alterar = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem_Remover = new DevExpress.XtraLayout.LayoutControlItem();
            emptySpaceItem_Botoes = new DevExpress.XtraLayout.EmptySpaceItem();
            layoutControlItem_DI = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)layoutControl1).BeginInit();
            layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)gridControl_DI).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gridView_DI).BeginInit();
            ((System.ComponentModel.ISupportInitialize)Root).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Adicionar).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Alterar).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Remover).BeginInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem_Botoes).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_DI).BeginInit();
            SuspendLayout();
            //
            // layoutControl1
            //
            layoutControl1.Controls.Add(simpleButton_Adicionar);
            layoutControl1.Controls.Add(simpleButton_Alterar);
            layoutControl1.Controls.Add(simpleButton_Remover);
            layoutControl1.Controls.Add(gridControl_DI);
            layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            layoutControl1.Location = new System.Drawing.Point(0, 0);
            layoutControl1.Name = "layoutControl1";
            layoutControl1.Root = Root;
            layoutControl1.Size = new System.Drawing.Size(760, 340);
            layoutControl1.TabIndex = 0;
            layoutControl1.Text = "layoutControl1";
            //
            // simpleButton_Adicionar
            //
            simpleButton_Adicionar.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            simpleButton_Adicionar.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)resources.GetObject("simpleButton_Adicionar.ImageOptions.SvgImage"));
            simpleButton_Adicionar.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            simpleButton_Adicionar.Location = new System.Drawing.Point(2, 2);
            simpleButton_Adicionar.Name = "simpleButton_Adicionar";
            simpleButton_Adicionar.Size = new System.Drawing.Size(116, 22);
            simpleButton_Adicionar.StyleController = layoutControl1;
            simpleButton_Adicionar.TabIndex = 4;
            simpleButton_Adicionar.Text = "Adicionar";
            //
            // simpleButton_Alterar
            //
            simpleButton_Alterar.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            simpleButton_Alterar.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)resources.GetObject("simpleButton_Alterar.ImageOptions.SvgImage"));
            simpleButton_Alterar.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            simpleButton_Alterar.Location = new System.Drawing.Point(122, 2);
            simpleButton_Alterar.Name = "simpleButton_Alterar";
            simpleButton_Alterar.Size = new System.Drawing.Size(116, 22);
            simpleButton_Alterar.StyleController = layoutControl1;
            simpleButton_Alterar.TabIndex = 5;
            simpleButton_Alterar.Text = "Alterar";
            //
            // simpleButton_Remover
            //
            simpleButton_Remover.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            simpleButton_Remover.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)resources.GetObject("simpleButton_Remover.ImageOptions.SvgImage"));
            simpleButton_Remover.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            simpleButton_Remover.Location = new System.Drawing.Point(242, 2);
            simpleButton_Remover.Name = "simpleButton_Remover";
            simpleButton_Remover.Size = new System.Drawing.Size(116, 22);
            simpleButton_Remover.StyleController = layoutControl1;
            simpleButton_Remover.TabIndex = 6;
            simpleButton_Remover.Text = "Remover";
            //
            // gridControl_DI
            //
            gridControl_DI.Location = new System.Drawing.Point(2, 28);
            gridControl_DI.MainView = gridView_DI;
            gridControl_DI.Name = "gridControl_DI";
            gridControl_DI.Size = new System.Drawing.Size(756, 310);
            gridControl_DI.TabIndex = 7;
            gridControl_DI.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gridView_DI });
            //
            // gridView_DI
            //
            gridView_DI.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
                gridColumn_Numero,
                gridColumn_Data_Registro,
                gridColumn_UF,
                gridColumn_Local,
                gridColumn_Data_Desembaraco,
                gridColumn_Exportador,
                gridColumn_Adicoes,
                gridColumn_Pkey});
            gridView_DI.GridControl = gridControl_DI;
            gridView_DI.Name = "gridView_DI";
            //
            // gridColumn_Numero
            //
            gridColumn_Numero.Caption = "Nº DI/DSI/DA";
            gridColumn_Numero.FieldName = "GridCol_Numero";
            gridColumn_Numero.Name = "gridColumn_Numero";
            gridColumn_Numero.Visible = true;
            gridColumn_Numero.VisibleIndex = 0;
            gridColumn_Numero.Width = 110;
            //
            // gridColumn_Data_Registro
            //
            gridColumn_Data_Registro.AppearanceCell.Options.UseTextOptions = true;
            gridColumn_Data_Registro.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn_Data_Registro.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn_Data_Registro.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn_Data_Registro.Caption = "Registro";
            gridColumn_Data_Registro.DisplayFormat.FormatString = "dd/MM/yyyy";
            gridColumn_Data_Registro.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            gridColumn_Data_Registro.FieldName = "GridCol_Data_Registro";
            gridColumn_Data_Registro.Name = "gridColumn_Data_Registro";
            gridColumn_Data_Registro.Visible = true;
            gridColumn_Data_Registro.VisibleIndex = 1;
            gridColumn_Data_Registro.Width = 80;
            //
            // gridColumn_UF
            //
            gridColumn_UF.AppearanceCell.Options.UseTextOptions = true;
            gridColumn_UF.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn_UF.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn_UF.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn_UF.Caption = "UF";
            gridColumn_UF.FieldName = "GridCol_UF";
            gridColumn_UF.Name = "gridColumn_UF";
            gridColumn_UF.Visible = true;
            gridColumn_UF.VisibleIndex = 2;
            gridColumn_UF.Width = 40;
            //
            // gridColumn_Local
            //
            gridColumn_Local.Caption = "Local do Desembaraço";
            gridColumn_Local.FieldName = "GridCol_Local";
            gridColumn_Local.Name = "gridColumn_Local";
            gridColumn_Local.Visible = true;
            gridColumn_Local.VisibleIndex = 3;
            gridColumn_Local.Width = 180;
            //
            // gridColumn_Data_Desembaraco
            //
            gridColumn_Data_Desembaraco.AppearanceCell.Options.UseTextOptions = true;
            gridColumn_Data_Desembaraco.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn_Data_Desembaraco.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn_Data_Desembaraco.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn_Data_Desembaraco.Caption = "Desembaraço";
            gridColumn_Data_Desembaraco.DisplayFormat.FormatString = "dd/MM/yyyy";
            gridColumn_Data_Desembaraco.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            gridColumn_Data_Desembaraco.FieldName = "GridCol_Data_Desembaraco";
            gridColumn_Data_Desembaraco.Name = "gridColumn_Data_Desembaraco";
            gridColumn_Data_Desembaraco.Visible = true;
            gridColumn_Data_Desembaraco.VisibleIndex = 4;
            gridColumn_Data_Desembaraco.Width = 80;
            //
            // gridColumn_Exportador
            //
            gridColumn_Exportador.Caption = "Exportador";
            gridColumn_Exportador.FieldName = "GridCol_Exportador";
            gridColumn_Exportador.Name = "gridColumn_Exportador";
            gridColumn_Exportador.Visible = true;
            gridColumn_Exportador.VisibleIndex = 5;
            gridColumn_Exportador.Width = 160;
            //
            // gridColumn_Adicoes
            //
            gridColumn_Adicoes.AppearanceCell.Options.UseTextOptions = true;
            gridColumn_Adicoes.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn_Adicoes.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn_Adicoes.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn_Adicoes.Caption = "Adições";
            gridColumn_Adicoes.FieldName = "GridCol_Adicoes";
            gridColumn_Adicoes.Name = "gridColumn_Adicoes";
            gridColumn_Adicoes.Visible = true;
            gridColumn_Adicoes.VisibleIndex = 6;
            gridColumn_Adicoes.Width = 60;
            //
            // gridColumn_Pkey
            //
            gridColumn_Pkey.Caption = "DI (chave)";
            gridColumn_Pkey.FieldName = "GridCol_Pkey";
            gridColumn_Pkey.Name = "gridColumn_Pkey";
            gridColumn_Pkey.Width = 90;
            //
            // Root
            //
            Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.False;
            Root.GroupBordersVisible = false;
            Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
                layoutControlItem_Adicionar,
                layoutControlItem_Alterar,
                layoutControlItem_Remover,
                emptySpaceItem_Botoes,
                layoutControlItem_DI});
            Root.Name = "Root";
            Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            Root.Size = new System.Drawing.Size(760, 340);
            Root.TextVisible = false;
            //
            // layoutControlItem_Adicionar
            //
            layoutControlItem_Adicionar.Control = simpleButton_Adicionar;
            layoutControlItem_Adicionar.Location = new System.Drawing.Point(0, 0);
            layoutControlItem_Adicionar.Name = "layoutControlItem_Adicionar";
            layoutControlItem_Adicionar.Size = new System.Drawing.Size(120, 26);
            layoutControlItem_Adicionar.TextVisible = false;
            //
            // layoutControlItem_Alterar
            //
            layoutControlItem_Alterar.Control = simpleButton_Alterar;
            layoutControlItem_Alterar.Location = new System.Drawing.Point(120, 0);
            layoutControlItem_Alterar.Name = "layoutControlItem_Alterar";
            layoutControlItem_Alterar.Size = new System.Drawing.Size(120, 26);
            layoutControlItem_Alterar.TextVisible = false;
            //
            // layoutControlItem_Remover
            //
            layoutControlItem_Remover.Control = simpleButton_Remover;
            layoutControlItem_Remover.Location = new System.Drawing.Point(240, 0);
            layoutControlItem_Remover.Name = "layoutControlItem_Remover";
            layoutControlItem_Remover.Size = new System.Drawing.Size(120, 26);
            layoutControlItem_Remover.TextVisible = false;
            //
            // emptySpaceItem_Botoes
            //
            emptySpaceItem_Botoes.Location = new System.Drawing.Point(360, 0);
            emptySpaceItem_Botoes.Name = "emptySpaceItem_Botoes";
            emptySpaceItem_Botoes.Size = new System.Drawing.Size(400, 26);
            //
            // layoutControlItem_DI
            //
            layoutControlItem_DI.Control = gridControl_DI;
            layoutControlItem_DI.Location = new System.Drawing.Point(0, 26);
            layoutControlItem_DI.Name = "layoutControlItem_DI";
            layoutControlItem_DI.Size = new System.Drawing.Size(760, 314);
            layoutControlItem_DI.TextVisible = false;
            //
            // uscNota_Fiscal_Propria_Item_DI_Lista
            //
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(layoutControl1);
            Name = "uscNota_Fiscal_Propria_Item_DI_Lista";
            Size = new System.Drawing.Size(760, 340);
            ((System.ComponentModel.ISupportInitialize)layoutControl1).EndInit();
            layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)gridControl_DI).EndInit();
            ((System.ComponentModel.ISupportInitialize)gridView_DI).EndInit();
            ((System.ComponentModel.ISupportInitialize)Root).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Adicionar).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Alterar).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Remover).EndInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem_Botoes).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_DI).EndInit();
            ResumeLayout(false);
        }
    }
}
