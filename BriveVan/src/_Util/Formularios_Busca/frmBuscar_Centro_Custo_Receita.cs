/*
 * Shows cost and revenue centers in a tree and hands the chosen one back to the caller through
 * Centro_Custo_Receita, closing with DialogResult.OK. Load hooks up the handlers, and Shown fills
 * the tree with Atualizar_Grid, which uses a second stored procedure when the first one returns no
 * rows. Every selectable node keeps its ID in Tag, and Selecionar reloads that record on a fresh
 * connection before closing. The close button clears the result and returns Cancel.
 */
using System;
using CALTARIX;
using System.Windows.Forms;
using BriveVan.Objetos;
using DevExpress.XtraTreeList.Nodes;
using CALTARIX.Winforms;
using DevExpress.XtraTreeList;
using System.Data;

namespace BriveVan._Util.Formularios_Busca
{
    /// <summary>
    /// Dialog for selecting a cost or revenue center.
    /// </summary>
    public class frmBuscar_Centro_Custo_Receita : DevExpress.XtraEditors.XtraForm
    {
        #region " Propriedades "

        /// <summary>
        /// Stays null until Selecionar runs on a tagged node, and simpleButton_Fechar_Click sets it
        /// back to null, so after Cancel the caller reads null.
        /// </summary>
        private clsCentro_Custo_Receita myCentro_Custo_Receita;
        public clsCentro_Custo_Receita Centro_Custo_Receita
        {
            get { return myCentro_Custo_Receita; }
        }

        #endregion

        #region " Construtores "

        public frmBuscar_Centro_Custo_Receita()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }


        #endregion

        #region " Eventos "

        private void frmBuscar_Centro_Custo_Receita_Load(object sender, EventArgs e)
        {
            // The tree is filled on Shown rather than here, so loading starts only after the form
            // is first displayed.
            this.Shown += new EventHandler(frmBuscar_Centro_Custo_Receita_Shown);
            simpleButton_Fechar.Click += new EventHandler(simpleButton_Fechar_Click);
            simpleButton_Salvar.Click += new EventHandler(simpleButton_Salvar_Click);

            // Expanding after each filter change shows matches that sit inside collapsed branches.
            treeList_Menu.ColumnFilterChanged += new EventHandler(treeList_Menu_ColumnFilterChanged);
            treeList_Menu.DoubleClick += new EventHandler(treeList_Menu_DoubleClick);

            Inicializar_Componentes();
        }

        private void frmBuscar_Centro_Custo_Receita_Shown(object sender, EventArgs e)
        {
            Atualizar_Grid();
        }

        private void treeList_Menu_DoubleClick(object sender, EventArgs e)
        {
            Selecionar();
        }

        private void simpleButton_Salvar_Click(object sender, EventArgs e)
        {
            Selecionar();
        }

        private void Selecionar()
        {
            if (treeList_Menu.Selection.Count == 0)
            {
                Util.Mensagem.Exibir_Aviso("Nenhum centro de custo foi selecionado.");
                return;
            }

            // Group nodes from the fallback layout have no Tag, so selecting one returns here with
            // no message.
            if (treeList_Menu.Selection[0].Tag != null)
            {
                // The root carries the marker "root" rather than an ID, so it is rejected like an
                // empty selection.
                if (treeList_Menu.Selection[0].Tag.ToString() != "root")
                {
                    // The connection is closed further down whether Carregar succeeds or fails.
                    ConexaoSqlClient myConn = new ConexaoSqlClient(Util.Logon.String_Conexao);

                    myCentro_Custo_Receita = new clsCentro_Custo_Receita(Util.Sessao.Sessao_Atual, myConn);
                    myCentro_Custo_Receita.ID = treeList_Menu.Selection[0].Tag.ToString();

                    if (myCentro_Custo_Receita.Carregar() == true)
                    {
                        DialogResult = DialogResult.OK;
                        Close();
                    }
                    else
                    {
                        Util.Mensagem.Exibir_Aviso("Não foi possível carregar o centro de custo ou receita.");
                    }

                    myConn.Fechar();
                    myConn = null;
                }
                else
                {
                    Util.Mensagem.Exibir_Aviso("Nenhum centro de custo foi selecionado.");
                }
            }
        }

