/*
 * Holds one annotation as a type, colour, thickness, optional text and a list of points in image
 * pixels, and draws it with GDI+. Arrastar extends it while the mouse drags: the pen type keeps
 * every point, while other types keep only a start and a moving end. Desenhar dispatches on Tipo,
 * and most types paint a wider white stroke before the coloured one on top. Vazia and Limites
 * report whether the mark is below a size tolerance and the area it covers, and Deslocada returns
 * a shifted copy without changing the original.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;

namespace BriveVan.Componentes.CALTARIXMarcar_Imagem
{
    // -------------------------------------------------------------------
    // Uma marcacao feita sobre a imagem. As coordenadas ficam na imagem
    // original, em pixels (nao na tela), para continuarem corretas
    // independente do zoom ou do tamanho da caixa de edicao.
    // -------------------------------------------------------------------
    public class Marcacao
    {
        /// <summary>
        /// The constructor adds the start point, so Inicio and Fim have a point to read.
        /// </summary>
        public List<PointF> Pontos { get; } = new List<PointF>();
        public Tipo_Marcacao Tipo { get; }
        public Color Cor { get; }
        public float Espessura { get; }
        public string Texto { get; }

        public Marcacao(Tipo_Marcacao tipo, Color cor, float fEspessura, PointF ptInicio, string sTexto = null)
        {
            Tipo = tipo;
            Cor = cor;
            Espessura = fEspessura;
            Texto = sTexto;
            Pontos.Add(ptInicio);
        }

        /// <summary>
        /// Inicio and Fim are the same point until the first drag adds a second one.
        /// </summary>
        public PointF Inicio { get { return Pontos[0]; } }
        public PointF Fim { get { return Pontos[Pontos.Count - 1]; } }

        // Arrasta a marcacao ate o ponto informado.
        // Caneta, e o unico que guarda mais de um ponto: cada movimento
        // acrescenta um ponto novo e a linha vai se formando.
        public void Arrastar(PointF ptAtual)
        {
            // Example: a Seta started at (10,10) gains (20,20) on its first drag; later drags
            // overwrite that second point. Caneta appends on every call.
            if (Tipo == Tipo_Marcacao.Caneta || Pontos.Count == 1)
            {
                Pontos.Add(ptAtual);
            }
            else
            {
                // as demais sao definidas pelos dois pontos (inicio e atual)
                Pontos[Pontos.Count - 1] = ptAtual;
            }
        }

        // Texto sem conteudo, ou forma menor que a tolerancia nos dois sentidos.
        public bool Vazia(float fTolerancia)
        {
            if (Tipo == Tipo_Marcacao.Texto)
            {
                return string.IsNullOrWhiteSpace(Texto);
            }
            // Uses the points' bounding box, so a 50 px horizontal line with zero height is not
            // empty.
            RectangleF gLimites = Limites_Pontos();
            return gLimites.Width < fTolerancia && gLimites.Height < fTolerancia;
        }

        // Copia da marcacao com todos os pontos deslocados.
        public Marcacao Deslocada(float dx, float dy)
        {
            // The constructor needs a start point, so one is passed and then the list is replaced
            // by all the shifted points.
            Marcacao gNova = new Marcacao(Tipo, Cor, Espessura, new PointF(Inicio.X + dx, Inicio.Y + dy), Texto);
            gNova.Pontos.Clear();
            gNova.Pontos.AddRange(Pontos.Select(p => new PointF(p.X + dx, p.Y + dy)));
            return gNova;
        }

        RectangleF Limites_Pontos()
        {
            float fEsquerda = Pontos.Min(p => p.X);
            float fTopo = Pontos.Min(p => p.Y);
            float fDireita = Pontos.Max(p => p.X);
            float fBase = Pontos.Max(p => p.Y);
            return RectangleF.FromLTRB(fEsquerda, fTopo, fDireita, fBase);
        }

        static RectangleF Retangulo_Normalizado(PointF ptA, PointF ptB)
        {
            return RectangleF.FromLTRB(Math.Min(ptA.X, ptB.X), Math.Min(ptA.Y, ptB.Y), Math.Max(ptA.X, ptB.X), Math.Max(ptA.Y, ptB.Y));
        }

        // Largura do contorno branco desenhado por baixo de cada traco.
        float Contorno
        {
            // Example: thickness 4 gives Max(1.5, 1.4) = 1.5, and 10 gives 3.5. The outline pen is
            // Espessura + 2×Contorno wide, so white shows Contorno on each side.
            get { return Math.Max(1.5f, Espessura * 0.35f); }
        }

        public void Desenhar(Graphics g)
        {
            if (Pontos.Count == 0)
            {
                return;
            }

            switch (Tipo)
            {
                case Tipo_Marcacao.Seta:
                    _Desenhar_Seta(g);
                    break;
                case Tipo_Marcacao.Linha:
                    _Desenhar_Linha(g);
                    break;
                case Tipo_Marcacao.Retangulo:
                    _Desenhar_Forma(g, false);
                    break;
                case Tipo_Marcacao.Elipse:
                    _Desenhar_Forma(g, true);
                    break;
                case Tipo_Marcacao.Caneta:
                    _Desenhar_Caneta(g);
                    break;
                case Tipo_Marcacao.Destaque:
                    _Desenhar_Destaque(g);
                    break;
                case Tipo_Marcacao.Texto:
                    _Desenhar_Texto(g);
                    break;
            }
        }

        Pen _Caneta(Color cor, float fLargura)
        {
            // Round caps and joins give thick strokes and their outlines rounded ends and corners.
            return new Pen(cor, fLargura)
            {
                StartCap = LineCap.Round,
                EndCap = LineCap.Round,
                LineJoin = LineJoin.Round
            };
        }

        void _Desenhar_Linha(Graphics g)
        {
            using (Pen gContorno = _Caneta(Color.White, Espessura + 2f * Contorno))
            using (Pen gTraco = _Caneta(Cor, Espessura))
            {
                g.DrawLine(gContorno, Inicio, Fim);
                g.DrawLine(gTraco, Inicio, Fim);
            }
        }

        void _Desenhar_Seta(Graphics g)
        {
            float fDx = Fim.X - Inicio.X;
            float fDy = Fim.Y - Inicio.Y;
            float fComprimento = (float)Math.Sqrt(fDx * fDx + fDy * fDy);
            // Shorter than half a pixel there is no usable direction to divide by.
            if (fComprimento < 0.5f)
            {
                return;
            }

            float fUx = fDx / fComprimento;
            float fUy = fDy / fComprimento;
            // Head length is 6× the thickness but at least 18, and never more than half the arrow.
            // Example: thickness 4, length 100 gives 24, with a half-width of 12.
            float fPonta = Math.Min(Math.Max(Espessura * 6f, 18f), fComprimento * 0.5f);
            float fMeiaPonta = fPonta * 0.5f;
            PointF ptBase = new PointF(Fim.X - fUx * fPonta, Fim.Y - fUy * fPonta);
            // The tip is at Fim; the other two corners sit on the perpendicular (-uy, ux) through
            // the head base.
            PointF[] gTriangulo = new PointF[]
            {
                Fim,
                new PointF(ptBase.X - fUy * fMeiaPonta, ptBase.Y + fUx * fMeiaPonta),
                new PointF(ptBase.X + fUy * fMeiaPonta, ptBase.Y - fUx * fMeiaPonta)
            };
            // a haste termina dentro da ponta, para nao aparecer na frente dela
            PointF ptFimHaste = new PointF(ptBase.X + fUx * fPonta * 0.3f, ptBase.Y + fUy * fPonta * 0.3f);

            using (Pen gContornoHaste = _Caneta(Color.White, Espessura + 2f * Contorno))
            using (Pen gContornoPonta = _Caneta(Color.White, 2f * Contorno))
            using (Pen gHaste = _Caneta(Cor, Espessura))
            using (SolidBrush gPreenche = new SolidBrush(Cor))
            {
                // Drawing order: the white shaft outline, then the head outline and a white head
                // fill, then the coloured shaft with a flat end, then the coloured head, so the
                // head covers the shaft end.
                g.DrawLine(gContornoHaste, Inicio, ptFimHaste);
                g.DrawPolygon(gContornoPonta, gTriangulo);
                g.FillPolygon(Brushes.White, gTriangulo);
                gHaste.EndCap = LineCap.Flat;
                g.DrawLine(gHaste, Inicio, ptFimHaste);
                g.FillPolygon(gPreenche, gTriangulo);
            }
        }

        void _Desenhar_Forma(Graphics g, bool bElipse)
        {
            RectangleF gRetangulo = Retangulo_Normalizado(Inicio, Fim);
            // A rectangle thinner than half a pixel on either side is not drawn.
            if (gRetangulo.Width < 0.5f || gRetangulo.Height < 0.5f)
            {
                return;
            }

            using (Pen gContorno = _Caneta(Color.White, Espessura + 2f * Contorno))
            using (Pen gTraco = _Caneta(Cor, Espessura))
            {
                if (bElipse)
                {
                    g.DrawEllipse(gContorno, gRetangulo);
                    g.DrawEllipse(gTraco, gRetangulo);
                }
                else
                {
                    g.DrawRectangle(gContorno, gRetangulo.X, gRetangulo.Y, gRetangulo.Width, gRetangulo.Height);
                    g.DrawRectangle(gTraco, gRetangulo.X, gRetangulo.Y, gRetangulo.Width, gRetangulo.Height);
                }
            }
        }

        void _Desenhar_Caneta(Graphics g)
        {
            using (Pen gContorno = _Caneta(Color.White, Espessura + 2f * Contorno))
            using (Pen gTraco = _Caneta(Cor, Espessura))
            {
                // A single point becomes a filled circle with diameter Espessura and no white
                // outline.
                if (Pontos.Count == 1)
                {
                    // um clique sem arrastar vira um ponto
                    float fRaio = Espessura / 2f;
                    using (SolidBrush gPreenche = new SolidBrush(Cor))
                    {
                        g.FillEllipse(gPreenche, Inicio.X - fRaio, Inicio.Y - fRaio, Espessura, Espessura);
                    }
                    return;
                }

                // DrawLines needs at least two points, which is why the single-point case is
                // handled above.
                PointF[] gPontos = Pontos.ToArray();
                g.DrawLines(gContorno, gPontos);
                g.DrawLines(gTraco, gPontos);
            }
        }

        void _Desenhar_Destaque(Graphics g)
        {
            RectangleF gRetangulo = Retangulo_Normalizado(Inicio, Fim);
            // Alpha 95 of 255 makes a translucent fill with no outline and no minimum size.
            using (SolidBrush gPreenche = new SolidBrush(Color.FromArgb(95, Cor)))
            {
                g.FillRectangle(gPreenche, gRetangulo);
            }
        }

        void _Desenhar_Texto(Graphics g)
        {
            if (string.IsNullOrWhiteSpace(Texto))
            {
                return;
            }

            using (FontFamily gFonte = new FontFamily("Segoe UI"))
            using (GraphicsPath gCaminho = new GraphicsPath())
            using (Pen gContorno = new Pen(Color.White, Math.Max(2f, Espessura * 0.18f)) { LineJoin = LineJoin.Round })
            using (SolidBrush gPreenche = new SolidBrush(Cor))
            {
                // Espessura is used as the em size, and the text's top-left is placed at Inicio.
                // Limites builds the same path, so both must keep the same arguments.
                gCaminho.AddString(Texto, gFonte, (int)FontStyle.Bold, Espessura, Inicio, StringFormat.GenericTypographic);
                g.DrawPath(gContorno, gCaminho);
                g.FillPath(gPreenche, gCaminho);
            }
        }

        // Area ocupada pela marcacao; no texto, a area do proprio texto.
        public RectangleF Limites()
        {
            // For non-text marks, and for text without content, this is the point bounding box.
            if (Tipo != Tipo_Marcacao.Texto || string.IsNullOrWhiteSpace(Texto))
            {
                return Limites_Pontos();
            }

            using (FontFamily gFonte = new FontFamily("Segoe UI"))
            using (GraphicsPath gCaminho = new GraphicsPath())
            {
                gCaminho.AddString(Texto, gFonte, (int)FontStyle.Bold, Espessura, Inicio, StringFormat.GenericTypographic);
                return gCaminho.GetBounds();
            }
        }
    }
}
