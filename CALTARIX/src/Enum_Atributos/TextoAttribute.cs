using System;

namespace CALTARIX.Enum_Atributos
{
    /// <summary>
    /// Texto de exibição de um valor de enumerador ([CALTARIX.Enum_Atributos.Texto("Lista")]).
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public class TextoAttribute : Attribute
    {
        public TextoAttribute(string sTexto)
        {
            Texto = sTexto;
        }

        public string Texto { get; }
    }
}
