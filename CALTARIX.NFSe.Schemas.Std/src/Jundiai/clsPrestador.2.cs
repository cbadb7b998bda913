/*
 * Holds a service provider's CNPJ and municipal registration for the Jundiai layout as two string
 * properties that start empty and return exactly what was assigned.
 */
namespace CALTARIX.NFSe.Schemas.Std.Jundiai
{
    public class clsPrestador 
    {
        #region VARIAVEIS
        private string myCnpj = string.Empty;        
        private string myInscricaoMunicipal = string.Empty;
        #endregion                
        #region PROPRIEDADES
        public string Cnpj
        {
            get { return myCnpj; }
            set { myCnpj = value; }
        }

        public string InscricaoMunicipal
        {
            get { return myInscricaoMunicipal; }
            set { myInscricaoMunicipal = value; }
        }
        #endregion
        #region EVENTOS
        #endregion
        #region METODOS
        #endregion
    }
}
