/*
 * Static helpers act on the main form passed in. They set footer captions from logon and session
 * data, keep a connection-pool indicator refreshed by the form's timer, enable ribbon buttons by
 * the user's access rights, and select the first merged ribbon page. The pool indicator rebuilds
 * its caption and tooltip only when its text changes, using a static cache shared by every caller.
 */
using System;
using CALTARIX;
using DevExpress.XtraBars;
using BriveVan.Componentes.Extensoes;

namespace BriveVan
{
    public static class mdiPrincipal_RibbonForm
    {
        internal static void Atualizar_Indicadores_Rodape(mdiPrincipal mdiPrincipal)
        {
            mdiPrincipal.barStaticItem_Filial.Caption = string.Format(Idiomas.Mensagens_Telas.mdiPrincipal___Filial_Rodape, Util.Logon.Filial_Atual.Fantasia);
            mdiPrincipal.barButtonItem_Servidor.Caption = string.Format("{0} [{1}]", Util.Logon.SQL_Servidor, Util.Logon.SQL_Banco_Dados);
            // Shows session ID, login name and full name, e.g. "12: login [Name]".
            mdiPrincipal.barStaticItem_Usuario.Caption = string.Format("{0}: {1} [{2}]", Util.Sessao.Sessao_Atual.ID, Util.Logon.Usuario_Logado.Nome_Login, Util.Logon.Usuario_Logado.Nome);
       }


        // Indicador do pool de conexoes no rodape, atualizado pelo timerDiagnostico_Pool.
        internal static void Preparar_Indicador_Pool(mdiPrincipal mdiPrincipal)
        {
            mdiPrincipal.timerDiagnostico_Pool.Tick += (s, e) => Atualizar_Indicador_Pool(mdiPrincipal);
            mdiPrincipal.timerDiagnostico_Pool.Start();
            // Runs once right away so the indicator is filled before the first timer tick.
            Atualizar_Indicador_Pool(mdiPrincipal);
        }

        /// <summary>
        /// Starts empty, so the first update always writes the caption and tooltip.
        /// </summary>
        static string myUltimo_Texto_Pool = string.Empty;

        private static void Atualizar_Indicador_Pool(mdiPrincipal mdiPrincipal)
        {
            // With 7 live connections and a peak of 12 this gives "CNX 007/012"; after 2 pool
            // clears it becomes "CNX 007/012 *2".
            string texto = string.Format("CNX {0:000}/{1:000}", CALTARIX.ConexaoSqlClient.Conexoes_Vivas, CALTARIX.ConexaoSqlClient.Pico_Conexoes_Vivas);
            if (CALTARIX.ConexaoSqlClient.Total_Limpezas_Pool > 0)
                texto = string.Format("{0} *{1}", texto, CALTARIX.ConexaoSqlClient.Total_Limpezas_Pool);

            // Unchanged text skips the caption and tooltip rebuild on this tick.
            if (texto == myUltimo_Texto_Pool) return;
            myUltimo_Texto_Pool = texto;

            mdiPrincipal.barStaticItem_Diagnostico_Pool.Caption = texto;
            ExtSuperToolTip.CALTARIX_Criar_SuperToolTip(mdiPrincipal.barStaticItem_Diagnostico_Pool, Idiomas.Mensagens_Telas.mdiPrincipal___Pool_Titulo, null,
                                                    CALTARIX.ConexaoSqlClient.Diagnostico_Pool());
        }


        internal static void Verificar_Direitos_BarButtonItem(mdiPrincipal mdiPrincipal)
        {
            // A failed access check disables that button and the loop goes on; any other exception
            // stops the loop silently, so buttons not yet visited keep their current state.
            try
            {
                foreach (var i in mdiPrincipal.ribbonPrincipal.Items)
                {
                    // Exact type match, so subclasses of BarButtonItem are skipped too.
                    if (i.GetType() != typeof(BarButtonItem)) continue;

                    // Only items whose Tag parses as a Guid are checked; other buttons keep their
                    // Enabled state.
                    if ((((BarButtonItem)i).Tag != null) && (Guid.TryParse(((BarButtonItem)i).Tag.ToString(), out Guid menuID)))
                    {
                        var bbi = i as BarButtonItem;
                        var item = new Objetos.clsMenu(null) { ID = Guid.Parse(((BarButtonItem)i).Tag.ToString()) };
                        try
                        {
                            ((BarButtonItem)bbi).Enabled = Util.Logon.Possui_Acesso(item);
                        }
                        catch
                        {
                            ((BarButtonItem)bbi).Enabled = false;
                        }
                    }
                }
            }
            catch
            {
            }
        }

        internal static void ribbonPrincipal_Merge(mdiPrincipal mdiPrincipal)
        {
            // With no merged pages the current selection stays as is.
            if (mdiPrincipal.ribbonPrincipal.MergedPages.Count > 0) 
                mdiPrincipal.ribbonPrincipal.SelectedPage = mdiPrincipal.ribbonPrincipal.MergedPages[0];
        }
   }
}
