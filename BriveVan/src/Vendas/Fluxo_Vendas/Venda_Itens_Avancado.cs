using System;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;

namespace BriveVan.Vendas.Fluxo_Vendas
{
    //
    // Botão Avançado da tela de Itens do documento de venda.
    //
    // Um botão do ribbon com um PopupMenu ancorado nele, que as telas de cada documento vão enchendo.
    // O botão só aparece depois que alguma opção é adicionada.
    //
    public class Venda_Itens_Avancado
    {
        private readonly BarButtonItem myBotao;
        private readonly RibbonControl myRibbon;
        private readonly PopupMenu myMenu;

        public Venda_Itens_Avancado(BarButtonItem botao, RibbonControl ribbon, System.ComponentModel.IContainer components)
        {
            myBotao = botao;
            myRibbon = ribbon;
            // The menu belongs to the form's components container, so it is disposed with the
            // form.
            myMenu = new PopupMenu(components);
            myMenu.Ribbon = ribbon;

            myBotao.ButtonStyle = BarButtonStyle.DropDown;
            myBotao.ActAsDropDown = true;
            myBotao.DropDownControl = myMenu;
            // Hidden until the first Adicionar, so an empty menu never shows.
            myBotao.Visibility = BarItemVisibility.Never;
        }

        /// <summary>
        /// Adiciona uma opção no menu do Avançado. Se a ação vier null, a opção não faz nada.
        /// </summary>
        public BarButtonItem Adicionar(string sTitulo, string sNome, Action acao)
        {
            BarButtonItem objItem = new BarButtonItem() { Caption = sTitulo, Name = sNome };

            // The item is registered in the ribbon's Items before it is linked into the menu bound
            // to that ribbon.
            myRibbon.Items.Add(objItem);
            myMenu.AddItem(objItem);

            objItem.ItemClick += (s, e) => acao?.Invoke();

            myBotao.Visibility = BarItemVisibility.Always;

            return objItem;
        }

        public bool Editavel
        {
            // Only the button is disabled. The options already added stay in the menu.
            set => myBotao.Enabled = value;
        }
    }
}
