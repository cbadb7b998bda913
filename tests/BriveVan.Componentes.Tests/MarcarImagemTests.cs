/*
 * Drives the ctlTela_Desenho marking canvas with simulated mouse drags and checks the output
 * bitmap. It covers a drawn rectangle, ignoring a plain click, undo and redo, and a crop that
 * moves the marks with the image, returns to the previous tool and can itself be undone. The
 * canvas and the image are the same size, so screen and image coordinates match one to one.
 */
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using BriveVan.Componentes.CALTARIXMarcar_Imagem;
using Xunit;

namespace BriveVan.Componentes.Tests
{
    /// <summary>The image marking canvas: drawing a mark, undo and redo, and cropping the image under its marks.</summary>
    public class MarcarImagemTests
    {
        private static void Mouse(Control objControle, string sEvento, int x, int y)
        {
            // OnMouseDown, OnMouseMove and OnMouseUp are protected, so they are called by
            // reflection to feed the canvas a left-button event at (x, y).
            typeof(Control).GetMethod("On" + sEvento, BindingFlags.Instance | BindingFlags.NonPublic)
                           .Invoke(objControle, new object[] { new MouseEventArgs(MouseButtons.Left, 1, x, y, 0) });
        }

        private static void Arrastar(Control objControle, int x1, int y1, int x2, int y2)
        {
            // A drag is down, a single move to the end point, then up at the same point. The
            // canvas sees no steps in between.
            Mouse(objControle, "MouseDown", x1, y1);
            Mouse(objControle, "MouseMove", x2, y2);
            Mouse(objControle, "MouseUp", x2, y2);
        }

        [Fact]
        public void A_dragged_rectangle_is_drawn_into_the_image_can_be_undone_and_a_crop_keeps_the_marks_in_place()
        {
            using (var frm = new Form { ClientSize = new Size(200, 100) })
            using (var objImagem = new Bitmap(200, 100))
            {
                using (var g = Graphics.FromImage(objImagem)) g.Clear(Color.White);
                var tela = new ctlTela_Desenho { Dock = DockStyle.Fill, Ferramenta = Ferramenta_Marcacao.Retangulo, Cor = Color.Blue, Nivel_Espessura = 2 };
                frm.Controls.Add(tela);
                frm.Show();
                tela.Carregar(objImagem);   // 200 x 100 on a 200 x 100 canvas: one image pixel per screen pixel

                Arrastar(tela, 10, 10, 60, 40);
                Assert.True(tela.Tem_Marcacoes);
                // (35,10) lies on the top edge of the rectangle dragged from (10,10) to (60,40).
                using (var objSaida = tela.Gerar_Imagem())
                    Assert.NotEqual(Color.White.ToArgb(), objSaida.GetPixel(35, 10).ToArgb());

                // Because the click adds nothing, one Desfazer removes the rectangle itself and
                // leaves no marks.
                Arrastar(tela, 100, 50, 100, 50);   // a click draws nothing
                tela.Desfazer();
                Assert.False(tela.Tem_Marcacoes);
                Assert.True(tela.Pode_Refazer);
                tela.Refazer();
                Assert.True(tela.Tem_Marcacoes);

                bool bVoltou = false;
                tela.Ferramenta_Alterada += (s, e) => bVoltou = true;
                // Iniciar_Recorte switches the canvas to cropping. The next drag defines the crop,
                // and the tool then goes back to Retangulo and raises Ferramenta_Alterada.
                tela.Iniciar_Recorte();
                // The drag from (5,5) to (105,65) keeps a 100 x 60 region.
                Arrastar(tela, 5, 5, 105, 65);
                Assert.True(bVoltou);
                Assert.Equal(Ferramenta_Marcacao.Retangulo, tela.Ferramenta);
                using (var objSaida = tela.Gerar_Imagem())
                {
                    Assert.Equal(new Size(100, 60), objSaida.Size);
                    // The crop origin is (5,5), so the rectangle's edge pixel moves from (35,10)
                    // to (30,5).
                    Assert.NotEqual(Color.White.ToArgb(), objSaida.GetPixel(30, 5).ToArgb());   // the mark moved with the crop
                }

                // The crop is itself an undoable step, so undoing it restores the full 200 x 100
                // image.
                tela.Desfazer();
                using (var objSaida = tela.Gerar_Imagem())
                    Assert.Equal(new Size(200, 100), objSaida.Size);
            }
        }
    }
}
