/*
 * Static helpers that update the main MDI form's ribbon and status bar. They fill the footer items
 * with the branch, the SQL server and database, and the session and user. They run a timer-driven
 * connection pool indicator, enable ribbon buttons by access rights read from each button's Tag,
 * and select the first merged ribbon page. Preparar_Indicador_Pool hooks the timer tick and then
 * refreshes at once, and each refresh compares against the last caption held in a static field.
 */
using CALTARIX;
using BriveVan.Componentes.Extensoes;
using BriveVan.Objetos;
using DevExpress.XtraBars;
using System;
using System.Windows.Forms;
using Util;

namespace BriveVan
{
    public static class mdiPrincipal_RibbonForm
    {
        /// <summary>
        /// Holds the last caption shown so the caption and tooltip are rebuilt only when the text
        /// changes. The text always starts with "CNX", so the first refresh always differs from
        /// this empty start value.
        /// </summary>
        static string myUltimo_Texto_Pool = string.Empty;

        #region Métodos
        internal static void Atualizar_Indicadores_Rodape(mdiPrincipal mdiPrincipal)
        {
            mdiPrincipal.barStaticItem_Filial.Caption = String.Format(Idiomas.Mensagens_Telas.mdiPrincipal___Filial_Rodape, Logon.Filial_Atual.Fantasia);
            mdiPrincipal.barButtonItem_Servidor.Caption = String.Format("{0} [{1}]", Logon.SQL_Servidor, Logon.SQL_Banco_Dados);
            mdiPrincipal.barStaticItem_Usuario.Caption = String.Format("{0}: {1} [{2}]", Sessao.Sessao_Atual.ID, Logon.Usuario_Logado.Nome_Login, Logon.Usuario_Logado.Nome);
        }

        internal static void Preparar_Indicador_Pool(mdiPrincipal mdiPrincipal)
        {
            mdiPrincipal.timerDiagnostico_Pool.Tick += delegate
            {
                Atualizar_Indicador_Pool(mdiPrincipal);
            };

            mdiPrincipal.timerDiagnostico_Pool.Start();
            // Refreshes once right away so the indicator has a value before the first tick.
            Atualizar_Indicador_Pool(mdiPrincipal);
        }

        static void Atualizar_Indicador_Pool(mdiPrincipal mdiPrincipal)
        {
            // With 5 live connections and a peak of 12 this gives "CNX 005/012", and with 2 pool
            // clears it becomes "CNX 005/012 *2".
            var texto = string.Format("CNX {0:000}/{1:000}", ConexaoSqlClient.Conexoes_Vivas, ConexaoSqlClient.Pico_Conexoes_Vivas);

            if (ConexaoSqlClient.Total_Limpezas_Pool > 0)
                texto = string.Format("{0} *{1}", texto, ConexaoSqlClient.Total_Limpezas_Pool);

            if (texto == myUltimo_Texto_Pool)
                return;

            myUltimo_Texto_Pool = texto;

            mdiPrincipal.barStaticItem_Diagnostico_Pool.Caption = texto;
            mdiPrincipal.barStaticItem_Diagnostico_Pool.CALTARIX_Criar_SuperToolTip(Idiomas.Mensagens_Telas.mdiPrincipal___Pool_Titulo, null, ConexaoSqlClient.Diagnostico_Pool());
        }

        /// <summary>
        /// Only items whose exact type is BarButtonItem and whose Tag parses as a Guid are checked,
        /// and all other items keep their state. The outer catch swallows any failure, so buttons
        /// already handled keep the state set for them.
        /// </summary>
        internal static void Verificar_Direitos_BarButtonItem(mdiPrincipal mdiPrincipal)
        {
            try
            {
                foreach (var item in mdiPrincipal.ribbonPrincipal.Items)
                {
                    //Não deve verificar o botâo Adicionar Página, deve apenas verificar o Botao Indicador Conexao e todos os BarButtonItem.
                    if (item.GetType() == typeof(BarButtonItem) && (item as BarButtonItem).Tag != null && Guid.TryParse((item as BarButtonItem).Tag.ToString(), out Guid IdMenu))
                    {
                        // A failed access check disables that button and the loop goes on.
                        try
                        {
                            (item as BarButtonItem).Enabled = Logon.Possui_Acesso(new clsMenu(null) { ID = Guid.Parse((item as BarButtonItem).Tag.ToString()) });
                        }
                        catch
                        {
                            (item as BarButtonItem).Enabled = false;
                        }
                    }
                }
            }
            catch
            {
                //ignoro falha para Rodar em qualquer versão do ERP...
            }
        }

        internal static void ribbonPrincipal_Merge(mdiPrincipal mdiPrincipal)
        {

            // The first merged page is selected only when a child has merged pages, and otherwise
            // the selection is left as it is.
            if (mdiPrincipal.ribbonPrincipal.MergedPages.Count > 0)
                mdiPrincipal.ribbonPrincipal.SelectedPage = (mdiPrincipal.ribbonPrincipal.MergedPages[0]);
        }
        #endregion
    }
}
