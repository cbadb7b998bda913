/*
 * Shows a bitmap either scaled to fit the client area or at a free zoom set by the mouse wheel. In
 * crop mode it also lets the mouse draw, resize or move a selection rectangle, which is kept in
 * image pixels. Image, zoom and fit changes all end in Recalcular, which sets the scroll extent
 * and repaints; Definir_Zoom clamps the zoom and drops the scaled cache first. Below 100% painting
 * reads from a cached bitmap already at screen size, while at or above 100% it samples only the
 * visible part of the source. Mouse handlers convert between screen and image coordinates through
 * Area_Tela, Para_Imagem and Para_Tela, and every selection change goes through Definir_Selecao,
 * which raises CALTARIX_Selecao_Alterada.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace BriveVan.Componentes.CALTARIXEditor_Imagem
{
    // Area de visualizacao e selecao de uma imagem.
    // O controle nao altera a imagem que esta em CALTARIX_Imagem.
    public class CALTARIXEditor_Imagem_Canvas : ScrollableControl
    {
        /// <summary>
        /// Margin in screen pixels on each side when fitting, so the fit area is the client size
        /// minus 16 on each axis.
        /// </summary>
        const int cntMargem = 8;
        /// <summary>
        /// Side of the drawn handle square, and also the hit tolerance in Achar_Alca: a click up to
        /// 8 px from a handle centre counts, which is wider than the drawn ±4 square.
        /// </summary>
        const int cntAlca = 8;
        /// <summary>
        /// Caps the larger scaled side. For an 8000 px wide image the zoom can't pass 32000/8000 =
        /// 4, even though cntZoom_Maximo is 8.
        /// </summary>
        const int cntTamanho_Maximo_Tela = 32000;
        const float cntZoom_Minimo = 0.02f;
        const float cntZoom_Maximo = 8f;
        /// <summary>
        /// Each wheel notch multiplies or divides the zoom by this factor, e.g. 1 → 1.25 → 1.5625.
        /// </summary>
        const float cntZoom_Passo = 1.25f;

        /// <summary>
        /// Nenhum between mouse up and the next press; Selecionar stretches the selection from
        /// _Ancora; Mover shifts _Selecao_Inicial by the mouse offset.
        /// </summary>
        enum eArraste { Nenhum, Selecionar, Mover }

        Bitmap _ImagemOriginal = null;
        /// <summary>
        /// Copy of the image pre-scaled to the current screen size, used only below 100%. It is
        /// owned here and disposed whenever the image or the zoom changes.
        /// </summary>
        Bitmap _Buffer_Corte = null;
        /// <summary>
        /// Null means the image is drawn without any colour change.
        /// </summary>
        ImageAttributes _Atributos_Previa = null;

        float _Zoom = 1f;
        /// <summary>
        /// While true, Recalcular derives the zoom from the client size. The wheel and
        /// CALTARIX_Tamanho_Real turn it off.
        /// </summary>
        bool _Ajustar_Tela = true;
        bool _Modo_Corte = false;
        float _Proporcao = 0f;
        /// <summary>
        /// In image pixels; Empty means there is no selection.
        /// </summary>
        Rectangle _Selecao = Rectangle.Empty;
        eArraste _Arraste = eArraste.Nenhum;
        /// <summary>
        /// Fixed corner of a stretch, in image pixels; the opposite corner follows the mouse.
        /// </summary>
        Point _Ancora;
        /// <summary>
        /// Image point where a move started, used with _Selecao_Inicial to compute the offset.
        /// </summary>
        Point _Inicio_Mover;
        Rectangle _Selecao_Inicial;
        /// <summary>
        /// Set by the edge handles so that drag changes only one side.
        /// </summary>
        bool _Travar_X = false;
        bool _Travar_Y = false;

        public event EventHandler CALTARIX_Selecao_Alterada;
        public event EventHandler CALTARIX_Zoom_Alterado;

        public Bitmap CALTARIX_Imagem
        {
            get { return _ImagemOriginal; }
            set
            {
                // ao trocar a imagem o cache do buffer de corte nao serve mais
                _ImagemOriginal = value;
                Descartar_Buffer_Corte();
                // The old selection's coordinates belong to the previous image, so it is cleared
                // and listeners are notified.
                Definir_Selecao(Rectangle.Empty);
                Recalcular();
            }
        }

        public float CALTARIX_Zoom { get { return _Zoom; } }

        // Quando ligado, o mouse faz a selecao do corte.
        // Quando desligado, a imagem inteira e so visualizacao.
        public bool CALTARIX_Modo_Corte
        {
            get { return _Modo_Corte; }
            set
            {
                _Modo_Corte = value;
                Definir_Selecao(Rectangle.Empty);
                // The cross cursor marks that clicks now select; OnMouseMove refines it while no
                // drag is active.
                Cursor = value ? System.Windows.Forms.Cursors.Cross : System.Windows.Forms.Cursors.Default;
                Invalidate();
            }
        }

        // Largura dividida pela altura, ou zero para qualquer tamanho.
        public float CALTARIX_Proporcao
        {
            get { return _Proporcao; }
            set
            {
                _Proporcao = value;
                // An existing selection may not match the new ratio, so it is dropped instead of
                // being reshaped.
                Definir_Selecao(Rectangle.Empty);
                Invalidate();
            }
        }

        public Rectangle CALTARIX_Selecao { get { return _Selecao; } }

        // Matriz de cor colocada na frente da imagem, para o usuario
        // enxergar o resultado do ajuste sem aplicar nada na origem.
        public System.Drawing.Imaging.ColorMatrix CALTARIX_Matriz_Previa
        {
            // Write-only. The previous ImageAttributes is disposed before being replaced, and
            // assigning null removes the preview. Only the attributes built from the matrix are
            // kept.
            set
            {
                if (_Atributos_Previa != null)
                {
                    _Atributos_Previa.Dispose();
                }
                _Atributos_Previa = null;
                if (value != null)
                {
                    _Atributos_Previa = new ImageAttributes();
                    _Atributos_Previa.SetColorMatrix(value);
                }
                Invalidate();
            }
        }

        public CALTARIXEditor_Imagem_Canvas()
        {
            // Double buffering with all painting in WM_PAINT avoids flicker, ResizeRedraw repaints
            // the whole area on resize, and Selectable lets the Focus call in OnMouseDown take
            // focus.
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.Selectable, true);
            AutoScroll = true;
            BackColor = Color.FromArgb(70, 70, 70);
        }

        public void CALTARIX_Ajustar_Tela()
        {
            // Turns fitting back on; Recalcular then recomputes the zoom from the current client
            // size.
            _Ajustar_Tela = true;
            Recalcular();
        }

        public void CALTARIX_Tamanho_Real()
        {
            _Ajustar_Tela = false;
            // Goes through Definir_Zoom, so for an image wider than 32000 px the "real size" is
            // capped below 1.
            Definir_Zoom(1f);
        }

        void Definir_Zoom(float fZoom)
        {
            if (CALTARIX_Imagem == null)
            {
                return;
            }
            // Example: a 1000x500 image gives 32000/1000 = 32, so the cap stays at 8; a 64000 px
            // image gives 0.5.
            float fMaximoTela = cntTamanho_Maximo_Tela / (float)System.Math.Max(CALTARIX_Imagem.Width, CALTARIX_Imagem.Height);
            // The upper limit is applied first and the 0.02 floor last, so the floor wins if the
            // screen cap falls below it.
            _Zoom = System.Math.Max(cntZoom_Minimo, System.Math.Min(System.Math.Min(cntZoom_Maximo, fMaximoTela), fZoom));
            // The cached bitmap was sized for the old zoom. Garantir_Buffer_Corte also checks its
            // size, but discarding it here frees it at once.
            Descartar_Buffer_Corte();
            Recalcular();
        }

        // Depois de mudar o zoom, ajusta a barra de rolagem
        void Recalcular()
        {
            if (CALTARIX_Imagem == null)
            {
                // With no image there is nothing to scroll, and no zoom event is raised.
                AutoScrollMinSize = Size.Empty;
                Invalidate();
                return;
            }
            if (_Ajustar_Tela == true)
            {
                AutoScrollMinSize = Size.Empty;
                // If the client is 16 px or less on either axis, the previous zoom is kept.
                if (ClientSize.Width > 2 * cntMargem && ClientSize.Height > 2 * cntMargem)
                {
                    // Example: client 816x616 and image 1600x900 give 800/1600 = 0.5 and 600/900 ≈
                    // 0.67, so the zoom is 0.5. The Min with 1 means fitting never enlarges the
                    // image.
                    float fZoomLargura = (ClientSize.Width - 2 * cntMargem) / (float)CALTARIX_Imagem.Width;
                    float fZoomAltura = (ClientSize.Height - 2 * cntMargem) / (float)CALTARIX_Imagem.Height;
                    _Zoom = System.Math.Max(cntZoom_Minimo, System.Math.Min(1f, System.Math.Min(fZoomLargura, fZoomAltura)));
                }
            }
            else
            {
                // With a manual zoom the scroll area equals the scaled image, so scrollbars appear
                // once it is larger than the client.
                AutoScrollMinSize = Tamanho_Tela();
            }
            Invalidate();
            // Raised on every Recalcular that has an image, even when the zoom value did not
            // change.
            CALTARIX_Zoom_Alterado?.Invoke(this, EventArgs.Empty);
        }

        Size Tamanho_Tela()
        {
            // Rounds each side and keeps at least 1 px, so the buffer and the drawing area are
            // never zero-sized.
            return new Size(System.Math.Max(1, (int)System.Math.Round(CALTARIX_Imagem.Width * _Zoom)), System.Math.Max(1, (int)System.Math.Round(CALTARIX_Imagem.Height * _Zoom)));
        }

        // Area onde a imagem esta sendo desenhada, ja considerando a
        // posicao da barra de rolagem.
        Rectangle Area_Tela()
        {
            Size gTela = Tamanho_Tela();
            // Centres the image when it is narrower than the client (client 800, image 500 gives X
            // 150). When it is wider the offset is 0, and the negative AutoScrollPosition shifts
            // it left.
            int iX = System.Math.Max(0, (ClientSize.Width - gTela.Width) / 2) + AutoScrollPosition.X;
            int iY = System.Math.Max(0, (ClientSize.Height - gTela.Height) / 2) + AutoScrollPosition.Y;
            return new Rectangle(iX, iY, gTela.Width, gTela.Height);
        }

        // Converte um ponto da tela para coordenada da imagem.
        Point Para_Imagem(Point Ponto)
        {
            Rectangle gArea = Area_Tela();
            // Inverse of Para_Tela, rounded and clamped to 0..Width inclusive, because the result
            // may be used as a right edge. Example: zoom 0.5, area X 150, click X 350 gives 400.
            int iX = System.Math.Max(0, System.Math.Min(CALTARIX_Imagem.Width, (int)System.Math.Round((Ponto.X - gArea.X) / (float)_Zoom)));
            int iY = System.Math.Max(0, System.Math.Min(CALTARIX_Imagem.Height, (int)System.Math.Round((Ponto.Y - gArea.Y) / (float)_Zoom)));
            return new Point(iX, iY);
        }

        // Converte um retangulo da imagem para coordenada da tela.
        Rectangle Para_Tela(Rectangle Selecao)
        {
            Rectangle gArea = Area_Tela();
            // Position and size are rounded separately, so a screen edge can differ by one pixel
            // from rounding the image Right.
            int iX = gArea.X + (int)System.Math.Round(Selecao.X * _Zoom);
            int iY = gArea.Y + (int)System.Math.Round(Selecao.Y * _Zoom);
            int iLargura = (int)System.Math.Round(Selecao.Width * _Zoom);
            int iAltura = (int)System.Math.Round(Selecao.Height * _Zoom);
            return new Rectangle(iX, iY, iLargura, iAltura);
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            if (_Ajustar_Tela == true)
            {
                Recalcular();
            }
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            // Marking the event handled stops it from being forwarded to the parent, and
            // base.OnMouseWheel is never called, so the wheel zooms instead of scrolling.
            if (e is HandledMouseEventArgs gArgs)
            {
                gArgs.Handled = true;
            }

            if (CALTARIX_Imagem == null)
            {
                return;
            }
            // The image point under the cursor is taken with the old zoom, before Definir_Zoom
            // changes it.
            Rectangle gArea = Area_Tela();
            float fEscala = _Zoom;
            float fXI = (e.X - gArea.X) / fEscala;
            float fYI = (e.Y - gArea.Y) / fEscala;
            // Fitting is turned off first, so Recalcular sets the scroll extent instead of
            // recomputing a fit zoom.
            _Ajustar_Tela = false;
            Definir_Zoom(e.Delta > 0 ? _Zoom * cntZoom_Passo : _Zoom / cntZoom_Passo);
            // Scrolls so the same image point returns under the cursor. Example: cursor X 200,
            // area X 0, zoom 1 gives image X 200; at 1.25 that point is at 250, so the scroll
            // becomes 50.
            AutoScrollPosition = new Point((int)(fXI * _Zoom - e.X), (int)(fYI * _Zoom - e.Y));
        }

        // -----------------------------------------------
        // Desenho
        // -----------------------------------------------
        void Descartar_Buffer_Corte()
        {
            if (_Buffer_Corte != null)
            {
                _Buffer_Corte.Dispose();
            }
            _Buffer_Corte = null;
        }

        // Reducao grande em um passo unico perde detalhe.
        // Aqui a imagem tamanho real vira uma vista ja no zoom final,
        // guardada ate o tamanho mudar.
        void Garantir_Buffer_Corte(Size Tamanho)
        {
            // Reused while the size matches. The size changes only with the zoom, and a new image
            // discards the buffer.
            if (_Buffer_Corte != null && _Buffer_Corte.Size == Tamanho)
            {
                return;
            }
            Descartar_Buffer_Corte();
            // Premultiplied ARGB, matching what GDI+ composes with.
            _Buffer_Corte = new Bitmap(Tamanho.Width, Tamanho.Height, System.Drawing.Imaging.PixelFormat.Format32bppPArgb);
            using (Graphics gDesenho = Graphics.FromImage(_Buffer_Corte))
            {
                gDesenho.InterpolationMode = InterpolationMode.HighQualityBilinear;
                gDesenho.PixelOffsetMode = PixelOffsetMode.HighQuality;
                // The full-size image is resampled in one high-quality pass into the final size;
                // later paints just copy pixels.
                gDesenho.DrawImage(CALTARIX_Imagem, new Rectangle(0, 0, Tamanho.Width, Tamanho.Height));
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            e.Graphics.Clear(BackColor);
            if (CALTARIX_Imagem == null)
            {
                return;
            }

            Rectangle gArea = Area_Tela();

            // The checkerboard under the image area makes transparent pixels visible.
            using (HatchBrush gFundo = new HatchBrush(HatchStyle.LargeCheckerBoard, Color.LightGray, Color.White))
            {
                e.Graphics.FillRectangle(gFundo, gArea);
            }

            if (_Zoom < 1f)
            {
                // Abaixo de 100% o desenho passa por um buffer ja na escala
                // certa - nao desenha a imagem inteira em tamanho real para
                // encolher a cada pintura.
                Garantir_Buffer_Corte(gArea.Size);
                // The preview colour matrix is applied here at draw time, so the buffer holds
                // unaltered pixels and a colour change does not rebuild it.
                e.Graphics.DrawImage(_Buffer_Corte, gArea, 0, 0, _Buffer_Corte.Width, _Buffer_Corte.Height, GraphicsUnit.Pixel, _Atributos_Previa);
            }
            else
            {
                // Acima de 100% nada e encolhido, entao fonte em tamanho real
                // com NearestNeighbor fica o mais fiel - mais proximo do pixel
                // que esta na imagem, sem suavizacao por interpolacao.
                // So entra nisso a parte da imagem que esta visivel na janela.
                Rectangle gVisivel = Rectangle.Intersect(gArea, e.ClipRectangle);
                // The intersection is empty when the repainted region does not touch the image.
                if (gVisivel.Width > 0 && gVisivel.Height > 0)
                {
                    e.Graphics.InterpolationMode = InterpolationMode.NearestNeighbor;
                    // Half offset aligns sample centres so enlarged pixels are not shifted by half
                    // a pixel. The offset is reset afterwards.
                    e.Graphics.PixelOffsetMode = PixelOffsetMode.Half;
                    // Maps the visible screen rectangle back to source pixels. Example: zoom 2,
                    // area X 100, visible X 300 gives source X 100, and the width is halved the
                    // same way.
                    float fOrigemX = (gVisivel.X - gArea.X) / _Zoom;
                    float fOrigemY = (gVisivel.Y - gArea.Y) / _Zoom;
                    e.Graphics.DrawImage(CALTARIX_Imagem, gVisivel, fOrigemX, fOrigemY, gVisivel.Width / _Zoom, gVisivel.Height / _Zoom, GraphicsUnit.Pixel, _Atributos_Previa);
                    e.Graphics.PixelOffsetMode = PixelOffsetMode.Default;
                }
            }

            // A selection kept while outside crop mode is not drawn.
            if (_Modo_Corte == true && _Selecao.IsEmpty == false)
            {
                Desenhar_Selecao(e.Graphics, gArea);
            }
        }

        void Desenhar_Selecao(Graphics g, Rectangle Area)
        {
            Rectangle gSelecao = Para_Tela(_Selecao);
            // Darkens the image area outside the selection with 140/255 black, then draws a white
            // border and a handle square at each point from Pegar_Alcas.
            using (Region gFora = new Region(Area))
            {
                using (SolidBrush gTransparente = new SolidBrush(Color.FromArgb(140, Color.Black)))
                {
                    gFora.Exclude(gSelecao);
                    g.FillRegion(gTransparente, gFora);
                }
            }

            using (Pen gBorda = new Pen(Color.White))
            {
                g.DrawRectangle(gBorda, gSelecao);
                foreach (Point gAlca in Pegar_Alcas(gSelecao))
                {
                    Rectangle gQuadrado = new Rectangle(gAlca.X - cntAlca / 2, gAlca.Y - cntAlca / 2, cntAlca, cntAlca);
                    g.FillRectangle(Brushes.White, gQuadrado);
                    g.DrawRectangle(Pens.Black, gQuadrado);
                }
            }
        }

        Point[] Pegar_Alcas(Rectangle Selecao)
        {
            int iMeioX = Selecao.X + Selecao.Width / 2;
            int iMeioY = Selecao.Y + Selecao.Height / 2;
            // With a fixed ratio only the four corners are returned, so handle indexes 4 to 7
            // never occur and no axis gets locked.
            if (_Proporcao > 0)
            {
                return new[] { new Point(Selecao.Left, Selecao.Top), new Point(Selecao.Right, Selecao.Top), new Point(Selecao.Right, Selecao.Bottom), new Point(Selecao.Left, Selecao.Bottom) };
            }
            return new[] { new Point(Selecao.Left, Selecao.Top), new Point(Selecao.Right, Selecao.Top), new Point(Selecao.Right, Selecao.Bottom), new Point(Selecao.Left, Selecao.Bottom), new Point(iMeioX, Selecao.Top), new Point(Selecao.Right, iMeioY), new Point(iMeioX, Selecao.Bottom), new Point(Selecao.Left, iMeioY) };
        }

        void Definir_Selecao(Rectangle Selecao)
        {
            _Selecao = Selecao;
            // Raised on every call, even when the rectangle is unchanged.
            CALTARIX_Selecao_Alterada?.Invoke(this, EventArgs.Empty);
        }

        // Se o clique caiu em alguma das 8 alcas, devolve qual
        // (0 canto sup-esq, 1 canto sup-dir, 2 canto inf-dir, 3 canto inf-esq,
        //  4 meio cima, 5 meio direita, 6 meio baixo, 7 meio esquerda)
        int Achar_Alca(Point Ponto)
        {
            if (_Selecao.IsEmpty == true)
            {
                return -1;
            }
            // The first match in index order wins, so corners take precedence when a tiny
            // selection makes handles overlap.
            Point[] gPontos = Pegar_Alcas(Para_Tela(_Selecao));
            for (int I = 0; I < gPontos.Length; I++)
            {
                if (System.Math.Abs(Ponto.X - gPontos[I].X) <= cntAlca && System.Math.Abs(Ponto.Y - gPontos[I].Y) <= cntAlca)
                {
                    return I;
                }
            }
            return -1;
        }

        // Fora do modo de corte o mouse nao faz nada
        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            Focus();
            if (_Modo_Corte == false || CALTARIX_Imagem == null || e.Button != MouseButtons.Left)
            {
                return;
            }
            // Precedence on press: a handle resizes, a click inside the selection moves it, and
            // anything else starts a new selection.
            int iAlca = Achar_Alca(e.Location);
            // The locks are cleared on every press; only Iniciar_Pela_Alca sets them again.
            _Travar_X = false;
            _Travar_Y = false;
            if (iAlca >= 0)
            {
                Iniciar_Pela_Alca(iAlca);
                _Arraste = eArraste.Selecionar;
            }
            else if (Para_Tela(_Selecao).Contains(e.Location) == true)
            {
                _Arraste = eArraste.Mover;
                _Inicio_Mover = Para_Imagem(e.Location);
                _Selecao_Inicial = _Selecao;
            }
            else
            {
                _Arraste = eArraste.Selecionar;
                _Ancora = Para_Imagem(e.Location);
                // The old selection is cleared at once, and the pressed image point becomes the
                // anchor.
                Definir_Selecao(Rectangle.Empty);
            }
        }

        // O ponto ancora e o lado oposto ao da alca arrastada;
        // as alcas do meio travam um dos eixos.
        void Iniciar_Pela_Alca(int iAlca)
        {
            // Example: handle 4 (top middle) anchors at bottom-left and locks X; OnMouseMove then
            // pins X to the right edge, so only the top follows the mouse.
            switch (iAlca)
            {
                case 0:
                    _Ancora = new Point(_Selecao.Right, _Selecao.Bottom);
                    break;
                case 1:
                    _Ancora = new Point(_Selecao.Left, _Selecao.Bottom);
                    break;
                case 2:
                    _Ancora = new Point(_Selecao.Left, _Selecao.Top);
                    break;
                case 3:
                    _Ancora = new Point(_Selecao.Right, _Selecao.Top);
                    break;
                case 4:
                    _Ancora = new Point(_Selecao.Left, _Selecao.Bottom);
                    _Travar_X = true;
                    break;
                case 5:
                    _Ancora = new Point(_Selecao.Left, _Selecao.Top);
                    _Travar_Y = true;
                    break;
                case 6:
                    _Ancora = new Point(_Selecao.Left, _Selecao.Top);
                    _Travar_X = true;
                    break;
                case 7:
                    _Ancora = new Point(_Selecao.Right, _Selecao.Top);
                    _Travar_Y = true;
                    break;
            }
            _Selecao_Inicial = _Selecao;
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (_Modo_Corte == false || CALTARIX_Imagem == null)
            {
                return;
            }
            // Without a drag the mouse only updates the cursor to show what a press would do.
            if (_Arraste == eArraste.Nenhum)
            {
                Ajustar_Cursor(e.Location);
                return;
            }

            Point gPonto = Para_Imagem(e.Location);
            if (_Arraste == eArraste.Mover)
            {
                // Adds the image-pixel offset since the press to the starting position and clamps
                // it so the whole selection stays inside the image. Example: width 1000, selection
                // width 300 at X 600, drag +200 gives 800, clamped to 700.
                int iLargura = System.Math.Max(0, System.Math.Min(CALTARIX_Imagem.Width - _Selecao_Inicial.Width, _Selecao_Inicial.X + (gPonto.X - _Inicio_Mover.X)));
                int iAltura = System.Math.Max(0, System.Math.Min(CALTARIX_Imagem.Height - _Selecao_Inicial.Height, _Selecao_Inicial.Y + (gPonto.Y - _Inicio_Mover.Y)));
                Definir_Selecao(new Rectangle(iLargura, iAltura, _Selecao_Inicial.Width, _Selecao_Inicial.Height));
            }
            else
            {
                // A locked axis is forced to the far edge of the starting selection, so that side
                // stays put while the anchor keeps the other.
                if (_Travar_X == true)
                {
                    gPonto.X = _Ancora.X == _Selecao_Inicial.Left ? _Selecao_Inicial.Right : _Selecao_Inicial.Left;
                }
                if (_Travar_Y == true)
                {
                    gPonto.Y = _Ancora.Y == _Selecao_Inicial.Top ? _Selecao_Inicial.Bottom : _Selecao_Inicial.Top;
                }
                Definir_Selecao(Montar_Selecao(_Ancora, gPonto));
            }
            Invalidate();
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            // Any drag ends on button release; selection events were already raised during the
            // moves.
            _Arraste = eArraste.Nenhum;
        }

        void Ajustar_Cursor(Point Ponto)
        {
            if (Achar_Alca(Ponto) >= 0)
            {
                Cursor = System.Windows.Forms.Cursors.Hand;
            }
            else if (_Selecao.IsEmpty == false && Para_Tela(_Selecao).Contains(Ponto) == true)
            {
                Cursor = System.Windows.Forms.Cursors.SizeAll;
            }
            else
            {
                Cursor = System.Windows.Forms.Cursors.Cross;
            }
        }

        // Monta o retangulo a partir do ponto ancora e do ponto atual,
        // sempre ajustado para ficar dentro da imagem e na proporcao
        // escolhida.
        Rectangle Montar_Selecao(Point Ancora, Point Ponto)
        {
            // Example with ratio 1.5 on a 1000x800 image: anchor (100,100) and point (400,200)
            // give 300x100. Since 3 > 1.5 the width becomes 150, and the result is
            // (100,100,150,100).
            int iLadoX = Ponto.X - Ancora.X;
            int iLadoY = Ponto.Y - Ancora.Y;
            float fLargura = System.Math.Abs(iLadoX);
            float fAltura = System.Math.Abs(iLadoY);
            // Room from the anchor to the image edge in the drag direction: the remaining width
            // when dragging right, the anchor X itself when dragging left.
            int iHorizontal = iLadoX >= 0 ? CALTARIX_Imagem.Width - Ancora.X : Ancora.X;
            int iVertical = iLadoY >= 0 ? CALTARIX_Imagem.Height - Ancora.Y : Ancora.Y;

            if (_Proporcao > 0)
            {
                // The Max with 1 avoids dividing by zero height; the longer side is shrunk to
                // match the ratio.
                if (fLargura / System.Math.Max(1f, fAltura) > _Proporcao)
                {
                    fLargura = fAltura * _Proporcao;
                }
                else
                {
                    fAltura = fLargura / _Proporcao;
                }
                // Both sides are scaled by the same factor, so the ratio survives when the
                // selection would cross an image edge.
                float fReducao = System.Math.Min(1f, System.Math.Min(iHorizontal / System.Math.Max(1f, fLargura), iVertical / System.Math.Max(1f, fAltura)));
                fLargura *= fReducao;
                fAltura *= fReducao;
            }

            // Clamped again because rounding can add a pixel past the room.
            int iW = System.Math.Min(iHorizontal, (int)System.Math.Round(fLargura));
            int iH = System.Math.Min(iVertical, (int)System.Math.Round(fAltura));
            // Below 1 px on either side the result is Empty, so a click without a drag leaves no
            // selection.
            if (iW < 1 || iH < 1)
            {
                return Rectangle.Empty;
            }
            return new Rectangle(iLadoX >= 0 ? Ancora.X : Ancora.X - iW, iLadoY >= 0 ? Ancora.Y : Ancora.Y - iH, iW, iH);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing == true)
            {
                Descartar_Buffer_Corte();
                if(_Atributos_Previa != null)
                {
                    _Atributos_Previa.Dispose();
                }
            }
            base.Dispose(disposing);
        }
    }
}