        private void treeList_Menu_ColumnFilterChanged(object sender, EventArgs e)
        {
            treeList_Menu.ExpandAll();
        }

        private void simpleButton_Fechar_Click(object sender, EventArgs e)
        {
            myCentro_Custo_Receita = null;

            DialogResult = DialogResult.Cancel;
            Close();
        }


        #endregion

        #region " Procedimentos "

        private void Inicializar_Componentes()
        {
            simpleButton_Fechar.Image = CALTARIX.Resources.Icones_16.Fechar;
            simpleButton_Salvar.Image = CALTARIX.Resources.Icones_16.Ok;
        }

        private void Atualizar_Grid()
        {
            // The docked panel covers the form until the work below ends, and
            // Util.Trabalho.Iniciar is paired with Descansar at the end of this method.
            progressPanel_Progresso.Dock = DockStyle.Fill;
            progressPanel_Progresso.Visible = true;

            Util.Trabalho.Iniciar(true);

            ConexaoSqlClient myConn = new ConexaoSqlClient(Util.Logon.String_Conexao);
            Stored_Procedure mySP = new Stored_Procedure("sp_EVRANO_frmBuscar_Centro_Custo_Receita_Atualizar_Grid");
            myConn.Carregar_Stored_Procedure(mySP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);

            // The tree stays hidden while it is rebuilt and is shown again after EndUnboundLoad.
            treeList_Menu.Visible = false;

            // Icon 33 is used for the root, 34 for nodes that have children or group others, and
            // 35 for leaves.
            treeList_Menu.SelectImageList = CALTARIX.Winforms.Util.Criar_ImageCollection_16();

            treeList_Menu.OptionsBehavior.Editable = false;
            treeList_Menu.OptionsBehavior.EnableFiltering = true;
            treeList_Menu.OptionsView.ShowAutoFilterRow = true;
            treeList_Menu.OptionsFilter.FilterMode = FilterMode.Extended;
            // Only the caption column is filtered, by substring match.
            treeList_Menu.Columns[0].OptionsFilter.AutoFilterCondition = DevExpress.XtraTreeList.Columns.AutoFilterCondition.Contains;

            // Nodes appended between BeginUnboundLoad and EndUnboundLoad are added as one batch.
            treeList_Menu.BeginUnboundLoad();

            TreeListNode objNode_Raiz = treeList_Menu.AppendNode(new object[] { "Centros de Custo" }, null);

            objNode_Raiz.ImageIndex = 33;
            objNode_Raiz.SelectImageIndex = 33;
            objNode_Raiz.StateImageIndex = 33;

            objNode_Raiz.Tag = "root";

            if (mySP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                // Each row gives a top-level ID that is loaded and then added with its whole
                // subtree. The result of Carregar is not checked. The loop variable shadows the
                // field of the same name and leaves the field untouched.
                foreach (DataRow dtr_Linha in mySP.Retorno_DataSet.Tables[0].Rows)
                {
                    clsCentro_Custo_Receita myCentro_Custo_Receita = new clsCentro_Custo_Receita(Util.Sessao.Sessao_Atual, myConn);
                    myCentro_Custo_Receita.ID = dtr_Linha["acco_pkey"].ToString();
                    myCentro_Custo_Receita.Carregar();

                    Inicializar_TreeList_Recursivo(objNode_Raiz, myCentro_Custo_Receita);
                }
            }
            else
            {
                //Tentar modelo lançamentos extratos
                mySP = new Stored_Procedure("sp_EVRANO_frmBuscar_Centro_Custo_Receita_Atualizar_Grid_Obsoleto");
                myConn.Carregar_Stored_Procedure(mySP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);

                if (mySP.Retorno_DataSet.Tables[0].Rows.Count > 0)
                {
                    // Rows are grouped by accg_desc. A new group node starts whenever the value
                    // differs from the current group's caption, so the grouping depends on row
                    // order: rows A, A, B, A produce the groups A, B and a second A.
                    TreeListNode objNode_Classe = treeList_Menu.AppendNode(new object[] { mySP.Retorno_DataSet.Tables[0].Rows[0]["accg_desc"].ToString(), string.Empty }, objNode_Raiz);

                    objNode_Classe.ImageIndex = 34;
                    objNode_Classe.SelectImageIndex = 34;
                    objNode_Classe.StateImageIndex = 34;

                    foreach (DataRow dtr_Linha in mySP.Retorno_DataSet.Tables[0].Rows)
                    {
                        if (dtr_Linha["accg_desc"].ToString() != objNode_Classe[0].ToString())
                        {
                            objNode_Classe = treeList_Menu.AppendNode(new object[] { dtr_Linha["accg_desc"].ToString(), string.Empty }, objNode_Raiz);

                            objNode_Classe.ImageIndex = 34;
                            objNode_Classe.SelectImageIndex = 34;
                            objNode_Classe.StateImageIndex = 34;
                        }

                        // Each leaf holds its description and ID as column values and also its ID
                        // in Tag, which Selecionar reads.
                        TreeListNode objNode_Centro_Custo_Receita = treeList_Menu.AppendNode(new object[] { dtr_Linha["acco_desc"].ToString(), dtr_Linha["acco_pkey"].ToString() }, objNode_Classe);

                        objNode_Centro_Custo_Receita.Tag = dtr_Linha["acco_pkey"].ToString();
                        objNode_Centro_Custo_Receita.ImageIndex = 35;
                        objNode_Centro_Custo_Receita.SelectImageIndex = 35;
                        objNode_Centro_Custo_Receita.StateImageIndex = 35;
                    }
                }
            }

            objNode_Raiz.Expanded = true;

            treeList_Menu.EndUnboundLoad();

            treeList_Menu.Visible = true;

            mySP = null;

            // The connection is closed only after every nested child has been loaded through it.
            myConn.Fechar();
            myConn = null;

            progressPanel_Progresso.Visible = false;

            Util.Trabalho.Descansar();
        }

