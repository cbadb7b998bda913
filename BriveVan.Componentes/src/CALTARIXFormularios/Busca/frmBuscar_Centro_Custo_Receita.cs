/*
 * Shows cost and revenue centres as a tree and returns the chosen leaf as a loaded
 * clsCentro_Custo_Receita. The tree is built when the form is shown: Atualizar_Grid runs a stored
 * procedure, loads each returned record and recursively appends its sub-centres under a single
 * node tagged "root". If that procedure returns no rows, an older procedure is tried instead, and
 * its flat rows are grouped by description. A double-click or the confirm button runs Selecionar,
 * which accepts only a tagged leaf that is not the root, loads it by ID and closes with OK. Fechar
 * clears the result and closes with Cancel.
 */
using System;
using CALTARIX;
using CALTARIX.Winforms;
using BriveVan.Componentes.Extensoes;
using BriveVan.Componentes.Idiomas;
using BriveVan.Global;
using BriveVan.Objetos;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList.Nodes;
using Microsoft.Data.SqlClient;

namespace BriveVan.Componentes.CALTARIXFormularios.Busca
{
    public partial class frmBuscar_Centro_Custo_Receita : XtraForm
    {
        #region Propriedades

        /// <summary>
        /// Null until Selecionar loads a leaf; Fechar sets it back to null.
        /// </summary>
        private BriveVan.Objetos.clsCentro_Custo_Receita myCentro_Custo_Receita;
        public BriveVan.Objetos.clsCentro_Custo_Receita Centro_Custo_Receita { get { return myCentro_Custo_Receita; } }

        #endregion Propriedades

        #region Métodos
        public frmBuscar_Centro_Custo_Receita()
        {
            InitializeComponent();
            Inicializar_Componentes();
            // The tree is filled on Shown rather than in the constructor, so the query runs once
            // the form is on screen.
            this.Shown += (s, e) => { Atualizar_Grid(); };

            // Expandir todos os nós da treeList toda vez que um filtro é aplicado
            treeList_Menu.ColumnFilterChanged += (s, e) =>
            {
                treeList_Menu.ExpandAll();
            };

            // A double-click takes the same path as the confirm button.
            this.treeList_Menu.DoubleClick += (s, e) => Selecionar();
        }

        #region Ações
        private void Selecionar()
        {
            if (this.treeList_Menu.Selection.Count == 0)
            {
                GlobalUtil.Mensagem.Exibir_Aviso(Idioma.frmCentros_Custo_Receita_Rateio__Msg_002);
            }
            else
            {
                // Group nodes built by the fallback procedure get no Tag, so selecting one does
                // nothing at all.
                if (this.treeList_Menu.Selection[0].Tag != null)
                {
                    if (this.treeList_Menu.Selection[0].Tag.ToString() != "root")
                    {
                        // A node that has children is skipped without a message; only leaves can
                        // be returned.
                        if (!this.treeList_Menu.Selection[0].HasChildren)
                        {
                            var myConsulta = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);

                            myCentro_Custo_Receita = new clsCentro_Custo_Receita(GlobalUtil.Sessao.Sessao_Atual, myConsulta);
                            // The Tag holds the ID as a string, taken from acco_pkey or from the
                            // loaded object's ID.
                            myCentro_Custo_Receita.ID = this.treeList_Menu.Selection[0].Tag.ToString();

                            // If loading fails, a warning is shown and the dialog stays open.
                            if (myCentro_Custo_Receita.Carregar())
                            {
                                this.DialogResult = System.Windows.Forms.DialogResult.OK;
                                this.Close();
                            }
                            else
                            {
                                GlobalUtil.Mensagem.Exibir_Aviso("Não foi possível carregar o centro de custo ou receita.");
                            }

                            // The connection is closed whether the load succeeded or not.
                            myConsulta.Fechar();
                        }
                    }
                    else
                    {
                        GlobalUtil.Mensagem.Exibir_Aviso(Idioma.frmCentros_Custo_Receita_Rateio__Msg_002);
                    }
                }
            }
        }
        #endregion

        private void Fechar()
        {
            myCentro_Custo_Receita = null;
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Close();
        }

        #region Auxiliares

        private void Inicializar_Componentes()
        {
            // Cancel runs Fechar and confirm runs Selecionar.
            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(ExtXtraForm.eTP_Des.Cancelar, new Action(Fechar),
                                                             ExtXtraForm.eTP_Conf.Selecionar, new Action(Selecionar));

            this.CALTARIX_Ajustar_Icone(CALTARIX.Resources.Packs._148705_Essential_Collection_SVG._148705_division);

            // This image collection supplies the indices 33, 34 and 35 that are given to the root,
            // to parent nodes and to leaves.
            treeList_Menu.SelectImageList = CALTARIX.Winforms.Util.Criar_ImageCollection_16();

            treeList_Menu.OptionsBehavior.Editable = false;

            treeList_Menu.OptionsView.ShowAutoFilterRow = true;
            treeList_Menu.OptionsFilter.FilterMode = DevExpress.XtraTreeList.FilterMode.Extended;
            // Matching is by substring on the first column; the ColumnFilterChanged handler then
            // expands every node.
            treeList_Menu.Columns[0].OptionsFilter.AutoFilterCondition = DevExpress.XtraTreeList.Columns.AutoFilterCondition.Contains;

            treeList_Menu.OptionsBehavior.EnableFiltering = true;
        }
        private void Atualizar_Grid()
        {
            // Busy state is switched on here and switched off again at the end of this method.
            this.CALTARIX_Trabalho_Iniciar();

            var myConsulta = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);

