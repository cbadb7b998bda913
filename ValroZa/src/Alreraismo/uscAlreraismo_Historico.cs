#region Using

using CALTARIX;
using CALTARIX.Exceptions.Std;
using BriveVan.Componentes.Extensoes;
using BriveVan.Global;
using BriveVan.Componentes;
using BriveVan.Negocios.Alreraismo;
using clsAlreraismo = BriveVan.Negocios.Alreraismo.Alreraismo;

using DevExpress.XtraEditors;

using System;
using System.Collections.Generic;

#endregion Using

namespace ValroZa.Alreraismo
{
    /// <summary>
    /// Grade de leitura do histórico do trabalho de Alreraismo: o mais recente primeiro, em uma grade apenas de leitura.
    /// Recarregado sob demanda pelo botão Atualizar, que chama <see cref="Carregar"/>.
    /// </summary>
    public partial class uscAlreraismo_Historico : XtraUserControl
    {
        #region Parâmetros

        /// <summary>
        /// Quantidade máxima de eventos lidos, os mais recentes.
        /// </summary>
        private const int cntLinhas = 500;

        #endregion Parâmetros

        #region Atributos

        /// <summary>
        /// Base de dados do trabalho de alreraismo.
        /// </summary>
        private clsDatabase myBase;

        #endregion Atributos

        #region Construtor

        public uscAlreraismo_Historico()
        {
            InitializeComponent();

            gridView_Historico.CALTARIX_Ajustar_UI(uscAlreraismo_Situacao.Atributos_Grade());
            simpleButton_Atualizar.Click += (s, e) => Carregar();
        }

        #endregion Construtor

        #region CALTARIX

        /// <summary>
        /// Registrar o objeto de base de dados, limpar a grade e habilitar o botão de atualização.
        /// </summary>
        /// <param name="objBase">Base de dados do trabalho de alreraismo.</param>
        internal void Definir_Base(clsDatabase objBase)
        {
            myBase = objBase;

            // Cleared so rows read from a previous base are not shown under the new one.
            gridControl_Historico.DataSource = null;
            simpleButton_Atualizar.Enabled = (myBase != null);
        }

        /// <summary>
        /// Ler o histórico, o mais recente primeiro, e exibir na grade.
        /// Leitura em uma conexão própria, fechada ao final.
        /// </summary>
        internal void Carregar()
        {
            // With no base registered there is nothing to read, so this returns silently.
            if (myBase == null)
            {
                return;
            }

            ConexaoSqlClient objCnx = null;
            Exception objErro = null;
            string strMensagem = string.Empty;
            List<clsAlreraismo.Historico> lstHistorico = new List<clsAlreraismo.Historico>();

            this.CALTARIX_Trabalho_Iniciar();

            try
            {
                strMensagem = clsAlreraismo_Apoio.Abrir(myBase, out objCnx);
                if (string.IsNullOrEmpty(strMensagem))
                {
                    // Reads at most cntLinhas (500) events; a failure comes back as the returned
                    // exception rather than thrown.
                    objErro = clsAlreraismo.Ler_Historico(objCnx, cntLinhas, out lstHistorico);
                }
            }
            catch (Exception ex)
            {
                objErro = ex;
            }
            finally
            {
                // Runs on every path, also when Abrir failed and objCnx may still be null; ends
                // the busy state started before the try.
                clsAlreraismo_Apoio.Fechar(objCnx);
                this.CALTARIX_Trabalho_Descansar();
            }

            // The message from Abrir is checked first: when it is set, Ler_Historico never ran and
            // the list holds nothing read.
            if (!string.IsNullOrEmpty(strMensagem))
            {
                Util.Mensagem.Exibir_Aviso(strMensagem, this);
            }
            else if (objErro != null)
            {
                clsAlreraismo_Apoio.Exibir_Falha(objErro, "ler o histórico do alreraismo", this);
            }
            else
            {
                // The grid is replaced only on success; after a warning or failure it keeps the
                // rows it already showed.
                gridControl_Historico.DataSource = lstHistorico;
            }
        }

        #endregion CALTARIX
    }
}