        private void Inicializar_TreeList_Recursivo(TreeListNode objNode_Pai, clsCentro_Custo_Receita objCentro_Custo_Receita)
        {
            // The caption joins the classification and the name, so Classificacao "1.2" and Nome
            // "Vendas" give "1.2 - Vendas". The ID goes into the hidden second column.
            TreeListNode objNode = treeList_Menu.AppendNode(new object[] { string.Format("{0} - {1}", objCentro_Custo_Receita.Classificacao, objCentro_Custo_Receita.Nome), objCentro_Custo_Receita.ID }, objNode_Pai);

            objNode.Tag = objCentro_Custo_Receita.ID;

            // Nodes with children get the branch icon and all other nodes get the leaf icon.
            if (objCentro_Custo_Receita.Centros_Custo_Receita.Count > 0)
            {
                objNode.ImageIndex = 34;
                objNode.SelectImageIndex = 34;
                objNode.StateImageIndex = 34;
            }
            else
            {
                objNode.ImageIndex = 35;
                objNode.SelectImageIndex = 35;
                objNode.StateImageIndex = 35;
            }

            // The recursion goes as deep as the hierarchy itself.
            foreach (clsCentro_Custo_Receita myCentro_Custo_Receita_Filho in objCentro_Custo_Receita.Centros_Custo_Receita)
            {
                Inicializar_TreeList_Recursivo(objNode, myCentro_Custo_Receita_Filho);
            }
        }


        #endregion

        #region " Designer "

