/*
 * Builds a hamburger-style menu of Bacen_SGS series grouped by their bcsgs_fonte value, plus a
 * leading Favoritos group, and swaps a series view into the right-hand container when an item is
 * clicked. Carregar_Menu reads the distinct sources, then for each source reads its rows and adds
 * one item per row, adding a second item in Favoritos when the row is marked favourite. Each item
 * carries an SGS_Elemento in its Tag, and that object caches the uscSGS built on first click.
 * Later clicks on any item sharing the same SGS_Elemento reuse that cached control instead of
 * reloading it.
 */
using CALTARIX;
using BriveVan.Componentes.Extensoes;
using DevExpress.XtraBars.FluentDesignSystem;
using DevExpress.XtraBars.Navigation;
using System;
using System.Windows.Forms;

namespace BriveVan.Utilitario.Bacen_SGS
{
    public partial class uscSGS_Menu : DevExpress.XtraEditors.XtraUserControl
    {
        public uscSGS_Menu()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Must run after construction, because InitializeComponent creates the accordion it fills;
        /// each call adds new groups without removing existing ones.
        /// </summary>
        public void Carregar_Menu()
        {
            accordionControl_Menu.CALTARIX_Trabalho_Iniciar();
            ConexaoSqlClient myCon = null;
            try
            {
                myCon = new ConexaoSqlClient(Util.Logon.String_Conexao);
                AccordionControlElement objElementoGrupo;
                AccordionControlElement objElementoGrupo_Favorito;
                // Created before any source group so Favoritos sits at the top, and it is filled
                // while each source is walked.
                objElementoGrupo_Favorito = CALTARIX_Adicionar_Grupo("Favoritos", true);

                string sSQL;
                sSQL = @"SELECT DISTINCT bcsgs_fonte 
                                FROM Bacen_SGS 
                                ORDER BY bcsgs_fonte
                ";


                System.Data.DataSet dsDados_Fonte;
                dsDados_Fonte = myCon.Carregar_DataSet(sSQL);

                // One query per source: with three distinct sources the method runs four SELECTs
                // in total on the same connection.
                foreach (System.Data.DataRow myRow in dsDados_Fonte.Tables[0].Rows)
                {
                    objElementoGrupo = CALTARIX_Adicionar_Grupo(myRow["bcsgs_fonte"].ToString(), true);
                    // Doubling single quotes keeps a quote inside a source name from ending the
                    // SQL literal, so O'Neil becomes O''Neil.
                    sSQL = String.Format(@"SELECT * 
                                           FROM Bacen_SGS 
                                           WHERE bcsgs_fonte = '{0}' 
                                           ORDER BY bcsgs_nome",
                                       myRow["bcsgs_fonte"].ToString().Replace("'", "''"));

                    System.Data.DataSet dsDados_Pacote = myCon.Carregar_DataSet(sSQL);

                    foreach (System.Data.DataRow myRow_Pacote in dsDados_Pacote.Tables[0].Rows)
                    {
                        SGS_Elemento sgs;
                        sgs = new SGS_Elemento();
                        // The whole row travels with the element, so the view built on click can
                        // read any column without querying again.
                        sgs.dataRow = myRow_Pacote;
                        CALTARIX_Adicionar_Item(objElementoGrupo, myRow_Pacote["bcsgs_nome"].ToString(), sgs);

                        // A DBNull bcsgs_favorito counts as not favourite.
                        if (myRow_Pacote["bcsgs_favorito"] != DBNull.Value && Convert.ToBoolean(myRow_Pacote["bcsgs_favorito"]))
                        {
                            // Same SGS_Elemento instance as the source item, so both menu entries
                            // share one cached control.
                            CALTARIX_Adicionar_Item(objElementoGrupo_Favorito, myRow_Pacote["bcsgs_nome"].ToString(), sgs);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Util.Erros.Processar_Erro(ex);
            }
            finally
            {
                // Closes only when the connection reached the open state; a failed constructor
                // leaves myCon null and skips this.
                if (myCon != null && myCon.Estado_Conexao == System.Data.ConnectionState.Open)
                    myCon.Fechar();
                accordionControl_Menu.CALTARIX_Trabalho_Descansar();
            }
        }


        private AccordionControlElement CALTARIX_Adicionar_Grupo(String sDescricao, bool Expanded, System.Drawing.Image objImagem = null)
        {
            AccordionControlElement objElementoGrupo;
            objElementoGrupo = accordionControl_Menu.AddGroup();
            objElementoGrupo.Text = sDescricao;
            objElementoGrupo.Expanded = Expanded;

            if (objImagem != null)
            {
                objElementoGrupo.Image = objImagem;
            }

            return objElementoGrupo;
        }


        /// <summary>
        /// Every item subscribes to the same ObjItem_Click handler, which finds its data through
        /// Tag.
        /// </summary>
        private AccordionControlElement CALTARIX_Adicionar_Item(AccordionControlElement grupo, String sDescricao, SGS_Elemento sgs, System.Drawing.Image objImagem = null)
        {
            AccordionControlElement objElemento;
            objElemento = grupo.Elements.Add();
            objElemento.Text = sDescricao;
            objElemento.Tag = sgs;

            objElemento.Style = ElementStyle.Item;
            objElemento.Click += ObjItem_Click;
            objElemento.Enabled = true;

            if (objImagem != null)
            {
                objElemento.Image = objImagem;
            }

            return objElemento;
        }


        void ObjItem_Click(object sender, EventArgs e)
        {
            fluentDesignFormContainer_Main.CALTARIX_Trabalho_Iniciar();

            AccordionControlElement objElemento;
            objElemento = sender as AccordionControlElement;

            SGS_Elemento sgs = objElemento.Tag as SGS_Elemento;

            if(sgs.userControl == null)
            {
                // The title is fixed on first load, so an item opened first from Favoritos keeps
                // "Favoritos - name" when later reached from its source group.
                string myTitulo = objElemento.OwnerElement.Text + " - " + objElemento.Text;
                uscSGS myUsc = new uscSGS();
                myUsc.Dock = DockStyle.Fill;
                // Carregar reports failure by returning the exception rather than throwing it; on
                // failure nothing is cached, so the next click tries again.
                Exception myErro = myUsc.Carregar(sgs, myTitulo);
                if(myErro == null)
                {
                    sgs.userControl = myUsc;
                    fluentDesignFormContainer_Main.Controls.Clear();
                    fluentDesignFormContainer_Main.Controls.Add(myUsc);

                }
                else
                {
                    fluentDesignFormContainer_Main.CALTARIX_Trabalho_Descansar();
                    Util.Erros.Processar_Erro(myErro);
                }
            }
            else
            {
                // Clearing detaches the previous view without disposing it, which is what lets
                // cached controls be shown again.
                fluentDesignFormContainer_Main.Controls.Clear();
                fluentDesignFormContainer_Main.Controls.Add(sgs.userControl);
            }

            fluentDesignFormContainer_Main.CALTARIX_Trabalho_Descansar();
        }

    }

    /// <summary>
    /// Per-series holder: the data row from Carregar_Menu and the view lazily created by
    /// ObjItem_Click.
    /// </summary>
    public class SGS_Elemento
    {
        public System.Data.DataRow dataRow { get; set; } = null;
        public System.Windows.Forms.UserControl userControl { get; set; } = null;
    }
}
