using System;

namespace ValroZa.Menus
{
  // A alteração não pode ser gravada: a tela mostra a mensagem e deixa o técnico corrigir.
  internal class clsMenus_Recusa : Exception
  {
    /// <summary>
    /// Thrown inside the Gravar callback when the save must be refused.
    /// </summary>
    internal clsMenus_Recusa(string sMensagem) : base(sMensagem)
    {
    }
  }
}
