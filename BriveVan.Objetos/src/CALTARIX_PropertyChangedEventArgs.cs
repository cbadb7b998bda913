namespace BriveVan.Objetos
{
    #region Using Directives

    using System.ComponentModel;

    #endregion

    /// <summary>
    /// Extension of PropertyChangedEventArgs with type, carrying the old and new values of the property.
    /// </summary>
    /// <typeparam name="T">The property Type/data type for the property in question.</typeparam>
    /// <remarks>Inherits from System.ComponentModel.PropertyChangedEventArgs.</remarks>
    public class CALTARIX_PropertyChangedEventArgs<T> : PropertyChangedEventArgs
    {
        /// <summary>
        /// Gets the old property value.
        /// </summary>
        public T ValorAntigo
        {
            get; set;
        }

        /// <summary>
        /// Gets the new property value.
        /// </summary>
        public T NovoValor
        {
            get; set;
        }

        /// <summary>
        /// With this constructor, ValorAntigo and NovoValor stay at default(T). A null or zero
        /// there does not mean the property held that value.
        /// </summary>
        public CALTARIX_PropertyChangedEventArgs(string propertyName) : base(propertyName) 
        {
            
        }

        public CALTARIX_PropertyChangedEventArgs(string propertyName, T valorAntigo, T novoValor) : base(propertyName)
        {
            this.ValorAntigo = valorAntigo;
            this.NovoValor = novoValor;
        }
    }
}
