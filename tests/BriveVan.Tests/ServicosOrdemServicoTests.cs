using System;
using System.Reflection;
using System.Runtime.Serialization;
using BriveVan.Componentes.Extensoes;
using BriveVan.Servicos.Manutencao_Ordem_Servico;
using DevExpress.XtraEditors;
using Xunit;

namespace BriveVan.Tests
{
    /// <summary>
    /// The service order's item panel (uscOrdem_Servico_Itens_Adicionar, in the dialog the items tab opens): the SIM / NÃO
    /// options of stock, printing and warranty reach the item as the user picked them. Its dialog
    /// (frmOrdem_Servico_Itens_Adicionar) keeps the buttons below the entry fields.
    /// </summary>
    public class ServicosOrdemServicoTests
    {
        static T Campo<T>(object objDono, string sNome)
        {
            return (T)objDono.GetType().GetField(sNome, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(objDono);
        }

        static object Chamar(object objDono, string sNome, params object[] args)
        {
            return objDono.GetType().GetMethod(sNome, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(objDono, args);
        }

        [Fact]
        public void Item_da_OS_leva_as_opcoes_SIM_e_NAO_escolhidas()
        {
            // The constructor ends in the price lists' connection, which has no server here: the panel is built by its
            // own steps, and its set-up runs up to that connection (the three option combos are filled by then).
            var usc = (uscOrdem_Servico_Itens_Adicionar)FormatterServices.GetUninitializedObject(typeof(uscOrdem_Servico_Itens_Adicionar));
            typeof(XtraUserControl).GetConstructor(Type.EmptyTypes).Invoke(usc, null);
            Chamar(usc, "InitializeComponent");
            Assert.ThrowsAny<Exception>(() => Chamar(usc, "Inicializar_Componentes"));

            using (usc)
            {
                Campo<ComboBoxEdit>(usc, "comboBoxEdit_Estoque").CALTARIX_Posicionar_Item("1");   // SIM
                Campo<ComboBoxEdit>(usc, "comboBoxEdit_Impresso").CALTARIX_Posicionar_Item("0");  // NÃO
                Campo<ComboBoxEdit>(usc, "comboBoxEdit_Garantia").CALTARIX_Posicionar_Item("1");  // SIM

                var objItem = usc.Pegar_Item();

                Assert.True(objItem.Movimenta_Estoque);
                Assert.False(objItem.Sai_Impresso);
                Assert.True(objItem.Em_Garantia);
            }
        }

        [Fact]
        public void Dialogo_do_item_deixa_os_botoes_abaixo_dos_campos()
        {
            // The constructor ends in the item panel's connection, which has no server here: the designer's layout is in
            // place by then.
            var frm = (frmOrdem_Servico_Itens_Adicionar)FormatterServices.GetUninitializedObject(typeof(frmOrdem_Servico_Itens_Adicionar));
            Assert.ThrowsAny<Exception>(() => typeof(frmOrdem_Servico_Itens_Adicionar).GetConstructors()[0].Invoke(frm, new object[] { null, null, false }));

            using (frm)
            {
                frm.PerformLayout();
                var objCampos = Campo<System.Windows.Forms.Control>(frm, "xtraUserControl_Main");
                var objBotoes = Campo<System.Windows.Forms.Control>(frm, "panelControl_Botoes");

                Assert.True(objBotoes.Height > 0);
                Assert.Equal(objBotoes.Top, objCampos.Bottom);
            }
        }
    }
}
