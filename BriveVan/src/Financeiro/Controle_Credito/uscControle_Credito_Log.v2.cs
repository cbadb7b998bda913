/*
 * Shows the credit-control log for one client inside an events-log control that fills this
 * control. The caller sets the client with Definir_Cliente, then calls Carregar. The ribbon's
 * refresh button calls Carregar again, and its close button closes the hosting form.
 */
using BriveVan.Componentes;
using BriveVan.Componentes.Extensoes;
using BriveVan.Negocios.Financeiro.Controle_Credito;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;

namespace BriveVan.Financeiro.Controle_Credito
{
    /// <summary>
    /// Reutiliza a infraestrutura de log existente para exibir o log
    /// do Controle de Credito de um cliente.
    /// </summary>
    [System.ComponentModel.ToolboxItem(false)]
    public class uscControle_Credito_Log : System.Windows.Forms.UserControl
    {
        private BriveVan._Painel_Controle.Eventos.uscEventos_Log myLog =
            new BriveVan._Painel_Controle.Eventos.uscEventos_Log();

        /// <summary>
        /// Stays empty until Definir_Cliente runs, and a null ID is stored as empty, so Chave_Log
        /// never gets null.
        /// </summary>
        private string myCliente_ID = string.Empty;

        public uscControle_Credito_Log()
        {
            myLog.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Controls.Add(myLog);
        }

        public void Definir_Cliente(string sCliente_ID) { myCliente_ID = sCliente_ID ?? string.Empty; }

        public void Carregar()
        {
            // The finally block ends the busy indicator even if loading throws, so it is never
            // left running.
            Util.Trabalho.Iniciar(true);
            try
            {
                // The inner control loads by the log key derived from the client ID.
                myLog.Carregar_Controle_Credito(
                    Controle_Credito_Cliente.Chave_Log(myCliente_ID), null);
            }
            finally
            {
                Util.Trabalho.Descansar();
            }
        }

        public void Criar_Ribbon(RibbonPage objRibbonPage)
        {
            var oPage_Log = objRibbonPage.CALTARIX_Criar_Grupo("Log", "ribbonPageGroup_Log");
            oPage_Log.Tag = "##";
            oPage_Log.CALTARIX_Criar_Botao_Atualizar_Grid().ItemClick +=
                new ItemClickEventHandler((s, e) => Carregar());

            var oPage_Fechar = objRibbonPage.CALTARIX_Criar_Grupo("Fechar", "ribbonPageGroup_Fechar");
            oPage_Fechar.Tag = "##";
            // ParentForm must be set when the button is clicked, so this control has to sit on a
            // form by then.
            oPage_Fechar.CALTARIX_Criar_Botao_Fechar().ItemClick +=
                new ItemClickEventHandler((e, s) => this.ParentForm.Close());
        }
    }
}
