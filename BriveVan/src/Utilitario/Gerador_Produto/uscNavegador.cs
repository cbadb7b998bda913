using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace BriveVan.Utilitario.Gerador_Produto
{
    /// <summary>
    /// Navigation bar of a step of the product generator wizard (uscGerador_Produto_Atributo):
    /// back, next and cancel buttons, each raising its event. The step hides the next button when
    /// it must not be confirmed (SimpleButton_Proximo).
    /// </summary>
    public class uscNavegador : XtraUserControl
    {
        public event EventHandler<EventArgs> Anterior;
        public event EventHandler<EventArgs> Proximo;
        public event EventHandler<EventArgs> Cancelar;

        public SimpleButton SimpleButton_Anterior { get; } = new SimpleButton { Text = "< Anterior", Name = "simpleButton_Anterior", Dock = DockStyle.Right, Width = 110 };
        public SimpleButton SimpleButton_Proximo { get; } = new SimpleButton { Text = "Próximo >", Name = "simpleButton_Proximo", Dock = DockStyle.Right, Width = 110 };
        public SimpleButton SimpleButton_Cancelar { get; } = new SimpleButton { Text = "Cancelar", Name = "simpleButton_Cancelar", Dock = DockStyle.Left, Width = 110 };

        public uscNavegador()
        {
            Padding = new Padding(5);
            Controls.Add(SimpleButton_Anterior);
            Controls.Add(SimpleButton_Proximo);
            Controls.Add(SimpleButton_Cancelar);
            Name = "uscNavegador";

            SimpleButton_Anterior.Click += (s, e) => Anterior?.Invoke(this, EventArgs.Empty);
            SimpleButton_Proximo.Click += (s, e) => Proximo?.Invoke(this, EventArgs.Empty);
            SimpleButton_Cancelar.Click += (s, e) => Cancelar?.Invoke(this, EventArgs.Empty);
        }
    }
}
