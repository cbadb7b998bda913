using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CALTARIX;
using BriveVan.Componentes.Filtros;
using BriveVan.Objetos;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;

namespace BriveVan._Painel_Controle.Parametros
{
    /// <summary>
    /// Written from its callers (frmParametros.cs and the parameter tabs written from it): the shared body of the
    /// parameter tabs that stood in no part. As the built tabs do, each field's Tag holds the parameter key (clsParametro),
    /// the value is read with clsParametro.Pegar when the tab opens, and a change is written through UtilParametros
    /// (check box on change, text and number on double click, e-mail account and template on change), never while loading.
    /// </summary>
    public class uscParametros_Campos : XtraUserControl
    {
        bool myCarregando;
        readonly LayoutControl myLayoutControl;
        LayoutControlGroup myGrupo;
        readonly List<Action<ConexaoSqlClient>> myCargas = new List<Action<ConexaoSqlClient>>();

        protected uscParametros_Campos()
        {
            Dock = DockStyle.Fill;
            myLayoutControl = new LayoutControl { Dock = DockStyle.Fill };
            Controls.Add(myLayoutControl);
            myGrupo = myLayoutControl.Root;
        }

        /// <summary>Starts a titled section; the fields added next go into it.</summary>
        protected void Grupo(string sTitulo)
        {
            myGrupo = myLayoutControl.Root.AddGroup(sTitulo);
        }

        void Adicionar(string sTitulo, string sParametro, Control objControle, Action<ConexaoSqlClient> objCarga)
        {
            objControle.Tag = sParametro;
            objControle.Name = sParametro;
            myLayoutControl.Controls.Add(objControle);
            myGrupo.AddItem(sTitulo, objControle);
            myCargas.Add(objCarga);
        }

        /// <summary>A flag stored as "1" / "0".</summary>
        protected void Marcar(string sParametro, string sTitulo)
        {
            CheckEdit checkEdit = new CheckEdit();
            checkEdit.Properties.Caption = sTitulo;
            Adicionar(string.Empty, sParametro, checkEdit, c => checkEdit.Checked = clsParametro.Pegar(c, sParametro, "0").Valor.Trim() == "1");
            checkEdit.CheckedChanged += (s, e) => { if (!myCarregando) UtilParametros.Alterar_CheckEdit(s); };
        }

        /// <summary>A text (a name, a mask, an address, a stored procedure, a record key), changed in the text window.</summary>
        protected void Texto(string sParametro, string sTitulo, string sPadrao = "")
        {
            TextEdit textEdit = new TextEdit();
            textEdit.Properties.ReadOnly = true;
            Adicionar(sTitulo, sParametro, textEdit, c => textEdit.Text = clsParametro.Pegar(c, sParametro, sPadrao).Valor);
            textEdit.DoubleClick += (s, e) => UtilParametros.Alterar_TextEdit(s);
        }

        /// <summary>A number, changed in the number window (rounded to iCasas places).</summary>
        protected void Numero(string sParametro, string sTitulo, int iCasas = 0)
        {
            TextEdit textEdit = new TextEdit();
            textEdit.Properties.ReadOnly = true;
            Adicionar(sTitulo, sParametro, textEdit, c =>
            {
                decimal dValor;
                textEdit.EditValue = decimal.TryParse(clsParametro.Pegar(c, sParametro, "0").Valor.Trim(), out dValor) ? dValor : 0M;
            });
            textEdit.DoubleClick += (s, e) => UtilParametros.Alterar_TextEdit_Numerico(s, false, iCasas);
        }

        /// <summary>The key of an e-mail account (clsEmail_Conta); a cleared lookup is stored empty.</summary>
        protected void Email_Conta(string sParametro, string sTitulo)
        {
            CALTARIXFiltro_Email_Conta_searchLookUpEdit objFiltro = new CALTARIXFiltro_Email_Conta_searchLookUpEdit();
            Adicionar(sTitulo, sParametro, objFiltro, c =>
            {
                objFiltro.CALTARIX_Carregar(c);
                UtilParametros.Carregar_Email_Conta(c, objFiltro);
            });
            objFiltro.CALTARIX_Controle_SearchLookUpEdit.EditValueChanged += (s, e) =>
            {
                if (myCarregando) return;
                UtilParametros.Atualizar_Parametro(null, sParametro, objFiltro.Email_Conta != null ? objFiltro.Email_Conta.ID : string.Empty, true);
            };
        }

        /// <summary>The key of an e-mail template (clsEmail_Template).</summary>
        protected void Email_Template(string sParametro, string sTitulo)
        {
            CALTARIXFiltro_Email_Template_searchLookUpEdit objFiltro = new CALTARIXFiltro_Email_Template_searchLookUpEdit();
            Adicionar(sTitulo, sParametro, objFiltro, c =>
            {
                objFiltro.CALTARIX_Carregar(c);
                UtilParametros.Carregar_Email_Template(c, objFiltro);
            });
            objFiltro.CALTARIX_Controle_SearchLookUpEdit.EditValueChanged += (s, e) =>
            {
                if (myCarregando) return;
                UtilParametros.Alterar_CALTARIXFiltro_Email_Template(objFiltro);
            };
        }

        /// <summary>An image kept as PNG Base64 text.</summary>
        protected void Imagem(string sParametro, string sTitulo)
        {
            PictureEdit pictureEdit = new PictureEdit();
            Adicionar(sTitulo, sParametro, pictureEdit, c => UtilParametros.Carregar_PictureEdit_Base64(c, pictureEdit));
            pictureEdit.ImageChanged += (s, e) => { if (!myCarregando) UtilParametros.Alterar_PictureEdit(pictureEdit); };
        }

        /// <summary>Reads every field's stored value (the tab's constructor calls it once its fields are added).</summary>
        protected void Carregar()
        {
            myCarregando = true;
            ConexaoSqlClient objConexao = null;
            try
            {
                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                foreach (Action<ConexaoSqlClient> objCarga in myCargas) objCarga(objConexao);
            }
            finally
            {
                if (objConexao != null) objConexao.Fechar();
                myCarregando = false;
            }
        }
    }
}