        private DevExpress.XtraTreeList.TreeList treeList_Menu;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn1;
        /// <summary>
        /// This column holds the ID and has no Visible setting, unlike treeListColumn1.
        /// </summary>
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn2;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Fechar;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Salvar;
        private DevExpress.XtraWaitForm.ProgressPanel progressPanel_Progresso;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Releases the designer's component container along with the base form's resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Also attaches the Load handler that wires up the rest. ControlBox is false, so the title
        /// bar shows no close button and the two buttons are the visible ways to leave.
        /// </summary>
        private void InitializeComponent()
        {
            this.treeList_Menu = new DevExpress.XtraTreeList.TreeList();
            this.treeListColumn1 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn2 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.simpleButton_Fechar = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Salvar = new DevExpress.XtraEditors.SimpleButton();
            this.progressPanel_Progresso = new DevExpress.XtraWaitForm.ProgressPanel();
            ((System.ComponentModel.ISupportInitialize)(this.treeList_Menu)).BeginInit();
            this.SuspendLayout();
            //
            // treeList_Menu
            //
            this.treeList_Menu.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.treeList_Menu.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.treeList_Menu.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.treeListColumn1,
            this.treeListColumn2});
            this.treeList_Menu.Location = new System.Drawing.Point(12, 11);
            this.treeList_Menu.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.treeList_Menu.Name = "treeList_Menu";
            this.treeList_Menu.OptionsBehavior.AllowIncrementalSearch = true;
            this.treeList_Menu.OptionsBehavior.Editable = false;
            this.treeList_Menu.OptionsBehavior.EnableFiltering = true;
            this.treeList_Menu.OptionsBehavior.ExpandNodesOnIncrementalSearch = true;
            this.treeList_Menu.OptionsView.ShowAutoFilterRow = true;
            this.treeList_Menu.OptionsView.ShowColumns = false;
            this.treeList_Menu.OptionsView.ShowIndicator = false;
            this.treeList_Menu.OptionsView.ShowPreview = true;
            this.treeList_Menu.Size = new System.Drawing.Size(530, 468);
            this.treeList_Menu.TabIndex = 26;
            //
            // treeListColumn1
            //
            this.treeListColumn1.Caption = "Centro Custo Receita";
            this.treeListColumn1.FieldName = "Centro Custo Receita";
            this.treeListColumn1.Name = "treeListColumn1";
            this.treeListColumn1.Visible = true;
            this.treeListColumn1.VisibleIndex = 0;
            //
            // treeListColumn2
            //
            this.treeListColumn2.Caption = "ID";
            this.treeListColumn2.FieldName = "ID";
            this.treeListColumn2.Name = "treeListColumn2";
            //
            // simpleButton_Fechar
            //
            this.simpleButton_Fechar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.simpleButton_Fechar.Location = new System.Drawing.Point(444, 492);
            this.simpleButton_Fechar.Name = "simpleButton_Fechar";
            this.simpleButton_Fechar.Size = new System.Drawing.Size(98, 33);
            this.simpleButton_Fechar.TabIndex = 27;
            this.simpleButton_Fechar.Text = "&Fechar";
            //
            // simpleButton_Salvar
            //
            this.simpleButton_Salvar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.simpleButton_Salvar.Location = new System.Drawing.Point(338, 492);
            this.simpleButton_Salvar.Name = "simpleButton_Salvar";
            this.simpleButton_Salvar.Size = new System.Drawing.Size(98, 33);
            this.simpleButton_Salvar.TabIndex = 28;
            this.simpleButton_Salvar.Text = "&Selecionar";
            //
            // progressPanel_Progresso
            //
            this.progressPanel_Progresso.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.progressPanel_Progresso.Appearance.Options.UseBackColor = true;
            this.progressPanel_Progresso.ContentAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.progressPanel_Progresso.Location = new System.Drawing.Point(62, 448);
            this.progressPanel_Progresso.Name = "progressPanel_Progresso";
            this.progressPanel_Progresso.Size = new System.Drawing.Size(246, 66);
            this.progressPanel_Progresso.TabIndex = 29;
            this.progressPanel_Progresso.Text = "progressPanel1";
            //
            // frmBuscar_Centro_Custo_Receita
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(554, 537);
            this.ControlBox = false;
            this.Controls.Add(this.progressPanel_Progresso);
            this.Controls.Add(this.simpleButton_Fechar);
            this.Controls.Add(this.simpleButton_Salvar);
            this.Controls.Add(this.treeList_Menu);
            this.Name = "frmBuscar_Centro_Custo_Receita";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Localizar Centro de Custo ou Receita";
            this.Load += new System.EventHandler(this.frmBuscar_Centro_Custo_Receita_Load);
            ((System.ComponentModel.ISupportInitialize)(this.treeList_Menu)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
