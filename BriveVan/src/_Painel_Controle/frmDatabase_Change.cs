/*
 * Shows the other database profiles, read by Logon.Ler_XML from the startup folder, leaving out
 * the one now connected, and records the user's choice. A double-click on a row and the save
 * button both lead to Salvar. Salvar stores the chosen profile and a restart flag in Program,
 * copies the current login and password there when the checkbox is ticked, and then closes the
 * first open form.
 */
using BriveVan.Componentes.Extensoes;
using DevExpress.Utils;
using DevExpress.Utils.Extensions;
using DevExpress.XtraPrinting;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;

namespace BriveVan._Painel_Controle
{
    public partial class frmDatabase_Change : DevExpress.XtraEditors.XtraForm
    {
        #region INIT
        public frmDatabase_Change()
        {
            InitializeComponent();

            Inicializar_Componentes();

            // Eventos
            gridControl_Database.DoubleClick += (s, e) => { if (gridView_Database.FocusedRowHandle < 0) return; Salvar(); };
        }
        private void Inicializar_Componentes()
        {
            // Botão
            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(ExtXtraForm.eTP_Conf.Salvar, () => Salvar(), false);

            // Grid
            ExtGridView.GridView_Atributos xAtr = new()
            {
                Editavel = DefaultBoolean.False,
                Quebrar_Linha_Header = DefaultBoolean.True,
                Quebrar_Linha_Row = false,
                Exibir_Auto_Filtro = DefaultBoolean.False,
                Exibir_Indicador_Registro = DefaultBoolean.False,
                Exibir_Linhas_Horizontais = DefaultBoolean.True,
                Exibir_Linhas_Verticais = DefaultBoolean.False,
                Exibir_Linhas_Zebradas = DefaultBoolean.True,
                Exibir_Rodape = DefaultBoolean.False,
                Exibir_Painel_Agrupamento = DefaultBoolean.False,
                Exibir_Checkbox_Selecao = false,
                Exibir_Foco_Na_Selecao = true,
                Exibir_Painel_Busca = true,
                Permitir_Filtrar_Coluna = false
            };

            ExtGridView.CALTARIX_Ajustar_UI(gridView_Database, xAtr);

            // Fonte de dados
            List<Global.clsDatabase> lstDB = Global.GlobalUtil.Logon.Ler_XML(Application.StartupPath);
            // Both names are upper-cased, so the match ignores case: a profile "frota" is dropped
            // while connected to "FROTA". If no profile is left, the grid is empty and Salvar only
            // warns.
            List<Global.clsDatabase> lstDB_Sem_atual = lstDB.Where(x => x.BancoDados.ToUpper() != Util.Logon.SQL_Banco_Dados.ToUpper()).ToList();

            gridControl_Database.DataSource = lstDB_Sem_atual;
        }
        #endregion

        #region Métodos
        private void Salvar()
        {
            if (gridView_Database.FocusedRowHandle < 0)
            {
                Util.Mensagem.Exibir_Aviso("Selecione um perfil primeiro.", this);
                return;
            }

            // Rows are the clsDatabase objects bound in Inicializar_Componentes, so the focused
            // row can be cast back to that type.
            Global.clsDatabase xDB = gridView_Database.GetFocusedRow() as Global.clsDatabase;
            Program.Reiniciar = true;
            Program.Database_Sugerido = xDB;

            // When the box is unticked, Usuario_Sugerido and Senha_Sugerido are not written here.
            if (checkEdit_Keep_User.Checked)
            {
                Program.Usuario_Sugerido = Util.Logon.Usuario_Logado.Nome_Login;
                Program.Senha_Sugerido = Util.Logon.Usuario_Logado.Senha;
            }

            // The values set in Program above are what carry the choice past this close of
            // Application.OpenForms[0].
            Application.OpenForms[0].Close();
        }
        #endregion
    }
}
