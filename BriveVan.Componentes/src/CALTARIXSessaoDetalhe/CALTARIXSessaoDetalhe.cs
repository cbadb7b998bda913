using System;
using System.ComponentModel;
using System.Windows.Forms;
using CALTARIX;
using DevExpress.XtraEditors;
using BriveVan.Objetos;

namespace BriveVan.Componentes.CALTARIXSessaoDetalhe
{
    /// <summary>
    /// Who and when, as the screens show the creation or the last change of a record: the user of a session (and its
    /// workstation) and a date. An empty session or date shows nothing.
    /// </summary>
    public class CALTARIXSessaoDetalhe : XtraUserControl
    {
        private readonly LabelControl labelControl_Usuario = new LabelControl { Dock = DockStyle.Left, Name = "labelControl_Usuario", AutoSizeMode = LabelAutoSizeMode.Horizontal };
        private readonly LabelControl labelControl_Data = new LabelControl { Dock = DockStyle.Right, Name = "labelControl_Data", AutoSizeMode = LabelAutoSizeMode.Horizontal };
        private clsSessao mySessao;
        private DateTime myData;

        [Browsable(false)]
        public clsSessao CALTARIX_Sessao
        {
            get => mySessao;
            set { mySessao = value; Atualizar(); }
        }

        public DateTime CALTARIX_Data
        {
            get => myData;
            set { myData = value; Atualizar(); }
        }

        public CALTARIXSessaoDetalhe()
        {
            Controls.Add(labelControl_Usuario);
            Controls.Add(labelControl_Data);
            Size = new System.Drawing.Size(300, 20);
        }

        /// <summary>Reads the session by its number on the given connection, which stays open.</summary>
        public void CALTARIX_Carregar(ConexaoSqlClient objConexao, int iSessao_ID, DateTime dData)
        {
            clsSessao objSessao = new clsSessao(null, objConexao) { ID = iSessao_ID.ToString() };
            objSessao.Carregar();
            CALTARIX_Sessao = objSessao;
            CALTARIX_Data = dData;
        }

        private void Atualizar()
        {
            string sUsuario = mySessao?.Usuario?.Nome ?? string.Empty;
            if (sUsuario != string.Empty && !string.IsNullOrWhiteSpace(mySessao.Nome_Estacao)) { sUsuario += " (" + mySessao.Nome_Estacao.Trim() + ")"; }
            labelControl_Usuario.Text = sUsuario;
            labelControl_Data.Text = myData.Year > 1 ? myData.ToString("g") : string.Empty;
        }
    }
}
