/*
 * Builds a hamburger-style accordion menu from the Bacen_SGS table and shows the chosen series in
 * the container on the right. The menu gets a Favoritos group first, then one group for each
 * distinct bcsgs_fonte, with one item per row ordered by bcsgs_nome. A row flagged as favourite
 * gets a second item under Favoritos, and both items share the same SGS_Elemento. A click builds a
 * uscSGS the first time, caches it on that shared element and swaps it into the container; later
 * clicks reuse it. Carregar_Menu must be called after construction, because the constructor only
 * lays out the controls.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using CALTARIX.Extensions;
using BriveVan.Componentes.Extensoes;
using DevExpress.XtraBars.Navigation;

namespace BriveVan.Utilitario.Bacen_SGS
{
    public partial class uscSGS_Menu : DevExpress.XtraEditors.XtraUserControl
    {
        public uscSGS_Menu()
        {
            InitializeComponent();
        }

        public void Carregar_Menu()
        {
            // This busy state is paired with the Descansar call in finally, so the menu leaves the
            // working state even when a query throws.
            accordionControl_Menu.CALTARIX_Trabalho_Iniciar();

            AccordionControlElement objGrupo_Favoritos = null;
            AccordionControlElement objGrupo = null;
            CALTARIX.ConexaoSqlClient conexao = null;
            try
            {
                conexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
                // Favoritos is added before the source groups so it sits at the top, and it stays
                // empty when no row is flagged.
                objGrupo_Favoritos = CALTARIX_Adicionar_Grupo("Favoritos", true);

                var strSQL_Fonte = @"SELECT DISTINCT bcsgs_fonte FROM Bacen_SGS ORDER BY bcsgs_fonte";
                foreach (DataRow drFonte in conexao.Carregar_DataSet(strSQL_Fonte).Tables[0].Rows)
                {
                    objGrupo = CALTARIX_Adicionar_Grupo(drFonte["bcsgs_fonte"].ToString(), true);

                    // Quotes are doubled so that a source value containing an apostrophe still
                    // yields valid SQL for the literal.
                    var strSQL_SGS = string.Format(@"SELECT * FROM Bacen_SGS WHERE bcsgs_fonte = '{0}' ORDER BY bcsgs_nome",
                                                   drFonte["bcsgs_fonte"].ToString().Replace("'", "''"));
                    foreach (DataRow drSGS in conexao.Carregar_DataSet(strSQL_SGS).Tables[0].Rows)
                    {
                        // This single element backs both the source item and any Favoritos item,
                        // so a view cached by clicking one is reused by the other.
                        var sgs_Elemento = new SGS_Elemento();
                        sgs_Elemento.dataRow = drSGS;

                        CALTARIX_Adicionar_Item(objGrupo, drSGS["bcsgs_nome"].ToString(), sgs_Elemento);

                        // A DBNull flag counts as not favourite.
                        if (drSGS["bcsgs_favorito"] != DBNull.Value && (Convert.ToBoolean(drSGS["bcsgs_favorito"])))
                        {
                            CALTARIX_Adicionar_Item(objGrupo_Favoritos, drSGS["bcsgs_nome"].ToString(), sgs_Elemento);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // An error stops loading at that point, and groups or items already added stay in
                // the menu.
                Util.Erros.Processar_Erro(ex);
            }
            finally
            {
                if (conexao != null)
                    if (conexao.Estado_Conexao == System.Data.ConnectionState.Open)
                        conexao.Fechar();

                accordionControl_Menu.CALTARIX_Trabalho_Descansar();
            }
        }

        AccordionControlElement CALTARIX_Adicionar_Grupo(string sDescricao, bool Expanded, Image objImagem = null)
        {
            var objGrupo = accordionControl_Menu.AddGroup();
            objGrupo.Text = sDescricao;
            objGrupo.Expanded = Expanded;

            if (objImagem != null)
            {
                objGrupo.Image = objImagem;
            }

            return objGrupo;
        }

        AccordionControlElement CALTARIX_Adicionar_Item(AccordionControlElement grupo, string sDescricao, SGS_Elemento sgs, Image objImagem = null)
        {
            var objItem = grupo.Elements.Add();
            objItem.Text = sDescricao;
            objItem.Tag = sgs;
            objItem.Style = ElementStyle.Item;
            objItem.Click += ObjItem_Click;
            objItem.Enabled = true;

            if (objImagem != null)
            {
                objItem.Image = objImagem;
            }

            return objItem;
        }

        void ObjItem_Click(object sender, EventArgs e)
        {
            fluentDesignFormContainer_Main.CALTARIX_Trabalho_Iniciar();
            var objSender = sender as AccordionControlElement;
            var objSGS = objSender.Tag as SGS_Elemento;

            // The first click on an element builds its view; clicks after a successful load take
            // the cached path below.
            if (objSGS.userControl == null)
            {
                // The label joins the owning group's text and the item's text, for example group
                // "A" and item "B" give "A - B". For a favourite, the label depends on which of
                // its two items was clicked first.
                string colecao = objSender.OwnerElement.Text + " - " + objSender.Text;

                var uscGerenciador = new uscSGS();
                uscGerenciador.Dock = DockStyle.Fill;
                // Carregar reports failure by returning the exception rather than throwing it;
                // null means success.
                var ex = uscGerenciador.Carregar(objSGS, colecao);
                if (ex == null)
                {
                    // The view is cached only on success, so a failed load is tried again on the
                    // next click.
                    objSGS.userControl = uscGerenciador;

                    fluentDesignFormContainer_Main.Controls.Clear();
                    fluentDesignFormContainer_Main.Controls.Add(uscGerenciador);
                }
                else
                {
                    fluentDesignFormContainer_Main.CALTARIX_Trabalho_Descansar();
                    Util.Erros.Processar_Erro(ex);
                }
            }
            else
            {
                fluentDesignFormContainer_Main.Controls.Clear();
                fluentDesignFormContainer_Main.Controls.Add(objSGS.userControl);
            }

            fluentDesignFormContainer_Main.CALTARIX_Trabalho_Descansar();
        }
    }
}
