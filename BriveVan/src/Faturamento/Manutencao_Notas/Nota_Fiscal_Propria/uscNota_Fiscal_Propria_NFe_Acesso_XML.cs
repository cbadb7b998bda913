/*
 * Shows and edits the list of CPF or CNPJ numbers allowed to download an NF-e's XML, in one of two
 * modes. Carregar fills the grid from a stored procedure for a saved invoice, and then Add and
 * Remove check permission, call the business layer and reload the grid. Carregar_Memoria builds a
 * DataTable from a list the caller owns, and then Add and Remove edit that list and table
 * directly. The fields myNota_Fiscal and myMemoria select the mode, and each loader clears the
 * other one's field. Both buttons stay disabled until Bloquear(false) is called.
 */
using CALTARIX.Funcoes;
using BriveVan.Componentes.CALTARIXFormularios;
using BriveVan.Componentes.Extensoes;
using BriveVan.Negocios.DFe.Nota_Fiscal_Propria;
using static BriveVan.Negocios.Faturamento.Nota_Fiscal_Propria_Inclusao;
using DevExpress.XtraGrid.Views.Grid;
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace BriveVan.Faturamento.Manutencao_Notas.Nota_Fiscal_Propria
{
    public class uscNota_Fiscal_Propria_NFe_Acesso_XML : DevExpress.XtraEditors.XtraUserControl
    {
        #region "Variáveis/Objetos"
        private BriveVan.Negocios.DFe.Nota_Fiscal_Propria.Nota_Fiscal_Propria myNota_Fiscal;

        /// <summary>
        /// This is non-null only from Carregar_Memoria until the next Carregar. Adicionar_Memoria
        /// and Remover_Memoria use it without a null check and rely on the mode test in Adicionar
        /// and Remover.
        /// </summary>
        private System.Collections.Generic.List<Acesso_XML> myMemoria;

        /// <summary>
        /// This is the grid's data source in memory mode. GridCol_ID here is a 1-based position
        /// counter and not a database key.
        /// </summary>
        private DataTable myGrid_Memoria;

        /// <summary>
        /// This is the designer's component container, which Dispose releases.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraGrid.GridControl gridControl_Acesso_XML;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Acesso_XML;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_ID;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_CNPJ_CPF;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Nome;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Adicionar;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Remover;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Acesso_XML;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem_Botoes_Acima;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Adicionar;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Remover;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem_Botoes;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem_Direita;

        #endregion

        #region "Construtores"

        public uscNota_Fiscal_Propria_NFe_Acesso_XML() : base()
        {
            this.InitializeComponent();
            // This must run after InitializeComponent, because it uses the grid view and buttons
            // created there.
            Inicializar_Componentes();
        }

        #endregion

        #region "Métodos e Funções"

        private void Inicializar_Componentes()
        {
            // The attributes request a read-only grid with striped rows and no auto-filter row,
            // record indicator or group panel.
            gridView_Acesso_XML.CALTARIX_Ajustar_UI(new ExtGridView.GridView_Atributos()
            {
                Editavel = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.False
            });

            // Each handler is attached once. The same buttons serve both modes, because Adicionar
            // and Remover pick the path on every click.
            simpleButton_Adicionar.Click += delegate (object s, EventArgs e) { Adicionar(); };
            simpleButton_Remover.Click += delegate (object s, EventArgs e) { Remover(); };
        }

        /// <summary>
        /// Both buttons start disabled, so they stay inactive until Bloquear(false) is called.
        /// </summary>
        public void Bloquear(bool bBloquear)
        {
            // The flag is applied inversely to both buttons alike, whatever the current mode is.
            simpleButton_Adicionar.Enabled = !bBloquear;
            simpleButton_Remover.Enabled = !bBloquear;
        }

        private void Adicionar()
        {
            // A non-null list means pre-issue mode. The entry then goes only into memory, with no
            // permission check and no database call.
            if (myMemoria != null)
            {
                Adicionar_Memoria(); return;
            }

            if (myNota_Fiscal == null)
                return;

            // The permission check runs only after the mode and invoice checks, and before the
            // user is asked for a document.
            if (!UtilNota_Fiscal_Propria.Conferir_Diretiva_Alteracao(GetType().FullName + ".Adicionar()"))
                return;

            // The dialog fills this through ref. Unlike memory mode, the text is passed to
            // Acesso_XML_Adicionar as typed, with no digit stripping, and with an empty name.
            string sDocumento = string.Empty;
            var frm = new BriveVan.Componentes.CALTARIXFormularios.CALTARIXFormularios();

            if (!frm.CALTARIX_Exibir_Janela_TextEdit(
                "Autorização de Acesso ao XML",
                "Informe o CPF ou CNPJ autorizado a baixar o XML da NF-e:",
                true,
                ref sDocumento,
                false))
                return;

            // This starts only after every dialog has closed, just before the business call and
            // the reload.
            Util.Trabalho.Iniciar(true);

            // The grid is reloaded only when the returned result is accepted. Otherwise it keeps
            // showing the previous rows.
            if (UtilNota_Fiscal_Propria.Tratar_Retorno(
                Nota_Fiscal_Propria_Referencias.Acesso_XML_Adicionar(myNota_Fiscal, sDocumento, string.Empty)))
                Recarregar();
        }

        private void Remover()
        {
            if (myMemoria != null)
            {
                Remover_Memoria(); return;
            }

            if (myNota_Fiscal == null)
                return;

            // The selection is checked before permissions and confirmation, so the user is not
            // asked anything when no row is selected.
            var objRow = gridView_Acesso_XML.GetFocusedDataRow();

            if (objRow == null)
            {
                Util.Mensagem.Exibir_Aviso("Selecione no grid o CPF ou CNPJ a remover.");
                return;
            }

            if (!UtilNota_Fiscal_Propria.Conferir_Diretiva_Alteracao(GetType().FullName + ".Remover()"))
                return;

            // The question shows the focused row's GridCol_CNPJ_CPF cell. Answering No leaves the
            // grid and the database unchanged.
            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao(
                string.Format("Remover a autorização de acesso ao XML de {0}?",
                              objRow["GridCol_CNPJ_CPF"])) == DialogResult.No)
                return;

            Util.Trabalho.Iniciar(true);

            // The key sent is the focused row's GridCol_ID, which in this mode comes from the
            // stored procedure result.
            if (UtilNota_Fiscal_Propria.Tratar_Retorno(
                Nota_Fiscal_Propria_Referencias.Acesso_XML_Remover(myNota_Fiscal, Convert.ToInt32(objRow["GridCol_ID"]))))
                Recarregar();
        }

        /// <summary>
        /// Adicionar and Remover share this after a successful change, and it reloads using the
        /// current myNota_Fiscal.
        /// </summary>
        private void Recarregar()
        {
            try
            {
                Atualizar_Grid();
            }
            catch (Exception ex)
            {
                // A failed reload is reported here instead of reaching the button click handler.
                Util.Trabalho.Descansar();
                Util.Erros.Processar_Erro(ex, null);
            }
        }
        /// <summary>
        /// Carrega o grid a partir de uma memória local (pré-emissão). Não consulta o banco;
        /// adições/remoções atualizam o que está na própria grid e na lista recebida.
        /// </summary>
        public void Carregar_Memoria(System.Collections.Generic.List<Acesso_XML> lista)
        {
            myNota_Fiscal = null;
            // The caller's list is kept by reference, so adding and removing here changes that
            // same list. Clearing myNota_Fiscal above keeps only one mode active at a time.
            myMemoria = lista;

            // A new table is built on every call, so rows from an earlier list or from the
            // database are replaced. For a list holding A and B, the rows are (1, A, name) and (2,
            // B, name).
            myGrid_Memoria = new DataTable();
            myGrid_Memoria.Columns.Add("GridCol_ID", typeof(int));
            myGrid_Memoria.Columns.Add("GridCol_CNPJ_CPF", typeof(string));
            myGrid_Memoria.Columns.Add("GridCol_Nome", typeof(string));

            foreach (Acesso_XML acesso in lista)
                myGrid_Memoria.Rows.Add(myGrid_Memoria.Rows.Count + 1, acesso.Documento, acesso.Nome);

            gridControl_Acesso_XML.DataSource = myGrid_Memoria;
        }

        /// <summary>Adiciona um acesso direto na memória e na grid (pré-emissão).</summary>
        private void Adicionar_Memoria()
        {
            string sDocumento = string.Empty;
            var frm = new BriveVan.Componentes.CALTARIXFormularios.CALTARIXFormularios();

            if (!frm.CALTARIX_Exibir_Janela_TextEdit(
                "Autorização de Acesso ao XML",
                "Informe o CPF ou CNPJ autorizado a baixar o XML da NF-e:",
                true,
                ref sDocumento,
                false))
                return;

            // The ?? lets a null ref value still be passed to Pegar_Numeros. For example,
            // "123.456.789-09" becomes "12345678909".
            string sDigitos = CALTARIX.Funcoes.Texto.Pegar_Numeros(sDocumento ?? string.Empty);

            // Duplicates are compared on digits only, so "123.456.789-09" matches a stored
            // "12345678909".
            if (myMemoria.Any(a => CALTARIX.Funcoes.Texto.Pegar_Numeros(a.Documento ?? string.Empty) == sDigitos))
            {
                Util.Mensagem.Exibir_Aviso("Este CPF ou CNPJ já está autorizado.");
                return;
            }

            // Only the digits are stored, so a typed "12.345.678/0001-90" is kept as
            // "12345678000190".
            myMemoria.Add(new Acesso_XML { Documento = sDigitos, Nome = string.Empty });
            // IDs are positions at insert time and are never renumbered. With rows 1, 2 and 3,
            // removing 2 leaves 1 and 3, and the next add is also numbered 3. Remover_Memoria
            // matches by document, so it never uses this ID.
            myGrid_Memoria.Rows.Add(myGrid_Memoria.Rows.Count + 1, sDigitos, string.Empty);
        }

        /// <summary>Remove o acesso selecionado da memória e da grid (pré-emissão).</summary>
        private void Remover_Memoria()
        {
            var objRow = gridView_Acesso_XML.GetFocusedDataRow();

            if (objRow == null)
            {
                Util.Mensagem.Exibir_Aviso("Selecione no grid o CPF ou CNPJ a remover.");
                return;
            }

            // This cell holds Documento exactly as it was loaded or added, so the exact comparison
            // below finds the entry in the list. Every entry with that text is removed.
            var sDocumento = objRow["GridCol_CNPJ_CPF"].ToString();

            myMemoria.RemoveAll(a => a.Documento == sDocumento);
            // The grid row is removed separately, because myGrid_Memoria was filled from the list
            // once and is not bound to it.
            myGrid_Memoria.Rows.Remove(objRow);
        }

        /// <summary>Carrega o grid de acessos ao XML de uma NF-e.</summary>
        public void Carregar(BriveVan.Negocios.DFe.Nota_Fiscal_Propria.Nota_Fiscal_Propria objNota_Fiscal)
        {
            // Clearing the list switches the Add and Remove buttons back to database mode.
            myMemoria = null;
            // The invoice must be set before Atualizar_Grid, which reads its
            // Cabecalho.Nota_Fiscal.ID.
            myNota_Fiscal = objNota_Fiscal;
            // Exceptions from this load reach Carregar's caller, unlike a reload through
            // Recarregar, which handles them.
            Atualizar_Grid();
        }

        private void Atualizar_Grid()
        {
            CALTARIX.ConexaoSqlClient objCon;
            CALTARIX.Stored_Procedure objStored;

            // A new connection is created on every refresh from Util.Logon.String_Conexao and is
            // closed in the finally block.
            objCon = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

            try
            {
                objStored = new CALTARIX.Stored_Procedure("sp_uscNota_Fiscal_Propria_NFe_Acesso_XML_Atualizar_Grid");
                // This requires a loaded invoice. Carregar sets one before calling this method.
                objStored.Adicionar_Parametro("@fiou_id", SqlDbType.Int, myNota_Fiscal.Cabecalho.Nota_Fiscal.ID, false);
                // This asks for a DataSet result, whose first table becomes the grid source below.
                objCon.Carregar_Stored_Procedure(objStored, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);

                // The result columns must be named GridCol_ID, GridCol_CNPJ_CPF and GridCol_Nome
                // to match the grid columns' FieldName values.
                gridControl_Acesso_XML.DataSource = objStored.Retorno_DataSet.Tables[0];
            }
            finally
            {
                // Close is called only on an open connection, because the connection may never
                // have opened if an error happened earlier.
                if (objCon.Estado_Conexao == ConnectionState.Open)
                    objCon.Fechar();
            }
        }

        #endregion

        #region "Designer generated code"

        /// <summary>
        /// Standard disposal: components is disposed only when disposing is true and the container
        /// exists.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// gridColumn_ID is never set Visible, so the ID stays hidden, but Remover can still read
        /// it from the focused DataRow.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uscNota_Fiscal_Propria_NFe_Acesso_XML));
            layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            gridControl_Acesso_XML = new DevExpress.XtraGrid.GridControl();
            gridView_Acesso_XML = new DevExpress.XtraGrid.Views.Grid.GridView();
            gridColumn_ID = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_CNPJ_CPF = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Nome = new DevExpress.XtraGrid.Columns.GridColumn();
            simpleButton_Adicionar = new DevExpress.XtraEditors.SimpleButton();
            simpleButton_Remover = new DevExpress.XtraEditors.SimpleButton();
            Root = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem_Acesso_XML = new DevExpress.XtraLayout.LayoutControlItem();
            emptySpaceItem_Botoes_Acima = new DevExpress.XtraLayout.EmptySpaceItem();
            layoutControlItem_Adicionar = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem_Remover = new DevExpress.XtraLayout.LayoutControlItem();
            emptySpaceItem_Botoes = new DevExpress.XtraLayout.EmptySpaceItem();
            emptySpaceItem_Direita = new DevExpress.XtraLayout.EmptySpaceItem();
            ((System.ComponentModel.ISupportInitialize)layoutControl1).BeginInit();
            layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)gridControl_Acesso_XML).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gridView_Acesso_XML).BeginInit();
            ((System.ComponentModel.ISupportInitialize)Root).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Acesso_XML).BeginInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem_Botoes_Acima).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Adicionar).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Remover).BeginInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem_Botoes).BeginInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem_Direita).BeginInit();
            SuspendLayout();
            // 
            // layoutControl1
            // 
            layoutControl1.Controls.Add(gridControl_Acesso_XML);
            layoutControl1.Controls.Add(simpleButton_Adicionar);
            layoutControl1.Controls.Add(simpleButton_Remover);
            layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            layoutControl1.Location = new System.Drawing.Point(0, 0);
            layoutControl1.Name = "layoutControl1";
            layoutControl1.Root = Root;
            layoutControl1.Size = new System.Drawing.Size(994, 84);
            layoutControl1.TabIndex = 0;
            layoutControl1.Text = "layoutControl1";
            // 
            // gridControl_Acesso_XML
            // 
            gridControl_Acesso_XML.Location = new System.Drawing.Point(2, 18);
            gridControl_Acesso_XML.MainView = gridView_Acesso_XML;
            gridControl_Acesso_XML.Name = "gridControl_Acesso_XML";
            gridControl_Acesso_XML.Size = new System.Drawing.Size(496, 64);
            gridControl_Acesso_XML.TabIndex = 4;
            gridControl_Acesso_XML.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gridView_Acesso_XML });
            // 
            // gridView_Acesso_XML
            // 
            gridView_Acesso_XML.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { gridColumn_ID, gridColumn_CNPJ_CPF, gridColumn_Nome });
            gridView_Acesso_XML.GridControl = gridControl_Acesso_XML;
            gridView_Acesso_XML.Name = "gridView_Acesso_XML";
            // 
            // gridColumn_ID
            // 
            gridColumn_ID.Caption = "ID";
            gridColumn_ID.FieldName = "GridCol_ID";
            gridColumn_ID.Name = "gridColumn_ID";
            gridColumn_ID.Width = 60;
            // 
            // gridColumn_CNPJ_CPF
            // 
            gridColumn_CNPJ_CPF.AppearanceCell.Options.UseTextOptions = true;
            gridColumn_CNPJ_CPF.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn_CNPJ_CPF.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn_CNPJ_CPF.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn_CNPJ_CPF.Caption = "CNPJ / CPF";
            gridColumn_CNPJ_CPF.FieldName = "GridCol_CNPJ_CPF";
            gridColumn_CNPJ_CPF.Name = "gridColumn_CNPJ_CPF";
            gridColumn_CNPJ_CPF.Visible = true;
            gridColumn_CNPJ_CPF.VisibleIndex = 0;
            gridColumn_CNPJ_CPF.Width = 140;
            // 
            // gridColumn_Nome
            // 
            gridColumn_Nome.Caption = "Nome";
            gridColumn_Nome.FieldName = "GridCol_Nome";
            gridColumn_Nome.Name = "gridColumn_Nome";
            gridColumn_Nome.Visible = true;
            gridColumn_Nome.VisibleIndex = 1;
            gridColumn_Nome.Width = 300;
            // 
            // simpleButton_Adicionar
            // 
            simpleButton_Adicionar.Enabled = false;
            simpleButton_Adicionar.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            simpleButton_Adicionar.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("simpleButton_Adicionar.ImageOptions.SvgImage");
            simpleButton_Adicionar.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            simpleButton_Adicionar.Location = new System.Drawing.Point(502, 18);
            simpleButton_Adicionar.Name = "simpleButton_Adicionar";
            simpleButton_Adicionar.Size = new System.Drawing.Size(106, 22);
            simpleButton_Adicionar.StyleController = layoutControl1;
            simpleButton_Adicionar.TabIndex = 5;
            simpleButton_Adicionar.Text = "Adicionar";
            // 
            // simpleButton_Remover
            // 
            simpleButton_Remover.Enabled = false;
            simpleButton_Remover.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            simpleButton_Remover.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("simpleButton_Remover.ImageOptions.SvgImage");
            simpleButton_Remover.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            simpleButton_Remover.Location = new System.Drawing.Point(502, 44);
            simpleButton_Remover.Name = "simpleButton_Remover";
            simpleButton_Remover.Size = new System.Drawing.Size(106, 22);
            simpleButton_Remover.StyleController = layoutControl1;
            simpleButton_Remover.TabIndex = 6;
            simpleButton_Remover.Text = "Remover";
            // 
            // Root
            // 
            Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            Root.GroupBordersVisible = false;
            Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItem_Acesso_XML, emptySpaceItem_Botoes_Acima, layoutControlItem_Adicionar, layoutControlItem_Remover, emptySpaceItem_Botoes, emptySpaceItem_Direita });
            Root.Name = "Root";
            Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            Root.Size = new System.Drawing.Size(994, 84);
            Root.TextVisible = false;
            // 
            // layoutControlItem_Acesso_XML
            // 
            layoutControlItem_Acesso_XML.Control = gridControl_Acesso_XML;
            layoutControlItem_Acesso_XML.Location = new System.Drawing.Point(0, 0);
            layoutControlItem_Acesso_XML.Name = "layoutControlItem_Acesso_XML";
            layoutControlItem_Acesso_XML.Size = new System.Drawing.Size(500, 84);
            layoutControlItem_Acesso_XML.Text = "Pessoas autorizadas a acessar o XML da NF-e:";
            layoutControlItem_Acesso_XML.TextLocation = DevExpress.Utils.Locations.Top;
            layoutControlItem_Acesso_XML.TextSize = new System.Drawing.Size(223, 13);
            // 
            // emptySpaceItem_Botoes_Acima
            // 
            emptySpaceItem_Botoes_Acima.Location = new System.Drawing.Point(500, 0);
            emptySpaceItem_Botoes_Acima.Name = "emptySpaceItem_Botoes_Acima";
            emptySpaceItem_Botoes_Acima.Size = new System.Drawing.Size(110, 16);
            // 
            // layoutControlItem_Adicionar
            // 
            layoutControlItem_Adicionar.Control = simpleButton_Adicionar;
            layoutControlItem_Adicionar.Location = new System.Drawing.Point(500, 16);
            layoutControlItem_Adicionar.MaxSize = new System.Drawing.Size(110, 26);
            layoutControlItem_Adicionar.MinSize = new System.Drawing.Size(110, 26);
            layoutControlItem_Adicionar.Name = "layoutControlItem_Adicionar";
            layoutControlItem_Adicionar.Size = new System.Drawing.Size(110, 26);
            layoutControlItem_Adicionar.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem_Adicionar.TextVisible = false;
            // 
            // layoutControlItem_Remover
            // 
            layoutControlItem_Remover.Control = simpleButton_Remover;
            layoutControlItem_Remover.Location = new System.Drawing.Point(500, 42);
            layoutControlItem_Remover.MaxSize = new System.Drawing.Size(110, 26);
            layoutControlItem_Remover.MinSize = new System.Drawing.Size(110, 26);
            layoutControlItem_Remover.Name = "layoutControlItem_Remover";
            layoutControlItem_Remover.Size = new System.Drawing.Size(110, 26);
            layoutControlItem_Remover.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem_Remover.TextVisible = false;
            // 
            // emptySpaceItem_Botoes
            // 
            emptySpaceItem_Botoes.Location = new System.Drawing.Point(500, 68);
            emptySpaceItem_Botoes.Name = "emptySpaceItem_Botoes";
            emptySpaceItem_Botoes.Size = new System.Drawing.Size(110, 16);
            // 
            // emptySpaceItem_Direita
            // 
            emptySpaceItem_Direita.Location = new System.Drawing.Point(610, 0);
            emptySpaceItem_Direita.Name = "emptySpaceItem_Direita";
            emptySpaceItem_Direita.Size = new System.Drawing.Size(384, 84);
            // 
            // uscNota_Fiscal_Propria_NFe_Acesso_XML
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(layoutControl1);
            Name = "uscNota_Fiscal_Propria_NFe_Acesso_XML";
            Size = new System.Drawing.Size(994, 84);
            ((System.ComponentModel.ISupportInitialize)layoutControl1).EndInit();
            layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)gridControl_Acesso_XML).EndInit();
            ((System.ComponentModel.ISupportInitialize)gridView_Acesso_XML).EndInit();
            ((System.ComponentModel.ISupportInitialize)Root).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Acesso_XML).EndInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem_Botoes_Acima).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Adicionar).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Remover).EndInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem_Botoes).EndInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem_Direita).EndInit();
            ResumeLayout(false);
        }

        #endregion
    }
}