            var mySP = new Stored_Procedure("sp_frmBuscar_Centro_Custo_Receita_Atualizar_Grid");

            myConsulta.Carregar_Stored_Procedure(mySP);

            // All nodes are appended inside this BeginUnboundLoad/EndUnboundLoad pair.
            treeList_Menu.BeginUnboundLoad();

            // One root node tagged "root"; every other node is appended beneath it.
            var myNode_Pai = treeList_Menu.AppendNode(new object[] { "Centros de Custo" }, null);
            myNode_Pai.ImageIndex = 33;
            myNode_Pai.SelectImageIndex = 33;
            myNode_Pai.StateImageIndex = 33;
            myNode_Pai.Tag = "root";
                        
            if (mySP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                foreach (System.Data.DataRow myDataRow in mySP.Retorno_DataSet.Tables[0].Rows)
                {
                    var objCentro_Custo_Receita = new clsCentro_Custo_Receita(GlobalUtil.Sessao.Sessao_Atual, myConsulta);
                    objCentro_Custo_Receita.ID = myDataRow["acco_pkey"].ToString();
                    // Each row needs one Carregar call on the shared connection before the
                    // recursion walks its Centros_Custo_Receita.
                    objCentro_Custo_Receita.Carregar();

                    Inicializar_TreeList_Recursivo(myNode_Pai, objCentro_Custo_Receita);
                }
            }
            else // Tentar recuperar pela procedure de lista antiga caso não retorne nada na nova lista.
            {
                mySP = new Stored_Procedure("sp_frmBuscar_Centro_Custo_Receita_Atualizar_Grid_Obsoleto");

                // The fallback procedure is read with the FillSchema return type.
                myConsulta.Carregar_Stored_Procedure(mySP, ConexaoSqlClient.eTipo_Retorno_SP.FillSchema);

                if (mySP.Retorno_DataSet.Tables[0].Rows.Count > 0)
                {
                    // The first group comes from row 0, so the loop below has a current group to
                    // compare against.
                    var myNewGroup = treeList_Menu.AppendNode(new object[] { mySP.Retorno_DataSet.Tables[0].Rows[0]["accg_desc"].ToString(), string.Empty }, myNode_Pai);
                    myNewGroup.ImageIndex = 34;
                    myNewGroup.SelectImageIndex = 34;
                    myNewGroup.StateImageIndex = 34;

                    foreach (System.Data.DataRow myDataRow in mySP.Retorno_DataSet.Tables[0].Rows)
                    {
                        // A new group starts only when accg_desc differs from the current group's
                        // text, so grouping follows row order: groups A, A, B, A produce the nodes
                        // A, B, A.
                        if (myDataRow["accg_desc"].ToString() != myNewGroup[0].ToString())
                        {
                            myNewGroup = treeList_Menu.AppendNode(new object[] { myDataRow["accg_desc"].ToString(), string.Empty }, myNode_Pai);
                            myNewGroup.ImageIndex = 34;
                            myNewGroup.SelectImageIndex = 34;
                            myNewGroup.StateImageIndex = 34;
                        }

                        // The ID goes into both the hidden second column and the Tag, which
                        // Selecionar reads.
                        var myNewNode = treeList_Menu.AppendNode(new object[] { myDataRow["acco_desc"].ToString(), myDataRow["acco_pkey"].ToString() }, myNewGroup);
                        myNewNode.Tag = myDataRow["acco_pkey"].ToString();
                        myNewNode.ImageIndex = 35;
                        myNewNode.SelectImageIndex = 35;
                        myNewNode.StateImageIndex = 35;
                    }
                }
            }

            // Only the root is expanded; deeper levels stay collapsed until a filter is applied.
            myNode_Pai.Expanded = true;

            treeList_Menu.EndUnboundLoad();

            // This one connection served every Carregar call above and is closed only after the
            // whole tree is built.
            myConsulta.Fechar();

            this.CALTARIX_Trabalho_Descansar();
        }

        /// <summary>
        /// Appends one node with the text "Classificacao - Nome" (for example, 1.2 and Frota give
        /// "1.2 - Frota") and the ID in its Tag. It uses image 34 when there are sub-centres and 35
        /// otherwise, then recurses into each sub-centre, so the depth of the tree follows the
        /// nesting of Centros_Custo_Receita.
        /// </summary>
        private void Inicializar_TreeList_Recursivo(DevExpress.XtraTreeList.Nodes.TreeListNode objNode_Pai, clsCentro_Custo_Receita objCentro_Custo_Receita)
        {
            var objNewNode = treeList_Menu.AppendNode(new object[] { $"{objCentro_Custo_Receita.Classificacao} - {objCentro_Custo_Receita.Nome}", objCentro_Custo_Receita.ID }, objNode_Pai);
            objNewNode.Tag = objCentro_Custo_Receita.ID;

            if (objCentro_Custo_Receita.Centros_Custo_Receita.Count > 0)
            {
                objNewNode.ImageIndex = 34;
                objNewNode.SelectImageIndex = 34;
                objNewNode.StateImageIndex = 34;
            }
            else
            {
                objNewNode.ImageIndex = 35;
                objNewNode.SelectImageIndex = 35;
                objNewNode.StateImageIndex = 35;
            }

            foreach (var objSubCentro_Custo_Receita in objCentro_Custo_Receita.Centros_Custo_Receita)
            {
                Inicializar_TreeList_Recursivo(objNewNode, objSubCentro_Custo_Receita);
            }
        }
        #endregion Auxiliares

        #endregion Métodos
    }
}
