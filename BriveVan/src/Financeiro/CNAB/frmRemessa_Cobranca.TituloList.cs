/*
 * A user control that lists the titles of a Remessa_Cobranca in a grid, lets the user toggle which
 * ones are sent, and opens a detail form for a chosen title. Exibir binds the grid to the
 * remessa's Titulos and keeps the remessa in myRemessa, which Alternar_Marca needs before it can
 * change anything. Inicializar_Componentes attaches every grid and ribbon handler, so it belongs
 * once after construction; a second call would attach them again. A click in the Enviar column
 * flips the mark through the remessa, asking first when Precisa_Confirmar says so, and raises
 * CALTARIX_Marcacao_Alterada on success.
 */
using System;
using System.Drawing;
using BriveVan.Componentes.Extensoes;
using BriveVan.Financeiro.Manutencao_Titulos;
using BriveVan.Financeiro.Manutencao_Titulos.Titulo_Receber;
using BriveVan.Negocios.Financeiro.CNAB.Remessa;
using BriveVan.Objetos;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace BriveVan.Financeiro.CNAB
{
    public partial class uscRemessa_Cobranca_Titulos : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Raised only after the remessa accepts a mark change; a declined question or an error
        /// from Marcar leaves it unraised.
        /// </summary>
        public event EventHandler CALTARIX_Marcacao_Alterada;

        // ------------------------------------------------------------------------------

        private Remessa_Cobranca myRemessa = null;

        // ------------------------------------------------------------------------------

        public uscRemessa_Cobranca_Titulos()
        {
            InitializeComponent();
        }

        // ------------------------------------------------------------------------------

        public void Exibir(Remessa_Cobranca objRemessa)
        {
            // While this stays null, clicks in the Enviar column change nothing.
            myRemessa = objRemessa;

            // Clearing the source before assigning makes the grid bind again even when the same
            // list is passed twice.
            gridControl_Titulos.DataSource = null;
            // A null remessa leaves the grid empty.
            gridControl_Titulos.DataSource = objRemessa?.Titulos;
            gridView_Titulos.RefreshData();
        }

        // ------------------------------------------------------------------------------

        public void Inicializar_Componentes()
        {
            // Ajusta Grid

            gridView_Titulos.CALTARIX_Ajustar_UI(new ExtGridView.GridView_Atributos()
            {
                Editavel = DefaultBoolean.True,
                Exibir_Auto_Filtro = DefaultBoolean.True,
                Exibir_Indicador_Registro = DefaultBoolean.True,
                Exibir_Linhas_Zebradas = DefaultBoolean.True,
                Exibir_Painel_Agrupamento = DefaultBoolean.True,
            });

            // Carrega Imagens

            ribbonControl_Titulos.Images = CALTARIX.Winforms.Util.Criar_ImageCollection_16();
            ribbonControl_Titulos.LargeImages = CALTARIX.Winforms.Util.Criar_ImageCollection_32();

            // Configura Pré-Visualização da Linha

            gridView_Titulos.PreviewFieldName = nameof(Titulo_Remessa.GridCol_Explicacao);
            // Each row gets a preview band under it showing GridCol_Explicacao, with its line
            // count taken from the text.
            gridView_Titulos.OptionsView.ShowPreview = true;
            gridView_Titulos.OptionsView.AutoCalcPreviewLineCount = true;

            gridView_Titulos.MeasurePreviewHeight += (s, e) =>
            {
                // Rows whose explanation is empty or whitespace get a 1-pixel preview, so no blank
                // band appears under them.
                if (string.IsNullOrWhiteSpace(gridView_Titulos.GetRowPreviewDisplayText(e.RowHandle)))
                    e.RowHeight = 1;
            };

            // Evento Aplicando Estilo De Linha

            gridView_Titulos.RowStyle += (s, e) =>
            {
                // Negative handles are group or special rows, which have no Titulo_Remessa behind
                // them.
                var objTitulo = e.RowHandle < 0 ? null : gridView_Titulos.GetRow(e.RowHandle) as Titulo_Remessa;

                if (objTitulo is null)
                    return;

                Color corCor;

                // Only Apto, Aguardando_Retorno and Recusado get a tint; any other situation keeps
                // the view's normal look.
                switch (objTitulo.Situacao)
                {
                    case Titulo_Remessa.eSituacao.Apto:
                        corCor = DevExpress.LookAndFeel.DXSkinColors.FillColors.Success;
                        break;

                    case Titulo_Remessa.eSituacao.Aguardando_Retorno:
                        corCor = DevExpress.LookAndFeel.DXSkinColors.FillColors.Warning;
                        break;

                    case Titulo_Remessa.eSituacao.Recusado:
                        corCor = DevExpress.LookAndFeel.DXSkinColors.FillColors.Danger;
                        break;

                    default:
                        return;
                }

                // Alpha 70 of 255 keeps about 27% of the skin color, a light tint behind the text.
                e.Appearance.BackColor = Color.FromArgb(70, corCor);
                // Gives this tint precedence over the view's other row appearances.
                e.HighPriority = true;
            };

            // Evento Clique Para Alterar Marcação

            gridView_Titulos.RowCellClick += (s, e) =>
            {
                // Only a cell of the Enviar column on a data row toggles the mark; the value is
                // never typed in.
                if (e.RowHandle < 0 || e.Column != gridColumn_Marcado)
                    return;

                Alternar_Marca(gridView_Titulos.GetRow(e.RowHandle) as Titulo_Remessa);

            };

            // Evento Double Click Para Detalhar

            gridView_Titulos.DoubleClick += (s, e) =>
            {
                var objView = s as GridView;
                // DoubleClick carries no position, so the hit is computed from the current mouse
                // position in grid coordinates.
                var objHitInfo = objView.CalcHitInfo(gridControl_Titulos.PointToClient(System.Windows.Forms.Control.MousePosition));

                // The Enviar column is left out so clicks there only toggle marks.
                if (objHitInfo.InRow && objHitInfo.RowHandle >= 0 && objHitInfo.Column != gridColumn_Marcado)
                    Detalhar_Titulo();

            };

            // Itens De Barra Estão Como Array
            // https://www.devexpress.com/Support/Center/Question/Details/Q526251

            barButtonItem_Detalhar.ItemClick += (s, e) =>
            {
                Detalhar_Titulo();
            };

        }

        // ------------------------------------------------------------------------------

        private void Alternar_Marca(Titulo_Remessa objTitulo)
        {
            if (myRemessa is null || objTitulo is null)
                return;

            // The requested value is the inverse of the current one; unmarking never reaches the
            // question below.
            var blnNovoValorMarcado = !objTitulo.GridCol_Marcado ;

            // Perguntar se igual já tiver sido enviada anteriormente

            if (blnNovoValorMarcado && myRemessa.Precisa_Confirmar(objTitulo.Pkey))
            {
                // The title's explanation is shown above the question so the user sees why it is
                // asked.
                var objResultado = Util.Mensagem.Exibir_Pergunta_Sim_Nao(objTitulo.GridCol_Explicacao + Environment.NewLine + Environment.NewLine + "Enviar o título " + objTitulo.GridCol_Documento + " de novo?");

                // Any answer other than Yes cancels and keeps the current mark.
                if (objResultado != System.Windows.Forms.DialogResult.Yes)
                    return;
            }

            // The remessa holds the mark; a non-null result is an error and stops before the
            // refresh and the event.
            var objErro = myRemessa.Marcar(objTitulo.Pkey, blnNovoValorMarcado);

            if (objErro != null)
            {
                Util.Erros.Processar_Erro(objErro);

                return;
            }

            // Redraws the Enviar column and reapplies the row tints after the change.
            gridView_Titulos.RefreshData();

            CALTARIX_Marcacao_Alterada?.Invoke(this, EventArgs.Empty);
        }

        // ------------------------------------------------------------------------------

        private void Detalhar_Titulo()
        {
            // Acts on the focused row, not the one clicked; a group row counts as no choice.
            var objTitulo = gridView_Titulos.FocusedRowHandle < 0 ? null : gridView_Titulos.GetFocusedRow() as Titulo_Remessa;

            if (objTitulo is null)
            {
                Util.Mensagem.Exibir_Informacao("Escolha um título na lista.");
                return;
            }

            Util.Trabalho.Iniciar(true);

            var objFormTitulo = new frmTitulo_Receber(false);

            // The form receives a new clsTitulo_Receber carrying only this title's ID and Pkey.
            objFormTitulo.Carregar(new clsTitulo_Receber(null)
            {
                ID = objTitulo.ID,
                Pkey = objTitulo.Pkey,
            });

            Util.Trabalho.Descansar();

            objFormTitulo.ShowDialog(FindForm());
        }

        // ------------------------------------------------------------------------------

    }
}
