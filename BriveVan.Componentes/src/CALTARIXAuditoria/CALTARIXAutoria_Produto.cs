/*
 * Drives a ribbon group of audit buttons for one product. CALTARIX_Criar_Botoes_Auditoria reads
 * every audit group once and builds a disabled submenu with one button per group, tagged with its
 * grapr_id. It also records whether any group exists, and that flag gates the later calls.
 * CALTARIX_Carregar asks a stored procedure for Produto's status in each group, writes each
 * button's caption and icon, sums the per-group indicators into Indicador_Auditoria and sets the
 * submenu caption from that total. CALTARIX_Auditar turns a before/after comparison into a field
 * list and, if the server returns groups, shows frmAuditoria_Produto modally, while clicking a
 * group button confirms, checks authorization, audits the product and reloads the status.
 */
using CALTARIX.Extensions;
using BriveVan.Componentes.Extensoes;
using DevExpress.Spreadsheet;
using DevExpress.Utils.Svg;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace BriveVan.Componentes.CALTARIXAuditoria 
{
    /// <summary>
    /// Ribbon audit controls for one product. Call CALTARIX_Criar_Botoes_Auditoria once, then set
    /// Produto before CALTARIX_Carregar or CALTARIX_Auditar.
    /// </summary>
    public class CALTARIXAutoria_Produto : Component
    {
        /// <summary>
        /// Its Pkey is the stored-procedure parameter in CALTARIX_Carregar, and the same object is
        /// handed to frmAuditoria_Produto and to clsGrupo_Auditoria_Produto.Auditar.
        /// </summary>
        public BriveVan.Objetos.clsProduto Produto { get; set; }
        private RibbonPageGroup myRibbonPageGroup_Auditoria;
        private BarSubItem myBarSubItem_Auditar;
        private const string cntBarSubItem_Auditar_Caption = "Auditoria";
        /// <summary>
        /// Set true only in CALTARIX_Criar_Botoes_Auditoria when at least one group row is found;
        /// while false, CALTARIX_Carregar hides the ribbon group and CALTARIX_Auditar returns at
        /// once.
        /// </summary>
        private bool myCALTARIX_Auditoria_Habilitada;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Sum of the per-group indicator values from the last load; for example, groups with 0, -2
        /// and 0 give -2. It keeps its previous value when loading is skipped because auditing is
        /// disabled.
        /// </summary>
        public int Indicador_Auditoria { get; internal set; }
        public bool CALTARIX_Auditoria_Habilitada { get { return myCALTARIX_Auditoria_Habilitada; } }
        /// <summary>
        /// Submenu icon for a total of 0; the _Nao image is used for negative and positive totals
        /// and after CALTARIX_Limpar.
        /// </summary>
        private DevExpress.Utils.Svg.SvgImage mySvgImage_Auditato_Sim = (SvgImage)CALTARIX.Resources.Packs._148705_Essential_Collection_SVG._148705_locked;
        private DevExpress.Utils.Svg.SvgImage mySvgImage_Auditato_Nao = (SvgImage)CALTARIX.Resources.Packs._148705_Essential_Collection_SVG._148705_locked_1;
        /// <summary>
        /// Group button icon for an indicator of 0; the _Item_Nao image is the creation default and
        /// covers every other value.
        /// </summary>
        private DevExpress.Utils.Svg.SvgImage mySvgImage_Auditato_Item_Sim = (SvgImage)CALTARIX.Resources.Packs._148705_Essential_Collection_SVG._148705_flag_1;
        private DevExpress.Utils.Svg.SvgImage mySvgImage_Auditato_Item_Nao = (SvgImage)CALTARIX.Resources.Packs._148705_Essential_Collection_SVG._148705_flag;
        /// <summary>
        /// Every group button created, in creation order; Pegar_Botao scans it and returns the
        /// first button whose Tag matches.
        /// </summary>
        private List<BarButtonItem> myBotoes = new List<BarButtonItem>();

        public CALTARIXAutoria_Produto()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Adding itself to the container lets that container dispose this component along with the
        /// form.
        /// </summary>
        public CALTARIXAutoria_Produto(IContainer container)
        {
            container.Add(this);

            InitializeComponent();
        }

        public void CALTARIX_Criar_Botoes_Auditoria(RibbonPageGroup ribbonPageGroup_Auditoria)
        {
            // Opens a connection from the logon string, delegates to the overload, then closes it;
            // CALTARIX_Carregar and CALTARIX_Auditar follow the same pattern.
            CALTARIX.ConexaoSqlClient objConexao = new CALTARIX.ConexaoSqlClient(BriveVan.Global.GlobalUtil.Logon.String_Conexao);
            CALTARIX_Criar_Botoes_Auditoria(objConexao, ribbonPageGroup_Auditoria);
            objConexao.Fechar();
        }

        public void CALTARIX_Criar_Botoes_Auditoria(CALTARIX.ConexaoSqlClient objConexao, RibbonPageGroup ribbonPageGroup_Auditoria)
        {
            myRibbonPageGroup_Auditoria = ribbonPageGroup_Auditoria;

            // Each row is one group: grapr_nome becomes the button text, and grapr_id becomes both
            // the item name suffix and the Tag.
            System.Data.DataSet dsTodos = BriveVan.Objetos.clsGrupo_Auditoria_Produto.Carregar_Todos(objConexao);

            if (dsTodos.Tables[0].Rows.Count > 0)
            {
                myRibbonPageGroup_Auditoria.Visible = true;
                myCALTARIX_Auditoria_Habilitada = true;

                myBarSubItem_Auditar = myRibbonPageGroup_Auditoria.CALTARIX_Criar_BarSubItem(cntBarSubItem_Auditar_Caption, "barSubItem_Auditoria", mySvgImage_Auditato_Nao);

                foreach (System.Data.DataRow dr in dsTodos.Tables[0].Rows)
                {
                    BarButtonItem objBotao = myRibbonPageGroup_Auditoria.CALTARIX_Criar_Botao(dr["grapr_nome"].ToString(), $"barButtonItem_Auditoria_{dr["grapr_id"]}", mySvgImage_Auditato_Item_Nao);
                    // This Tag string is the key Pegar_Botao and the click handler use to find the
                    // group.
                    objBotao.Tag = dr["grapr_id"].ToString();
                    objBotao.ItemClick += ObjBotao_Item_Auditoria_ItemClick;
                    myBotoes.Add(objBotao);

                    myBarSubItem_Auditar.AddItem(objBotao);
                }

                // Stays disabled until CALTARIX_Carregar has shown this product's status.
                // CALTARIX_Limpar disables it again.
                myBarSubItem_Auditar.Enabled = false;
            }
            else
            {
                // With no groups, the submenu and buttons are not created, so later calls rely on
                // the enabled flag to avoid them.
                myRibbonPageGroup_Auditoria.Visible = false;
            }
        }

        /// <summary>
        /// Restores the caption and icon that CALTARIX_Carregar replaced; the null check covers
        /// calls before the submenu exists or when no group was found.
        /// </summary>
        public void CALTARIX_Limpar()
        {
            if (myBarSubItem_Auditar == null)
                return;

            myBarSubItem_Auditar.Caption = cntBarSubItem_Auditar_Caption;
            myBarSubItem_Auditar.ImageOptions.SvgImage = mySvgImage_Auditato_Nao;
            myBarSubItem_Auditar.Enabled = false;
        }

        public void CALTARIX_Carregar()
        {
            CALTARIX.ConexaoSqlClient objConexao = new CALTARIX.ConexaoSqlClient(BriveVan.Global.GlobalUtil.Logon.String_Conexao);
            CALTARIX_Carregar(objConexao);
            objConexao.Fechar();
        }

        public void CALTARIX_Carregar(CALTARIX.ConexaoSqlClient objConexao)
        {
            // Returning here also avoids touching myBarSubItem_Auditar, which is only created when
            // groups exist. The ribbon group must already have been set by
            // CALTARIX_Criar_Botoes_Auditoria.
            if (!myCALTARIX_Auditoria_Habilitada)
            {
                myRibbonPageGroup_Auditoria.Visible = false;
                return;
            }

            // Returns one row per group for this product, read below as grapr_id, grapr_nome,
            // Auditoria, Data_Auditoria and Auditado_Por.
            CALTARIX.Stored_Procedure sp = new CALTARIX.Stored_Procedure("sp_CALTARIXAutoria_Produto_CALTARIX_Carregar");
            sp.Adicionar_Parametro("@praud_prod_fkey", System.Data.SqlDbType.Char, Produto.Pkey);
            objConexao.Carregar_Stored_Procedure(sp);

            // Reset before summing so the total reflects only the current load.
            Indicador_Auditoria = 0;

            foreach (System.Data.DataRow dr in sp.Retorno_DataSet.Tables[0].Rows)
            {
                // The indicator column has the same name as the submenu caption constant, so both
                // read "Auditoria".
                int indicador = Convert.ToInt32(dr[cntBarSubItem_Auditar_Caption]);
                Indicador_Auditoria += indicador;
                string strTitulo = string.Empty;
                // A row whose grapr_id has no button still adds to the total but changes no
                // caption.
                BarButtonItem myBotao = Pegar_Botao(dr["grapr_id"].ToString());

                if (myBotao != null)
                {
                    if (indicador == 0)
                    {
                        // A Data_Auditoria of 1900-01-01 is shown as <N/A> instead of a formatted
                        // timestamp.
                        if (Convert.ToDateTime(dr["Data_Auditoria"]) != Convert.ToDateTime("1900-01-01"))
                            strTitulo = $"{dr["grapr_nome"].ToString().ToUpper()}: Auditado Em {Convert.ToDateTime(dr["Data_Auditoria"]):dd/MM/yyyy HH:mm} | {dr["Auditado_Por"]}";
                        else
                            strTitulo = $"{dr["grapr_nome"].ToString().ToUpper()}: Auditado Em <N/A> | {dr["Auditado_Por"]}";
                        myBotao.ImageOptions.SvgImage = mySvgImage_Auditato_Item_Sim;
                    }
                    else if (indicador < 0)
                    {
                        // For example, grapr_nome "Preco" with indicator -1 gives a caption
                        // starting "PRECO (-1): Revogado Em".
                        strTitulo = $"{dr["grapr_nome"].ToString().ToUpper()} ({indicador}): Revogado Em {Convert.ToDateTime(dr["Data_Auditoria"]):dd/MM/yyyy HH:mm} | {dr["Auditado_Por"]}";
                        myBotao.ImageOptions.SvgImage = mySvgImage_Auditato_Item_Nao;
                    }
                    else
                    {
                        // Positive indicators reach this branch.
                        strTitulo = dr["grapr_nome"].ToString().ToUpper() + ": ERRO - ESTADO INDETERMINADO";
                        myBotao.ImageOptions.SvgImage = mySvgImage_Auditato_Item_Nao;
                    }

                    myBotao.Caption = strTitulo;
                }
            }

            // Example: totals of -3, 0 and 2 give the captions "Auditoria (-3)", "Auditoria (OK)"
            // and "Auditoria ERRO (2)", with the CR/LF putting the second part on its own line.
            if (Indicador_Auditoria < 0)
            {
                myBarSubItem_Auditar.Caption = $"{cntBarSubItem_Auditar_Caption}\r\n({Indicador_Auditoria})";
                myBarSubItem_Auditar.ImageOptions.SvgImage = mySvgImage_Auditato_Nao;
            }
            else if (Indicador_Auditoria == 0)
            {
                myBarSubItem_Auditar.Caption = $"Auditoria\r\n(OK)";
                myBarSubItem_Auditar.ImageOptions.SvgImage = mySvgImage_Auditato_Sim;
            }
            else if (Indicador_Auditoria > 0)
            {
                myBarSubItem_Auditar.Caption = $"{cntBarSubItem_Auditar_Caption}\r\nERRO ({Indicador_Auditoria})";
                myBarSubItem_Auditar.ImageOptions.SvgImage = mySvgImage_Auditato_Nao;
            }

            // Enabled only after the captions reflect the loaded product.
            myBarSubItem_Auditar.Enabled = true;
        }

        public void CALTARIX_Auditar(System.Data.DataSet dsAntes, System.Data.DataSet dsDepois)
        {
            CALTARIX.ConexaoSqlClient objConexao = new CALTARIX.ConexaoSqlClient(BriveVan.Global.GlobalUtil.Logon.String_Conexao);
            CALTARIX_Auditar(objConexao, dsAntes, dsDepois);
            objConexao.Fechar();
        }

        public void CALTARIX_Auditar(CALTARIX.ConexaoSqlClient objConexao, System.Data.DataSet dsAntes, System.Data.DataSet dsDepois)
        {
            if (!myCALTARIX_Auditoria_Habilitada)
                return;

            System.Data.DataSet dsAlteracoes;
            string strFields = string.Empty;

            // A missing side is treated as a new record: one Campo row "<NOVO CADASTRO>" with N/A
            // values replaces the differences, and no field list is built.
            if (dsAntes == null || dsDepois == null)
            {
                System.Data.DataTable dt = new System.Data.DataTable();
                dt.Columns.Add(new System.Data.DataColumn("Campo", typeof(string)));
                dt.Columns.Add(new System.Data.DataColumn("Antes", typeof(string)));
                dt.Columns.Add(new System.Data.DataColumn("Depois", typeof(string)));

                System.Data.DataRow drtmp = dt.NewRow();
                drtmp["Campo"] = "<NOVO CADASTRO>";
                drtmp["Antes"] = "N/A";
                drtmp["Depois"] = "N/A";

                dt.Rows.Add(drtmp);

                dsAlteracoes = new System.Data.DataSet();
                dsAlteracoes.Tables.Add(dt);
            }
            else
            {
                // The first table of the result has one row per changed Campo; with none, the
                // method returns without calling the server.
                dsAlteracoes = dsAntes.CALTARIX_Pegar_Diferencas_Entre_Dois_DataRows(dsDepois);

                if (dsAlteracoes.Tables[0].Rows.Count > 0)
                {
                    // Example: Campo values Nome and Preco build "'Nome','Preco',", and the
                    // Substring drops the trailing comma to give "'Nome','Preco'".
                    foreach (System.Data.DataRow dr in dsAlteracoes.Tables[0].Rows)
                        strFields = $"{strFields}'{dr["Campo"]}',";

                    strFields = strFields.Substring(0, strFields.Length - 1);
                }
                else
                {
                    return;
                }
            }

            CALTARIX.Stored_Procedure sp = new CALTARIX.Stored_Procedure("sp_CALTARIXAutoria_Produto_Auditar");
            sp.Adicionar_Parametro("@Fields", System.Data.SqlDbType.VarChar, strFields);
            objConexao.Carregar_Stored_Procedure(sp);

            // Rows returned here are passed to the form as Grupos; with none, no dialog opens.
            if (sp.Retorno_DataSet.Tables[0].Rows.Count == 0)
                return;

            frmAuditoria_Produto obj = new frmAuditoria_Produto
            {
                Alteracoes = dsAlteracoes,
                Grupos = sp.Retorno_DataSet,
                Produto = this.Produto
            };

            // Carregar runs before ShowDialog, so the form is filled when it appears.
            obj.Carregar();

            // Descansar is called before the modal dialog, the same call the click handler makes
            // when its work ends.
            BriveVan.Global.GlobalUtil.Trabalho.Descansar();

            obj.ShowDialog();
        }

        /// <summary>
        /// Linear search over myBotoes that compares each Tag string with sID and returns the first
        /// match, or null when none matches.
        /// </summary>
        private BarButtonItem Pegar_Botao(string sID)
        {
            BarButtonItem objBotao = null;

            foreach (BarButtonItem obj in myBotoes)
            {
                if (obj.Tag.ToString() == sID)
                {
                    objBotao = obj;
                    break;
                }
            }

            return objBotao;
        }

        /// <summary>
        /// The cast on null selects the clsGrupo_Auditoria_Produto constructor overload that takes
        /// a session.
        /// </summary>
        private void ObjBotao_Item_Auditoria_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Only the ID is carried here. CALTARIX_Processar_Auditoria builds its own object with
            // the current session and a connection.
            CALTARIX_Processar_Auditoria(new BriveVan.Objetos.clsGrupo_Auditoria_Produto((BriveVan.Objetos.clsSessao)null) { ID = e.Item.Tag.ToString() });
        }

        /// <summary>
        /// Asks for confirmation, calls Trabalho.Iniciar, builds a session-bound group object on
        /// its own connection, checks the current user, audits Produto and reloads the status. Each
        /// exit after Iniciar closes the connection and calls Descansar, so any new early return
        /// must do both.
        /// </summary>
        private void CALTARIX_Processar_Auditoria(BriveVan.Objetos.clsGrupo_Auditoria_Produto objGrupo_Auditoria_Produto)
        {
            // Answering No returns before Iniciar and before any connection is opened.
            if (BriveVan.Global.GlobalUtil.Mensagem.Exibir_Pergunta_Sim_Nao("Você confirma a auditoria do grupo selecionado? Caso o grupo já se encontre auditado, você assumirá como último auditor.") == Global.GlobalUtil.Mensagem.WindowsDialogResult.No)
                return;

            BriveVan.Global.GlobalUtil.Trabalho.Iniciar(true);

            CALTARIX.ConexaoSqlClient objConexao = new CALTARIX.ConexaoSqlClient(BriveVan.Global.GlobalUtil.Logon.String_Conexao);        

            BriveVan.Objetos.clsGrupo_Auditoria_Produto obj = new BriveVan.Objetos.clsGrupo_Auditoria_Produto(BriveVan.Global.GlobalUtil.Sessao.Sessao_Atual, objConexao);
            obj.ID = objGrupo_Auditoria_Produto.ID;

            if (!obj.Eh_Usuario_Autorizado(BriveVan.Global.GlobalUtil.Sessao.Sessao_Atual.Usuario))
            {
                objConexao.Fechar();
                BriveVan.Global.GlobalUtil.Trabalho.Descansar();
                BriveVan.Global.GlobalUtil.Mensagem.Exibir_Aviso("Acesso Negado. Seu usuário não está habilitado para auditar o grupo selecionado.");
                return;
            }

            obj.Auditar(this.Produto);

            // Closed before CALTARIX_Carregar, which opens its own connection.
            objConexao.Fechar();

            // Reloading rewrites the button captions and the submenu total so the new audit shows
            // at once.
            CALTARIX_Carregar();

            BriveVan.Global.GlobalUtil.Trabalho.Descansar();
        }

        /// <summary>
        /// Disposes the container created in InitializeComponent when called with disposing true,
        /// then defers to Component.Dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }

        #endregion
    }
}
