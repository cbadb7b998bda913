/*
 * Ribbon form for maintaining goal schemes. On load it wires its event handlers, fills the combo
 * with the goals read from the database, and stores one reusable user control in the Tag of each
 * accordion element. Picking a goal in the combo enables the accordion and loads a panel. Clicking
 * an element also loads its panel. Carregar_Painel swaps the control in the main panel, removes
 * ribbon groups tagged "##", lets the control build its own groups and load the goal, then hands
 * the ribbon to the MDI form. The Definir button opens an edit dialog for the selected client or
 * seller and reloads the active control only when that dialog returns OK.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraBars.Navigation;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors;
using static BriveVan.Util;
using CALTARIX;
using CALTARIX.Winforms;

namespace BriveVan.Vendas.Metas
{
    public partial class frmManutencao_Metas : DevExpress.XtraBars.Ribbon.RibbonForm
    {
        // Controles
        uscManutecao_Metas_Cliente myManutecao_Metas_Cliente = new uscManutecao_Metas_Cliente();
        /// <summary>
        /// Both controls are created once with the form. Carregar_Painel uses
        /// panelControl_Main.Controls.Clear, which only detaches them, so the same instances are
        /// added back each time the user switches panels.
        /// </summary>
        uscManutecao_Metas_Reunioes_Vendedor myManutecao_Metas_Vendedor = new uscManutecao_Metas_Reunioes_Vendedor();

        #region Construtores

        /// <summary>
        /// Only builds the designer layout; the event handlers are attached later, in the Load
        /// handler.
        /// </summary>
        public frmManutencao_Metas()
        {
            InitializeComponent();
        }

        #endregion

        #region Eventos
        private void frmManutencao_Metas_Load(object sender, EventArgs e)
        {
            // The accordion starts disabled in the designer, so its Click handlers cannot fire
            // until a goal is picked in the combo. By then Inicializar_Componentes has set the
            // Tags they read.
            comboBoxEdit_Metas.SelectedIndexChanged += new EventHandler(ComboBoxEdit_Metas_SelectedIndexChanged);
            accordionControlElement_Meta_Venda_Cliente.Click += new EventHandler(AccordionControlElement_Meta_Click);
            accordionControlElement_Meta_Reunioes_Vendedores.Click += new EventHandler(AccordionControlElement_Meta_Reunioes_Vendedores_Click);
            barButtonItem_Definir.ItemClick += new ItemClickEventHandler(BarButtonItem_Definir_ItemClick);

            // Inicializar Componentes
            Inicializar_Componentes();
        }

        /// <summary>
        /// The title is built from the parent element's text, e.g. "Meta" + " - " + "Reuniões
        /// Diárias" gives "Meta - Reuniões Diárias".
        /// </summary>
        private void AccordionControlElement_Meta_Reunioes_Vendedores_Click(object sender, EventArgs e)
        {
            // Pegar dados da Meta
            Objetos.clsGR_Meta myMeta = new Objetos.clsGR_Meta(Sessao.Sessao_Atual, Logon.String_Conexao);

            // Combo items are Dicionario objects built from each goal's ID and Nome, so the ID is
            // read back from the selected item.
            myMeta.ID = Dicionario.Pegar_Chave(comboBoxEdit_Metas.SelectedItem);

            // Pegar Titulo
            string myTitulo = (sender as AccordionControlElement).OwnerElement.Text + " - " + (sender as AccordionControlElement).Text;

            Carregar_Painel(myTitulo, myMeta, (sender as AccordionControlElement).Tag as Control);
        }

        /// <summary>
        /// Picks the dialog by the selected element's visible text. If a designer Text value
        /// changes, that branch no longer matches and nothing happens.
        /// </summary>
        private void BarButtonItem_Definir_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Verificar qual Meta está ativa (por Cliente ou por Reuniões)
            if (accordionControl_Metas.SelectedElement?.Text?.ToString() == "Por Cliente")
            {
                // Verificar Cliente Selecionado
                if (myManutecao_Metas_Cliente.Cliente == null)
                    return;

                // Mostrar janela de Edição
                Objetos.clsGR_Meta myMeta = new Objetos.clsGR_Meta(null);

                // This goal object only carries the ID into the dialog; the control is later
                // reloaded with this same object.
                myMeta.ID = Dicionario.Pegar_Chave(comboBoxEdit_Metas.SelectedItem);

                Objetos.clsCliente myCliente = new Objetos.clsCliente(null);

                // Only the ID of the client chosen in the control is copied; with no client chosen
                // the method already returned.
                myCliente.ID = myManutecao_Metas_Cliente.Cliente.ID;

                BriveVan.Vendas.Metas.frmMeta_Cliente myFrm = new frmMeta_Cliente();

                myFrm.Carregar(myCliente, myMeta);

                // The client panel is reloaded only when the dialog confirms with OK, so
                // cancelling leaves its current view as it was.
                if (myFrm.ShowDialog() == DialogResult.OK)
                {
                    // Recarregar
                    myManutecao_Metas_Cliente.Carregar(myMeta);
                }
            }
            else if (accordionControl_Metas.SelectedElement?.Text?.ToString() == "Reuniões Diárias")
            {
                // Mostrar janela de Edição
                Objetos.clsGR_Meta myMeta = new Objetos.clsGR_Meta(null);

                myMeta.ID = Dicionario.Pegar_Chave(comboBoxEdit_Metas.SelectedItem);

                Objetos.clsVendedor myVendedor = new Objetos.clsVendedor(Sessao.Sessao_Atual, Logon.String_Conexao);

                // The seller comes from the reunion control and is reloaded with Carregar, so the
                // dialog works on current data instead of the copy the control holds.
                myVendedor.ID = myManutecao_Metas_Vendedor.Vendedor.ID;

                // Pegar Vendedor atual atualizado
                myVendedor.Carregar();

                BriveVan.Vendas.Metas.frmMeta_Reunioes_Vendedor myFrm = new frmMeta_Reunioes_Vendedor();

                // Meta and Vendedor are assigned before Carregar so that the dialog's Carregar has
                // both.
                myFrm.Meta = myMeta;

                myFrm.Vendedor = myVendedor;


                myFrm.Carregar();

                if (myFrm.ShowDialog() == DialogResult.OK)
                {
                    // Recarregar
                    myManutecao_Metas_Vendedor.Carregar(myMeta);
                }
            }
        }

        private void AccordionControlElement_Meta_Click(object sender, EventArgs e)
        {
            // Pegar dados da Meta
            Objetos.clsGR_Meta myMeta = new Objetos.clsGR_Meta(Sessao.Sessao_Atual, Logon.String_Conexao);

            myMeta.ID = Dicionario.Pegar_Chave(comboBoxEdit_Metas.SelectedItem);

            // Pegar Titulo
            string myTitulo = (sender as AccordionControlElement).OwnerElement.Text + " - " + (sender as AccordionControlElement).Text;

            Carregar_Painel(myTitulo, myMeta, (sender as AccordionControlElement).Tag as Control);
        }

        /// <summary>
        /// The first selection has no selected element, so the else branch opens the client panel.
        /// Later changes keep "Reuniões Diárias" if it was active and otherwise fall back to the
        /// client panel.
        /// </summary>
        private void ComboBoxEdit_Metas_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Pegar Meta
            Objetos.clsGR_Meta myMeta = new Objetos.clsGR_Meta(Sessao.Sessao_Atual, Logon.String_Conexao);

            myMeta.ID = Dicionario.Pegar_Chave(comboBoxEdit_Metas.SelectedItem);

            accordionControl_Metas.Enabled = true;

            // Habilitar os elementos de tela
            if (accordionControl_Metas.SelectedElement?.Text?.ToString() == "Reuniões Diárias")
            {
                // Carregar usando o painel da seleção anterior
                Carregar_Painel(accordionControlElement_Meta_Reunioes_Vendedores.Text, myMeta, accordionControlElement_Meta_Reunioes_Vendedores.Tag as Control);

                // The element is selected after its panel is loaded, so the Definir handler's text
                // check matches the panel shown.
                accordionControl_Metas.SelectedElement = accordionControlElement_Meta_Reunioes_Vendedores;
            }
            else
            {
                Carregar_Painel( accordionControlElement_Meta_Venda_Cliente.Text, myMeta, accordionControlElement_Meta_Venda_Cliente.Tag as Control);

                accordionControl_Metas.SelectedElement = accordionControlElement_Meta_Venda_Cliente;
            }
        }

        #endregion

        #region Pre-definidos

        /// <summary>
        /// Must run before any panel loads: it fills the combo and sets the Tags that the click
        /// handlers and Carregar_Painel depend on.
        /// </summary>
        private void Inicializar_Componentes()
        {
            // Preencher estrutura visual
            ribbon_Principal.Images = CALTARIX.Winforms.Util.Criar_ImageCollection_16();
            ribbon_Principal.LargeImages = CALTARIX.Winforms.Util.Criar_ImageCollection_32();

            barButtonItem_Definir.LargeImageIndex = 58;
            barButtonItem_Definir.ImageIndex = 58;
            // Definir stays disabled until Carregar_Painel loads one of the two known controls.
            barButtonItem_Definir.Enabled = false;

            // Criar Conexão
            ConexaoSqlClient myConn = new ConexaoSqlClient(Util.Logon.String_Conexao);

            // Pegar as Metas cadastradas
            List<Objetos.clsGR_Meta> myMetas = Objetos.clsGR_Meta.Pegar_Metas(myConn);

            // Colocar Itens na combo
            comboBoxEdit_Metas.Properties.BeginUpdate();

            // Each goal becomes a Dicionario(ID, Nome) item; an empty list leaves the combo empty
            // and the accordion disabled.
            foreach (Objetos.clsGR_Meta myMeta in myMetas)
            {
                comboBoxEdit_Metas.Properties.Items.Add(new Dicionario(myMeta.ID, myMeta.Nome));
            }

            comboBoxEdit_Metas.Properties.EndUpdate();

            // Fechar Conexão
            myConn.Fechar();

            // The connection is only used to read the goal list and is closed right after.
            myConn = null;

            // Colocar Controles nas áreas
            accordionControlElement_Meta_Venda_Cliente.Tag = myManutecao_Metas_Cliente;

            // These Tags link each accordion element to the control it shows.
            accordionControlElement_Meta_Reunioes_Vendedores.Tag = myManutecao_Metas_Vendedor;
        }

        /// <summary>
        /// Order matters: old dynamic groups are removed first, then the new control is placed,
        /// builds its ribbon groups and loads the goal, and only then is the ribbon merged into the
        /// MDI form.
        /// </summary>
        private void Carregar_Painel(string sTitulo, Objetos.clsGR_Meta objMeta, Control objControle)
        {
            // Limpar Ribbon
            Limpar_Ribbon(ribbonPage_Meta);

            // Limpar Painel Main
            panelControl_Main.Controls.Clear();

            // Colocar controle dentro do painel
            panelControl_Main.Controls.Add(objControle);
            // Definir is re-enabled only when the control is one of the two known types; a null or
            // other control leaves it disabled.
            barButtonItem_Definir.Enabled = false;

            // Criar Opções do Ribbon
            if (objControle is uscManutecao_Metas_Cliente)
            {
                (objControle as uscManutecao_Metas_Cliente).Criar_RibbonPage(ribbonPage_Meta);

                (objControle as uscManutecao_Metas_Cliente).Carregar(objMeta);

                barButtonItem_Definir.Enabled = true;
            }

            // A separate if, not else; the two types are distinct, so at most one branch runs.
            if (objControle is uscManutecao_Metas_Reunioes_Vendedor)
            {
                (objControle as uscManutecao_Metas_Reunioes_Vendedor).Criar_RibbonPage(ribbonPage_Meta);

                (objControle as uscManutecao_Metas_Reunioes_Vendedor).Carregar(objMeta);

                barButtonItem_Definir.Enabled = true;
            }

            // Atualizar Merge
            Util.FormularioMDI.Atualizar_Merge(ribbon_Principal);

            // After the merge, the goal page is made the active ribbon page in the MDI form.
            Util.FormularioMDI.Selecionar_RibbonPage(ribbonPage_Meta);

            // Expandir Menu na linha
            accordionControl_Metas.ExpandAll();
            accordionControl_Metas.Cursor = Cursors.Arrow;
        }

        /// <summary>
        /// Removes only groups whose Tag is "##", along with their bar items, so the designer's
        /// untagged "Principal" group and its Definir button survive every call.
        /// </summary>
        private void Limpar_Ribbon(RibbonPage ribbonPage)
        {
            // Usado quando se deseja inserir dados dinamicamente, para normalmente consultas realizadas na tela

            RibbonPageGroupCollection myGroups = ribbonPage.Groups;

            // Groups are collected first and removed after the loop, since removing them from
            // ribbonPage.Groups during the foreach would break the enumeration.
            var myremoverGroups = new List<RibbonPageGroup>();

            foreach (RibbonPageGroup myGroup in myGroups)
            {
                if (myGroup.Tag != null)
                {
                    if (myGroup.Tag.ToString() == "##")
                    {
                        // Pegar Items Links
                        RibbonPageGroupItemLinkCollection myItemLinks = myGroup.ItemLinks;

                        // Each linked item is also removed from the ribbon's Items, so repeated
                        // panel switches do not keep adding items to the ribbon.
                        for (int i = 0; i < myItemLinks.Count; i++)
                        {
                            // Pegar Item
                            DevExpress.XtraBars.BarItem myItem = myItemLinks[i].Item;

                            // Remover da criação do Ribbon
                            ribbonPage.Ribbon.Items.Remove(myItem);
                        }

                        myremoverGroups.Add(myGroup);
                    }
                }
            }

            // Removendo grupos
            foreach (var myRemover in myremoverGroups)
            {
                ribbonPage.Groups.Remove(myRemover);
            }
        }

        #endregion
    }
}
