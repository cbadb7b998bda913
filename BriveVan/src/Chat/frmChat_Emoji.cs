using System;
using System.Drawing;
using System.Windows.Forms;

namespace BriveVan.Chat
{
    /// <summary>
    /// Emoji picker of the chat's message box: a small popup under the emoji button; each click hands the emoji to
    /// the caller and the popup stays open (several emojis may go in a row) until it loses focus.
    /// </summary>
    internal sealed class frmChat_Emoji : Form
    {
        private static readonly string[] cntEmojis =
        {
            "😀", "😁", "😂", "😊", "😉", "😍", "😎", "😢", "😮", "😡",
            "👍", "👎", "👏", "🙏", "👋", "💪", "❤", "🎉", "✅", "❌"
        };

        private frmChat_Emoji(Action<string> objEscolheu)
        {
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
            var objPainel = new FlowLayoutPanel { Dock = DockStyle.Fill, Padding = new Padding(2) };
            foreach (string sEmoji in cntEmojis)
            {
                var objBotao = new Button { Text = sEmoji, Width = 36, Height = 32, Font = new Font("Segoe UI Emoji", 11F), FlatStyle = FlatStyle.Flat };
                objBotao.Click += (s, e) => objEscolheu(sEmoji);
                objPainel.Controls.Add(objBotao);
            }
            Controls.Add(objPainel);
            ClientSize = new Size(10 * 40 + 4, 2 * 36 + 4);
            Deactivate += (s, e) => Close();
        }

        /// <summary>Opens the picker under objBotao; objEscolheu receives each emoji clicked.</summary>
        internal static void Mostrar(Control objBotao, Action<string> objEscolheu)
        {
            var frm = new frmChat_Emoji(objEscolheu);
            frm.Location = objBotao.PointToScreen(new Point(0, objBotao.Height));
            frm.FormClosed += (s, e) => frm.Dispose();
            frm.Show(objBotao.FindForm());
        }
    }
}
