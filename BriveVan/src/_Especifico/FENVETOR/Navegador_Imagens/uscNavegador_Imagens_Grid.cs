using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using CALTARIX;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;

namespace BriveVan._Especifico.FENVETOR.Navegador_Imagens
{
    /// <summary>
    /// The navigator page of frmNavegador_Imagens, missing from the first commit and written from its caller and the
    /// panels beside it: the folders of the image index (FENVETOR_Catalogo_Imagens, which the Parâmetros page rebuilds
    /// from the folder tree under the base path, paths kept relative to it) on the left, the pictures of the focused
    /// folder as thumbnails (uscNavegador_Imagens_Thumb) on the right. A click on a thumbnail selects that picture:
    /// CALTARIX_Imagem_Selecionada is its full path (base path + the indexed relative path).
    /// </summary>
    public class uscNavegador_Imagens_Grid : UserControl
    {
        private GridControl gridControl_Pastas = new GridControl { Dock = DockStyle.Left, Width = 300, Name = "gridControl_Pastas" };
        private GridView gridView_Pastas;
        private uscNavegador_Imagens_Thumb myThumb = new uscNavegador_Imagens_Thumb { Dock = DockStyle.Fill };
        private DataTable dtImagens;

        /// <summary>Folder the index paths are relative to.</summary>
        public string CALTARIX_Caminho_Base { get; set; } = string.Empty;

        /// <summary>Full path of the picture last clicked in the thumbnails; empty while none is.</summary>
        public string CALTARIX_Imagem_Selecionada { get; private set; } = string.Empty;

        public uscNavegador_Imagens_Grid()
        {
            gridView_Pastas = new GridView(gridControl_Pastas);
            gridView_Pastas.OptionsBehavior.Editable = false;
            gridControl_Pastas.MainView = gridView_Pastas;
            Controls.Add(myThumb);
            Controls.Add(gridControl_Pastas);

            gridView_Pastas.FocusedRowChanged += (s, e) => Carregar_Pasta();
            myThumb.CALTARIX_Selecionou_Imagem += (s, e) => CALTARIX_Imagem_Selecionada = e.Imagem_Selecionada;
        }

        /// <summary>Reads the index and lists its folders; the first one's pictures are shown.</summary>
        public void Carregar()
        {
            ConexaoSqlClient objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
            try
            {
                dtImagens = objConexao.Carregar_DataSet("SELECT artim_caminho FROM FENVETOR_Catalogo_Imagens ORDER BY artim_caminho").Tables[0];
            }
            finally
            {
                objConexao.Fechar();
            }

            DataTable dtPastas = new DataTable("Pastas");
            dtPastas.Columns.Add("Pasta", typeof(string));
            dtPastas.Columns.Add("Imagens", typeof(int));
            foreach (var objPasta in dtImagens.Rows.Cast<DataRow>().GroupBy(r => Pasta(r["artim_caminho"].ToString())))
                dtPastas.Rows.Add(objPasta.Key, objPasta.Count());
            gridControl_Pastas.DataSource = dtPastas;
            Carregar_Pasta();
        }

        private void Carregar_Pasta()
        {
            myThumb.Limpar();
            DataRow drPasta = gridView_Pastas.GetFocusedDataRow();
            if (drPasta == null || dtImagens == null)
                return;
            foreach (DataRow r in dtImagens.Rows)
                if (Pasta(r["artim_caminho"].ToString()) == drPasta["Pasta"].ToString())
                    myThumb.Adicionar(CALTARIX_Caminho_Base + r["artim_caminho"].ToString());
            myThumb.Carregar();
        }

        /// <summary>The folder part of an indexed path ("A\B\x.jpg" gives "A\B").</summary>
        private static string Pasta(string sCaminho_Relativo)
        {
            int i = sCaminho_Relativo.LastIndexOf('\\');
            return i < 0 ? string.Empty : sCaminho_Relativo.Substring(0, i);
        }
    }
}
