/*
 * Rebuilds the FENVETOR_Catalogo_Imagens table from the .jpg files found under the typed folder.
 * After a yes/no confirmation, the button handler lists the folder tree and empties the table. It
 * then inserts one row per file with its relative path, name, extension and one column per path
 * level, reporting progress along the way.
 */
using CALTARIX;
using System;
using System.IO;
using System.Windows.Forms;

namespace BriveVan._Especifico.FENVETOR.Navegador_Imagens
{
    /// <summary>
    /// Navegador desenvolvido especificamente para um fornecedor
    /// <para></para>
    /// Veja doc: > 4-qualidade_4919
    /// </summary>
    public partial class uscNavegador_Imagens_Config : UserControl
    {
        public uscNavegador_Imagens_Config()
        {
            InitializeComponent();

            this.simpleButton_Indexar.Click += SimpleButton_Indexar_Click;

            Inicializar_Componentes();
        }

        private void Inicializar_Componentes()
        {
        }

        private void SimpleButton_Indexar_Click(object sender, EventArgs e)
        {
            var dr = Util.Mensagem.Exibir_Pergunta_Sim_Nao("Confirma indexação com base na estrutura de pastas?");
            if (dr == DialogResult.No)
                return;

            layoutControlItem_Progresso.Text = "Recuperando relação de imagens...";

            Util.Trabalho.Iniciar(true);
            try
            {

            var sCaminho_Base = textEdit_Caminho.Text;

            // Listing runs before the DELETE, so a missing or unreadable folder throws before the
            // table is emptied.
            var myListFilesPath   = Directory.GetFiles(sCaminho_Base, "*.jpg", SearchOption.AllDirectories);

            int iTotalParaIndexar = myListFilesPath.Length;
            progressBarControl_Progresso.Properties.Maximum = iTotalParaIndexar;

            var myConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
            myConexao.Executar_Sql("DELETE FROM FENVETOR_Catalogo_Imagens");

            // Starting at 1 makes the first file show as "1 de N" and the bar reach Maximum on the
            // last file.
            int iContador = 1;
            foreach (var caminhoArquivoLocal in myListFilesPath)
            {
                // Example: base C:\Base\ and file C:\Base\A\B\x.jpg give relative path A\B\x.jpg,
                // file x and extension .jpg.
                var sCaminhoRelativo = caminhoArquivoLocal.Replace(sCaminho_Base, string.Empty);
                var sArquivo         = Path.GetFileNameWithoutExtension(sCaminhoRelativo);
                var sExtensao        = Path.GetExtension(sCaminhoRelativo);

                layoutControlItem_Progresso.Text = $"Indexando arquivo {iContador} de {iTotalParaIndexar} - {sCaminhoRelativo}";
                progressBarControl_Progresso.EditValue = iContador;
                // The loop runs on the UI thread, so this lets the caption and bar repaint per
                // file.
                Application.DoEvents();

                var mySQLEdit = new SQLEdit();
                mySQLEdit.AddNew($"FENVETOR_Catalogo_Imagens");
                mySQLEdit.Fd("artim_caminho", sCaminhoRelativo);
                mySQLEdit.Fd("artim_arquivo", sArquivo);
                mySQLEdit.Fd("artim_extensao", sExtensao);

                // Each segment, including the file name, fills its own level column. For
                // A\B\x.jpg, artim_nivel_01 is A, 02 is B and 03 is x.jpg.
                var aNiveis = sCaminhoRelativo.Split('\\');
                for (int i = 0; i < aNiveis.Length; i++)
                {
                    var sNivel = (i + 1).ToString().PadLeft(2, '0');
                    mySQLEdit.Fd($"artim_nivel_{sNivel}", aNiveis[i]);
                }

                mySQLEdit.CreateSQL();

                myConexao.Executar_Sql(mySQLEdit.SQL);

                iContador++;
            }

            }
            finally
            {
                // This runs whether listing or inserting succeeded or threw, ending the busy
                // indicator started above.
                Util.Trabalho.Descansar();

                layoutControlItem_Progresso.Text = "Aguardando";
            }
        }
    }
}
