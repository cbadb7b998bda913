/*
 * Interactive canvas that shows one bitmap under a pan and zoom transform and, depending on the
 * current tool, lets the mouse add marks, crop the image or pan. The image and the list of marks
 * are the editable state: Guardar snapshots both before every change, and Trocar moves snapshots
 * between the undo and redo stacks. Na_Imagem inverts the transform that OnPaint applies, so marks
 * are stored in image pixels and stay in place when zooming.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using BriveVan.Componentes.CALTARIXEditor_Imagem;

namespace BriveVan.Componentes.CALTARIXMarcar_Imagem
{
    /// <summary>
    /// The canvas of frmMarcar_Imagem: shows the image (wheel = zoom, Mover or space held = pan) and draws the marks of the
    /// current tool, colour and thickness level on it; crop cuts the image to a dragged area. Every change can be undone,
    /// and Gerar_Imagem gives the image with its marks.
    /// </summary>
    public class ctlTela_Desenho : Control
    {
        /// <summary>
        /// Starts as a 1x1 bitmap so that sizing, thickness and painting never divide by a zero
        /// image size before Carregar runs.
        /// </summary>
        private Bitmap myImagem = new Bitmap(1, 1);
        private List<Marcacao> myMarcacoes = new List<Marcacao>();
        /// <summary>
        /// Each snapshot holds the bitmap reference plus a copy of the marks list; this code only
        /// replaces the image and draws marks on a copy in Gerar_Imagem, so the stored reference
        /// stays usable.
        /// </summary>
        private readonly Stack<(Bitmap, List<Marcacao>)> myDesfazer = new Stack<(Bitmap, List<Marcacao>)>();
        private readonly Stack<(Bitmap, List<Marcacao>)> myRefazer = new Stack<(Bitmap, List<Marcacao>)>();
        private Ferramenta_Marcacao myFerramenta = Ferramenta_Marcacao.Seta;
        private Ferramenta_Marcacao myFerramenta_Antes_Recorte = Ferramenta_Marcacao.Seta;
        private float myZoom = 1f;
        private PointF myDeslocamento = PointF.Empty;
        private Marcacao myEm_Desenho;
        /// <summary>
        /// Non-null only while a crop drag is in progress; OnMouseMove and OnPaint test it to
        /// update and draw the dashed frame.
        /// </summary>
        private PointF? myRecorte_Inicio;
        private PointF myRecorte_Fim;
        private Point? myArraste_Tela;
        private bool myEspaco;

        public event EventHandler Alterado;
        public event EventHandler Ferramenta_Alterada;

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Func<string> Pedir_Texto { get; set; }

        public Color Cor { get; set; } = Color.Red;

        /// <summary>1 (fine) to 3 (thick); the strokes and letters grow with the image.</summary>
        public int Nivel_Espessura { get; set; } = 2;

        public Ferramenta_Marcacao Ferramenta
        {
            get => myFerramenta;
            set { myFerramenta = value; myRecorte_Inicio = null; Invalidate(); }
        }

        public bool Pode_Desfazer => myDesfazer.Count > 0;
        public bool Pode_Refazer => myRefazer.Count > 0;
        public bool Tem_Marcacoes => myMarcacoes.Count > 0;

        public ctlTela_Desenho()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.Selectable, true);
        }

        public void Carregar(Image objImagem)
        {
            myImagem = new Bitmap(objImagem);
            myMarcacoes = new List<Marcacao>();
            myDesfazer.Clear();
            myRefazer.Clear();
            Ajustar_A_Tela();
        }

        public void Ajustar_A_Tela()
        {
            // Fits the whole image but never enlarges it past 100%: a 2000x1000 image in an
            // 800x600 control gives min(1, 0.4, 0.6) = 0.4, and an offset of (0, 100) centres it.
            // Max(1, ...) keeps the zoom positive while the control has no size.
            myZoom = Math.Min(1f, Math.Min(Math.Max(1, Width) / (float)myImagem.Width, Math.Max(1, Height) / (float)myImagem.Height));
            myDeslocamento = new PointF((Width - myImagem.Width * myZoom) / 2f, (Height - myImagem.Height * myZoom) / 2f);
            Invalidate();
        }

        public void Desfazer() { Trocar(myDesfazer, myRefazer); }
        public void Refazer() { Trocar(myRefazer, myDesfazer); }

        /// <summary>Takes every mark off (the image stays); it can be undone.</summary>
        public void Limpar()
        {
            if (!Tem_Marcacoes) { return; }
            Guardar();
            myMarcacoes = new List<Marcacao>();
            Avisar();
        }

        /// <summary>The next drag chooses the part of the image that stays; the tool then returns to the one before.</summary>
        public void Iniciar_Recorte()
        {
            // Remembering the tool only when not already cropping keeps a second call from storing
            // Recortar as the tool to return to.
            if (myFerramenta != Ferramenta_Marcacao.Recortar) { myFerramenta_Antes_Recorte = myFerramenta; }
            Ferramenta = Ferramenta_Marcacao.Recortar;
        }

        /// <summary>The image with its marks, at the image's own size.</summary>
        public Bitmap Gerar_Imagem()
        {
            // Marks are drawn on a copy, so myImagem stays free of them for undo and further
            // editing.
            Bitmap objSaida = new Bitmap(myImagem);
            using (Graphics g = Graphics.FromImage(objSaida))
            {
                g.SmoothingMode = SmoothingMode.AntiAlias;
                foreach (Marcacao objMarca in myMarcacoes) { objMarca.Desenhar(g); }
            }
            return objSaida;
        }

        private float Espessura(Tipo_Marcacao tipo)
        {
            // Thickness scales with the shorter image side, at one unit per 500 pixels and never
            // below 1, and the level is clamped to 1..3. For example, a 3000x2000 image at level 2
            // has base 4, giving a stroke of 24, a Destaque of 72 and a Texto size of 112.
            float fBase = Math.Max(1f, Math.Min(myImagem.Width, myImagem.Height) / 500f);
            int iNivel = Math.Max(1, Math.Min(3, Nivel_Espessura)) - 1;
            if (tipo == Tipo_Marcacao.Texto) { return new[] { 18f, 28f, 42f }[iNivel] * fBase; }
            float fTraco = new[] { 3f, 6f, 10f }[iNivel] * fBase;
            return tipo == Tipo_Marcacao.Destaque ? fTraco * 3f : fTraco;
        }

        private PointF Na_Imagem(Point ptTela)
        {
            // Undoes OnPaint's translate-then-scale: screen (300, 250) with offset (100, 50) and
            // zoom 2 maps to image (100, 100).
            return new PointF((ptTela.X - myDeslocamento.X) / myZoom, (ptTela.Y - myDeslocamento.Y) / myZoom);
        }

        private void Guardar()
        {
            // Must run before each change; a new change clears redo, because those states no
            // longer follow from the current one.
            myDesfazer.Push((myImagem, myMarcacoes.ToList()));
            myRefazer.Clear();
        }

        private void Trocar(Stack<(Bitmap, List<Marcacao>)> objDe, Stack<(Bitmap, List<Marcacao>)> objPara)
        {
            if (objDe.Count == 0) { return; }
            // The current state goes onto the opposite stack first, so an undo can be redone and a
            // redo undone; an empty source stack does nothing.
            objPara.Push((myImagem, myMarcacoes.ToList()));
            (myImagem, myMarcacoes) = objDe.Pop();
            Avisar();
        }

        private void Avisar()
        {
            Invalidate();
            Alterado?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Holding space turns any tool into panning until it is released; the control only
        /// receives keys while it has focus, which OnMouseDown takes.
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs e) { if (e.KeyCode == Keys.Space) { myEspaco = true; } base.OnKeyDown(e); }
        protected override void OnKeyUp(KeyEventArgs e) { if (e.KeyCode == Keys.Space) { myEspaco = false; } base.OnKeyUp(e); }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            PointF ptImagem = Na_Imagem(e.Location);
            // Each wheel notch multiplies or divides the zoom by 1.2 within 0.05..20, and the
            // offset is recomputed so the image point under the cursor stays put. For example,
            // going from zoom 1 to 1.2 at cursor (100, 100) with offset 0 gives an offset of (-20,
            // -20).
            myZoom = Math.Max(0.05f, Math.Min(20f, myZoom * (e.Delta > 0 ? 1.2f : 1 / 1.2f)));
            myDeslocamento = new PointF(e.X - ptImagem.X * myZoom, e.Y - ptImagem.Y * myZoom);
            Invalidate();
            base.OnMouseWheel(e);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            Focus();
            base.OnMouseDown(e);
            if (e.Button != MouseButtons.Left) { return; }
            PointF ptImagem = Na_Imagem(e.Location);

            if (myEspaco || myFerramenta == Ferramenta_Marcacao.Mover) { myArraste_Tela = e.Location; return; }
            if (myFerramenta == Ferramenta_Marcacao.Recortar) { myRecorte_Inicio = ptImagem; myRecorte_Fim = ptImagem; return; }

            // This cast relies on Ferramenta_Marcacao and Tipo_Marcacao sharing numeric values for
            // the drawing tools.
            Tipo_Marcacao tipo = (Tipo_Marcacao)(int)myFerramenta;
            if (tipo == Tipo_Marcacao.Texto)
            {
                // With no Pedir_Texto handler the text is null; a mark that reports itself empty
                // is dropped without adding an undo entry.
                string sTexto = Pedir_Texto?.Invoke();
                Marcacao objTexto = new Marcacao(tipo, Cor, Espessura(tipo), ptImagem, sTexto);
                if (objTexto.Vazia(1f)) { return; }
                Guardar();
                myMarcacoes.Add(objTexto);
                Avisar();
                return;
            }
            myEm_Desenho = new Marcacao(tipo, Cor, Espessura(tipo), ptImagem);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            // Only one kind of drag is active at a time, checked in the order pan, crop, mark;
            // plain hovering returns without repainting.
            if (myArraste_Tela.HasValue)
            {
                myDeslocamento = new PointF(myDeslocamento.X + e.X - myArraste_Tela.Value.X, myDeslocamento.Y + e.Y - myArraste_Tela.Value.Y);
                myArraste_Tela = e.Location;
            }
            else if (myRecorte_Inicio.HasValue) { myRecorte_Fim = Na_Imagem(e.Location); }
            else if (myEm_Desenho != null) { myEm_Desenho.Arrastar(Na_Imagem(e.Location)); }
            else { return; }
            Invalidate();
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            myArraste_Tela = null;

            if (myRecorte_Inicio.HasValue)
            {
                RectangleF objArea = RectangleF.FromLTRB(Math.Min(myRecorte_Inicio.Value.X, myRecorte_Fim.X), Math.Min(myRecorte_Inicio.Value.Y, myRecorte_Fim.Y),
                                                         Math.Max(myRecorte_Inicio.Value.X, myRecorte_Fim.X), Math.Max(myRecorte_Inicio.Value.Y, myRecorte_Fim.Y));
                myRecorte_Inicio = null;
                // The area is rounded and clipped to the image: dragging from (50, 40) to (10,
                // 300) on a 200x200 image gives X 10, Y 40, 40 wide by 160 high.
                Rectangle objCorte = Rectangle.Intersect(Rectangle.Round(objArea), new Rectangle(Point.Empty, myImagem.Size));
                // A cut of 1 pixel or less in either direction is ignored, but the previous tool
                // is still restored below.
                if (objCorte.Width > 1 && objCorte.Height > 1)
                {
                    Guardar();
                    myImagem = CALTARIXEditor_Imagem_Operacoes.Cortar(myImagem, objCorte);
                    // Shifting every mark by the cut's corner keeps each mark on the same pixels
                    // of the cropped image.
                    myMarcacoes = myMarcacoes.Select(m => m.Deslocada(-objCorte.X, -objCorte.Y)).ToList();
                    Ajustar_A_Tela();
                    Avisar();
                }
                Ferramenta = myFerramenta_Antes_Recorte;
                Ferramenta_Alterada?.Invoke(this, EventArgs.Empty);
                return;
            }

            if (myEm_Desenho == null) { return; }
            Marcacao objNova = myEm_Desenho;
            myEm_Desenho = null;
            // Emptiness is judged against 2 screen pixels expressed in image units, for example 4
            // at zoom 0.5; a dropped mark still needs a repaint to erase its preview.
            if (objNova.Vazia(2f / myZoom)) { Invalidate(); return; }
            Guardar();
            myMarcacoes.Add(objNova);
            Avisar();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            e.Graphics.Clear(BackColor);
            GraphicsState objEstado = e.Graphics.Save();
            e.Graphics.TranslateTransform(myDeslocamento.X, myDeslocamento.Y);
            e.Graphics.ScaleTransform(myZoom, myZoom);
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            e.Graphics.DrawImage(myImagem, 0, 0, myImagem.Width, myImagem.Height);
            foreach (Marcacao objMarca in myMarcacoes) { objMarca.Desenhar(e.Graphics); }
            myEm_Desenho?.Desenhar(e.Graphics);
            if (myRecorte_Inicio.HasValue)
            {
                // A pen width of 1/zoom keeps the dashed frame one screen pixel wide at any zoom.
                using (Pen objCaneta = new Pen(Color.White, 1f / myZoom) { DashStyle = DashStyle.Dash })
                {
                    e.Graphics.DrawRectangle(objCaneta, Math.Min(myRecorte_Inicio.Value.X, myRecorte_Fim.X), Math.Min(myRecorte_Inicio.Value.Y, myRecorte_Fim.Y),
                                             Math.Abs(myRecorte_Fim.X - myRecorte_Inicio.Value.X), Math.Abs(myRecorte_Fim.Y - myRecorte_Inicio.Value.Y));
                }
            }
            e.Graphics.Restore(objEstado);
            base.OnPaint(e);
        }
    }
}
