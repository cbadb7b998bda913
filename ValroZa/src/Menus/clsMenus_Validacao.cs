using System.Collections.Generic;

namespace ValroZa.Menus
{
  // O resultado de validar o item antes de gravar: erro recusa, aviso deixa gravar.
  internal class clsMenus_Validacao
  {
    /// <summary>
    /// Any entry in Erros refuses the save in Garantir_Valida. Avisos never block it.
    /// </summary>
    internal List<string> Erros { get; } = new List<string>();
    internal List<string> Avisos { get; } = new List<string>();
  }
}
